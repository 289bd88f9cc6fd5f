/*
 * Cycles image through sprites while enabled, one every swapInterval seconds, wrapping after the
 * last. Starting the coroutine by name lets OnDisable stop it by name, and re-enabling restarts
 * from the first sprite.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ImageSwapper : MonoBehaviour {

    public Image image;
    public Sprite[] sprites;
    public float swapInterval; 

    void OnEnable() {
        StartCoroutine("swapSprite");
    }

    void OnDisable() {
        StopCoroutine("swapSprite");
    }

    IEnumerator swapSprite() {

        int i = 0;

        while (true) {
            
            if (i >= sprites.Length) {
                i = 0;
            }

            image.sprite = sprites[i++];

            yield return new WaitForSeconds(swapInterval);
        }
    }
}
