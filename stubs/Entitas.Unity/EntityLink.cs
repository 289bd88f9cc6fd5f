// Stand-in for Entitas.Unity's EntityLink: a MonoBehaviour that ties a GameObject to an entity,
// retaining the entity while linked. A copy made by Instantiate starts unlinked.
using System;
using UnityEngine;

namespace Entitas.Unity
{
    public class EntityLink : MonoBehaviour
    {
        [field: NonSerialized] public IEntity entity { get; private set; }

        /// <summary>
        /// The context argument is ignored in this stub, whereas Entitas' EntityLink keeps it
        /// beside the entity.
        /// </summary>
        public void Link(IEntity entity, IContext context)
        {
            if (this.entity != null) throw new Exception("EntityLink is already linked to " + this.entity + "!");
            this.entity = entity;
            entity.Retain(this);
        }

        public void Unlink()
        {
            if (entity == null) throw new Exception("EntityLink is already unlinked!");
            entity.Release(this);
            entity = null;
        }
    }

    public static class GameObjectExtension
    {
        public static EntityLink Link(this GameObject gameObject, IEntity entity, IContext context)
        {
            var link = gameObject.GetEntityLink() ?? gameObject.AddComponent<EntityLink>();
            link.Link(entity, context);
            return link;
        }

        public static void Unlink(this GameObject gameObject)
        {
            gameObject.GetEntityLink().Unlink();
        }

        public static EntityLink GetEntityLink(this GameObject gameObject) => gameObject.GetComponent<EntityLink>();
    }
}
