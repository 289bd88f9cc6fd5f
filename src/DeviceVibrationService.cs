/*
 * Vibrates the handheld device only while the user-data vibration setting is on; otherwise Vibrate
 * does nothing.
 */
using UnityEngine;

public class DeviceVibrationService
{
    readonly UserDataService _userDataService;

    public DeviceVibrationService(UserDataService userDataService)
    {
        _userDataService = userDataService;
    }

    public void Vibrate()
    {
        if (_userDataService.vibration) Handheld.Vibrate();
    }
}
