/*
 * View effect that asks the shared vibration service to vibrate, returning 0 where ScaleViewEffect
 * returns its tween duration.
 */
using UnityEngine;

public class DeviceVibrationEffect : MonoBehaviour, IViewEffect
{
    static DeviceVibrationService deviceVibrationService { get { return AppServices.deviceVibrationService; } }
    
    public float Run(GameObject view)
    {
        deviceVibrationService.Vibrate();
        return 0f;
    }
}
