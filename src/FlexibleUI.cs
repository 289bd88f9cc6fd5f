/*
 * Base for skinnable UI; Unity's Awake calls the subclass's OnSkinUI once per component.
 */
using UnityEngine;

public abstract class FlexibleUI : MonoBehaviour
{
    public    FlexibleUIData skinData;
    
    protected FlexibleUI()
    {
    }

    public virtual void Awake()
    {
        OnSkinUI();
    }
    
    public abstract void OnSkinUI();
}
