// Stand-in for Unity's rendering types: they hold their values plainly and draw nothing.
// Renderer.material hands out the renderer's own copy of an assigned material, as Unity does.
using System;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class Material : Object
    {
        /// <summary>
        /// Copies only the name and color, whereas Unity's copy also takes the shader and every
        /// other property.
        /// </summary>
        public Material(Material source)
        {
            name = source.name;
            color = source.color;
        }

        public Material()
        {
        }

        public Color color { get; set; } = Color.white;
    }

    public class Renderer : Component
    {
        Material _material;
        [NonSerialized] bool _ownsMaterial;

        public Material material
        {
            get
            {
                if (!_ownsMaterial && _material != null)
                {
                    _material = new Material(_material);
                    _ownsMaterial = true;
                }
                return _material;
            }
            set
            {
                _material = value;
                _ownsMaterial = false;
            }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class Canvas : Behaviour
    {
    }

    public class ParticleSystem : Component
    {
        Color _startColor = Color.white;

        public MainModule main => new MainModule(this);
        /// <summary>
        /// Empty here; Unity starts emitting.
        /// </summary>
        public void Play()
        {
        }

        public struct MainModule
        {
            readonly ParticleSystem _system;

            internal MainModule(ParticleSystem system)
            {
                _system = system;
            }

            public MinMaxGradient startColor
            {
                get => _system._startColor;
                // Keeps only the single color, whereas Unity keeps the gradient's mode and other
                // values.
                set => _system._startColor = value.color;
            }
        }

        public struct MinMaxGradient
        {
            public Color color { get; set; }

            public static implicit operator MinMaxGradient(Color color) => new MinMaxGradient { color = color };
        }
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public GameObject gameObject { get; set; }
    }
}
