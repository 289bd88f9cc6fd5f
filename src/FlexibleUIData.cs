/*
 * ScriptableObject asset, made from the GameKit menu, that supplies the colours, sprites, font and
 * click sound the Flexible UI components read.
 */
using UnityEngine;
using TMPro;

[CreateAssetMenu(menuName = "GameKit/Flexible UI Data")]
public class FlexibleUIData : ScriptableObject
{
    [Header("Background")]
    public Color backgroundColor;
    public Sprite backgroundSprite;
    [Header("Text")]
    public TMP_FontAsset font;
    [Header("Button")]
    public Sprite bigButtonSprite;
    public Sprite smallButtonSprite;
    public AudioClip buttonSound;
}
