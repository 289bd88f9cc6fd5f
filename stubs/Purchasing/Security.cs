// Stand-in for Unity IAP's receipt validation. Receipts can only be verified against the
// store keys in GooglePlayTangle/AppleTangle, and this build holds none, so Validate refuses
// every receipt with IAPSecurityException.
using System;

namespace UnityEngine.Purchasing.Security
{
    public interface IPurchaseReceipt
    {
        string productID { get; }
        DateTime purchaseDate { get; }
        string transactionID { get; }
    }

    public class IAPSecurityException : Exception
    {
        public IAPSecurityException(string message) : base(message)
        {
        }
    }

    public class CrossPlatformValidator
    {
        readonly byte[] _googlePublicKey;
        readonly byte[] _appleRootCert;
        readonly string _appBundleId;

        public CrossPlatformValidator(byte[] googlePublicKey, byte[] appleRootCert, string appBundleId)
        {
            _googlePublicKey = googlePublicKey ?? new byte[0];
            _appleRootCert = appleRootCert ?? new byte[0];
            _appBundleId = appBundleId;
        }

        public IPurchaseReceipt[] Validate(string unityIAPReceipt)
        {
            if (_googlePublicKey.Length == 0 && _appleRootCert.Length == 0)
            {
                throw new IAPSecurityException("No store key to verify the receipt for " + _appBundleId);
            }

            // This stand-in checks no signatures, so even a receipt with a key cannot be verified.
            throw new IAPSecurityException("Receipt cannot be verified");
        }
    }

    /// <summary>
    /// The Google Play key obfuscated into the build: none here.
    /// </summary>
    public class GooglePlayTangle
    {
        public static byte[] Data()
        {
            return new byte[0];
        }
    }

    /// <summary>
    /// The Apple root certificate obfuscated into the build: none here.
    /// </summary>
    public class AppleTangle
    {
        public static byte[] Data()
        {
            return new byte[0];
        }
    }
}
