/*
 * Removes its own game object as soon as it wakes.
 */
using UnityEngine;

public class iPhoneXNotch : MonoBehaviour
{
    void Awake()
    {
        Destroy(gameObject);
    }
}
