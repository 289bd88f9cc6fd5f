// Stand-in for Unity's Camera: maps screen pixels to world points (orthographic or perspective,
// looking along +z without rotation). Camera.main is the first enabled, active camera tagged "MainCamera".
using System;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
        public Color backgroundColor { get; set; }

        public static Camera main => PlayerLoop.liveObjects
            .Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
            .Select(o => o.GetComponent<Camera>())
            .FirstOrDefault(c => c != null && c.enabled);

        // position.z is the distance in front of the camera.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            var halfHeight = orthographic ? orthographicSize : position.z * MathF.Tan(fieldOfView * Mathf.Deg2Rad / 2);
            var unitsPerPixel = halfHeight / (Screen.height / 2f);
            var origin = transform.position;
            return new Vector3(
                origin.x + (position.x - Screen.width / 2f) * unitsPerPixel,
                origin.y + (position.y - Screen.height / 2f) * unitsPerPixel,
                origin.z + position.z);
        }
    }
}
