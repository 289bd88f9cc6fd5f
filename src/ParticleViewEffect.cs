/*
 * Spawns a copy of this effect's GameObject at the view's position with this object's rotation,
 * tints the particles with the view's sprite colour when there is one, plays them and returns 0.
 */
using UnityEngine;

public class ParticleViewEffect : MonoBehaviour, IViewEffect
{
    public float Run(GameObject view)
    {
        var go = Object.Instantiate(gameObject, view.transform.position, transform.rotation);

        // The copy must contain a ParticleSystem; only the sprite renderer is checked for null.
        var particleSystem = go.GetComponentInChildren<ParticleSystem>();
        var spriteRenderer = view.GetComponentInChildren<SpriteRenderer>();
        if (spriteRenderer != null)
        {
            var particleMain = particleSystem.main;
            particleMain.startColor = spriteRenderer.color;
        }
        
        particleSystem.Play();
        
        return 0f;
    }
}
