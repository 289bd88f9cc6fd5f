using UnityEngine;

public class DeviceVibrationEffect : MonoBehaviour, IViewEffect
{
    readonly DeviceVibrationService _deviceVibrationService;
    
    public DeviceVibrationEffect(DeviceVibrationService deviceVibrationService)
    {
        _deviceVibrationService = deviceVibrationService;
    }
    
    /// <summary>
    /// Returns 0 because vibration takes no time in the effect sequence.
    /// </summary>
    public float Run(GameObject view)
    {
        _deviceVibrationService.Vibrate();
        return 0f;
    }
}
