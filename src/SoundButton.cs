/*
 * Holds sound-on and sound-off images and adds no behaviour of its own.
 */
using UnityEngine.UI;

public class SoundButton : FlexibleUIButton
{
    public Image soundOn;
    public Image soundOff;
}
