/// <summary>
/// Stored as an int in user data: -1 until the player answers, then 0 for close and 1 for OK.
/// Only Granted counts as consent.
/// </summary>
public enum GdprConsent
{
    Unknown = -1,
    Denied = 0,
    Granted = 1
}
