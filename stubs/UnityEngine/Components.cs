// Stand-in for Unity's engine (not Unity): the components that src/ uses. Nothing animates,
// simulates or renders: they keep their values, and Host's contacts stand in for the physics.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        internal readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        internal string state = "";

        public void SetBool(string name, bool value) => parameters[name] = value;

        public bool GetBool(string name) => parameters.TryGetValue(name, out var value) && (bool)value;

        public void SetInteger(string name, int value) => parameters[name] = value;

        public void Play(string stateName) => state = stateName;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public bool isKinematic;

        // A force of one physics step on a body of mass 1.
        public void AddForce(Vector2 force) => velocity += force * Time.fixedDeltaTime;
    }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger;

        public abstract Bounds bounds { get; }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);
        public Vector2 offset;

        public override Bounds bounds
        {
            get
            {
                var scale = transform.localScale;
                return new Bounds(transform.position + (Vector3)offset, new Vector3(size.x * System.Math.Abs(scale.x), size.y * System.Math.Abs(scale.y), 0f));
            }
        }
    }

    public struct ContactPoint2D
    {
        public Vector2 point { get; internal set; }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
        public ContactPoint2D[] contacts { get; internal set; }

        public Transform transform => gameObject.transform;
    }

    public static class Physics2D
    {
        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
        {
            var pair = (System.Math.Min(layer1, layer2), System.Math.Max(layer1, layer2));
            if (ignore) Host.ignored.Add(pair);
            else Host.ignored.Remove(pair);
        }
    }

    // Orthographic, 16:9, looking along +z.
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public float aspect = 16f / 9f;

        public static Camera main
        {
            get
            {
                foreach (var o in Host.objects)
                {
                    var camera = o.active && o.CompareTag("MainCamera") ? o.GetComponent<Camera>() : null;
                    if (camera != null && camera.enabled) return camera;
                }
                return null;
            }
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            var p = position - transform.position;
            return new Vector3(p.x / (2f * orthographicSize * aspect) + 0.5f, p.y / (2f * orthographicSize) + 0.5f, p.z);
        }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }
}
