/*
 * Logs a cross-promotion tracking event and then opens the Play Store page for the app id set in
 * the services config.
 */
using UnityEngine;

public static class XPromo {
    static TrackingService trackingService { get { return AppServices.trackingService; } }
    static ConfigService configService { get { return AppServices.configService; } }

    public static void Open() {
        trackingService.TrackXpromo();

        Application.OpenURL("market://details?id=" + configService.servicesConfig.xPromoGooglePlayAppId);
    }
}
