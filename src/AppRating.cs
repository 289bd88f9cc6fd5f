/*
 * Records a rate event, opens a store URL built from the application identifier, and stores that
 * the user has rated.
 */
using UnityEngine;

public static class AppRating 
{
    static TrackingService trackingService { get { return AppServices.trackingService; } }
    static ConfigService configService { get { return AppServices.configService; } }
    static UserDataService userDataService { get { return AppServices.userDataService; } }

    public static void Rate()
    {
        trackingService.TrackRate();

        Application.OpenURL("market://details?id=" + Application.identifier);

        userDataService.rate = true;
    }
}
