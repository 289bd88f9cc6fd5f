/*
 * Turns trigger and physics contacts into Entitas entities carrying both objects' ids, and starts
 * this view's Hit effect phase, but only for objects on a layer in layerMask.
 */
using Entitas.Unity;
using UnityEngine;

[RequireComponent(typeof(UnityView))]
public class CollisionEmitter : MonoBehaviour
{
    public LayerMask layerMask;
    UnityView _view;

    void Awake()
    {
        _view = GetComponent<UnityView>();
    }
    
    void OnTriggerEnter(Collider other)
    {
        onCollision(other.gameObject);
    }
    
    void OnCollisionEnter(Collision other)
    {
        onCollision(other.gameObject);
    }
    
    void onCollision(GameObject other)
    {
        // OR-ing the other object's layer bit into the mask leaves it unchanged only if that bit
        // is already set, e.g. layer 3 passes only when bit 8 is in the mask.
        if (layerMask == (layerMask | (1 << other.gameObject.layer)))
        {
            // Both GameObjects must carry an entity link to game entities with an id; neither link
            // is checked here.
            var go1Entity = (GameEntity)gameObject.GetEntityLink().entity;
            var go2Entity = (GameEntity)other.GetEntityLink().entity;
            Contexts.sharedInstance.game.CreateEntity().AddCollisionProxy(go1Entity.id.value, go2Entity.id.value);
            
            _view.StartEffectPhase(EffectPhase.Hit);
        }
    }
}
