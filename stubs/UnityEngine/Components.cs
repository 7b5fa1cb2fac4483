// A stand-in for Unity, not Unity: the built-in components that src/ calls. Colliders are
// axis-aligned boxes, renderers only know whether a camera sees them, animators and audio
// sources only record what was asked of them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    // The one collider type: a box of size times the absolute localScale, centred on the object.
    public class Collider2D : Behaviour
    {
        static int count;
        internal readonly int id = ++count;
        public bool isTrigger;
        public Vector2 size = new Vector2(1, 1);
        internal Vector2 Extent => new Vector2(size.x * Mathf.Abs(transform.localScale.x), size.y * Mathf.Abs(transform.localScale.y));
    }

    public class Collision2D
    {
        public Collision2D(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
        public Transform transform => gameObject.transform;
    }

    public static class Physics2D
    {
        public static void IgnoreCollision(Collider2D collider1, Collider2D collider2, bool ignore = true)
        {
            var pair = Engine.Pair(collider1, collider2);
            if (ignore) Engine.ignored.Add(pair); else Engine.ignored.Remove(pair);
        }

        public static bool GetIgnoreCollision(Collider2D collider1, Collider2D collider2) =>
            Engine.ignored.Contains(Engine.Pair(collider1, collider2));
    }

    // Sees the box orthographicSize high on each side of its position and 1920 / 1080 times that wide.
    public class Camera : Behaviour
    {
        const float ScreenWidth = 1920, ScreenHeight = 1080;
        public float orthographicSize = 5;

        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera")
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        internal static IEnumerable<Camera> all => Engine.Live<Camera>().Where(c => c.enabled);

        float halfWidth => orthographicSize * ScreenWidth / ScreenHeight;

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            var p = transform.position;
            return new Vector3(p.x + (position.x / ScreenWidth * 2 - 1) * halfWidth,
                p.y + (position.y / ScreenHeight * 2 - 1) * orthographicSize, p.z + position.z);
        }

        internal bool Sees(Transform t)
        {
            Vector3 p = transform.position, q = t.position;
            return Mathf.Abs(p.x - q.x) < halfWidth + Mathf.Abs(t.localScale.x) / 2
                && Mathf.Abs(p.y - q.y) < orthographicSize + Mathf.Abs(t.localScale.y) / 2;
        }
    }

    public class SpriteRenderer : Behaviour
    {
        public Color color = Color.white;
        public bool isVisible => isActiveAndEnabled && Camera.all.Any(c => c.Sees(transform));
    }

    // Records the state played and the parameters set, for the host to read back.
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public string playedState { get; private set; }
        public void Play(string stateName) { playedState = stateName; }
        public void SetFloat(string name, float value) { parameters[name] = value; }
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public float GetFloat(string name) => parameters.TryGetValue(name, out var v) ? (float)v : 0;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && (bool)v;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class TextAreaAttribute : Attribute
    {
        public TextAreaAttribute(int minLines, int maxLines) { }
    }
}
