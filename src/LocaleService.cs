/*
 * Reads the device's country code by calling a static method on an Android Java class, creating
 * its wrapper object on first use. It also checks a code against a fixed list of two-letter codes
 * that need GDPR consent.
 */
using System;
using UnityEngine;

public class LocaleService
{
    // CountryCodes for required GDPR consent
    private static readonly string[] needsGDPRConsent = {
        "AT", "BE", "BG", "HR", "CY", "CZ", "DK", "EE", "FI", "FR", "DE", "GR", "HU", "IE", "IT", "LV", "LT", "LU", "MT", "NL", "PL", "PT", "RO", "SK", "SI", "ES", "SE", "GB",
    };
    private AndroidJavaObject _localeClass;

    private AndroidJavaObject LocaleClass =>
        _localeClass ??= new AndroidJavaObject("com.solvivo.gklocale.Locale");
    
    public string CountryCode()
    {
        return _unityCountryCode();
    }

    public bool NeedsGDPRConsent(string countryCode)
    {
        // The match is exact and case-sensitive, so "de" or null returns false.
        return Array.IndexOf(needsGDPRConsent, countryCode) != -1;
    }
    
    private string _unityCountryCode() => LocaleClass.CallStatic<string>("GetCountry");
}
