/*
 * Toggles between two child objects to show a finger pressed down or lifted, one at a time.
 */
using DG.Tweening;
using UnityEngine;

public class Finger : MonoBehaviour
{
    public GameObject fingerUp, fingerDown;

    public void Down()
    {
        fingerUp.SetActive(false);
        fingerDown.SetActive(true);
    }

    public void Up()
    {
        fingerUp.SetActive(true);
        fingerDown.SetActive(false);
    }
}
