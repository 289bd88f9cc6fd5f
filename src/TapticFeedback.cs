/*
 * Batches haptic feedback: notification and impact each keep the greatest value queued, selection
 * is an on/off flag. ExecuteQueue plays what is queued through an Android Java vibration class,
 * created on first use, when taptic feedback is supported and the user's vibration setting is on.
 * It then resets all three to None either way.
 */
using UnityEngine;

/// <summary>
/// Declaration order matters: Queue keeps the greater value, and ExecuteQueue subtracts one to skip
/// None. None is the zero default; the others map to success, warning and error outcomes.
/// </summary>
public enum NotificationFeedback {
    None,
    Success,
    Warning,
    Error
}

/// <summary>
/// Same rule as notifications: order decides which queued impact wins, so Soft beats Heavy.
/// </summary>
public enum ImpactFeedback {
    None,
    Light,
    Medium,
    Heavy,
    Rigid,
    Soft
}

public enum SelectionFeedback
{
    None,
    Medium
}

public class TapticFeedbackService
{
    NotificationFeedback _notification;
    ImpactFeedback _impact;
    SelectionFeedback _selection;
    
    static UserDataService userDataService => AppServices.userDataService;
    
    AndroidJavaObject _vibrationClass;
    AndroidJavaObject VibrationClass =>
        _vibrationClass ??= new AndroidJavaObject("com.solvivo.gkvibration.Vibration");
    
    public bool SupportsTapticFeedback() {
        return unity_supports_taptic_feedback();
    }
    
    public void QueueNotification(NotificationFeedback feedback) {
        // Queueing Warning then Success keeps Warning.
        if (feedback > _notification)
            _notification = feedback;
    }
    
    public void QueueImpact(ImpactFeedback feedback) {
        if (feedback > _impact) 
            _impact = feedback;
    }
    
    public void QueueSelection() {
        _selection = SelectionFeedback.Medium;
    }
    
    public void ExecuteQueue()
    {
        if (SupportsTapticFeedback() && userDataService.vibration)
        {
            // Subtracting one maps Success, Warning and Error to 0, 1 and 2.
            if (_notification != NotificationFeedback.None)
                unity_taptic_notification((int)(_notification - 1 ));
            
            if (_impact != ImpactFeedback.None)
                unity_taptic_impact((int)(_impact - 1));
            
            if (_selection != SelectionFeedback.None)
                unity_taptic_selection();
        }
        
        // Resetting after a skipped run drops queued feedback instead of keeping it for later.
        _notification = NotificationFeedback.None;
        _impact = ImpactFeedback.None;
        _selection = SelectionFeedback.None;
    }

    /// <summary>
    /// This is constant, so only the user setting decides whether feedback plays.
    /// </summary>
    private bool unity_supports_taptic_feedback() => true;
    /// <summary>
    /// The second argument is 50 per level: Success 50, Warning 100, Error 150; impacts run from
    /// Light 50 to Soft 250.
    /// </summary>
    private void unity_taptic_notification(int type) => VibrationClass.CallStatic("Vibrate", 50, (1 + type) * 50);
    private void unity_taptic_selection() => VibrationClass.CallStatic("Vibrate", 50, 50);
    private void unity_taptic_impact(int style) => VibrationClass.CallStatic("Vibrate", 50, (1 + style) * 50);
}
