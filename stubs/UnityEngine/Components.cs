// Stand-in for the Unity engine: renderers, physics, animation, audio and particle components. They
// only hold their state: drawing, sound and animation playback are not rebuilt. Every 2D collider is
// a circle of its radius round its object's position.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class MeshRenderer : Renderer
    {
        public Material sharedMaterial = new Material();
        public Material material { get => sharedMaterial; set => sharedMaterial = value; }
    }

    public class Sprite : Object
    {
    }

    public class Texture : Object
    {
    }

    public class Material : Object
    {
        public Texture mainTexture;
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public Vector2 GetTextureOffset(string name)
        {
            return offsets.TryGetValue(name, out Vector2 offset) ? offset : Vector2.zero;
        }

        public void SetTextureOffset(string name, Vector2 value)
        {
            offsets[name] = value;
        }
    }

    public class Rigidbody2D : Component
    {
        public bool isKinematic;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public float radius = 0.5f;
    }

    public class PolygonCollider2D : Collider2D
    {
    }

    public class Collision2D
    {
        public Collider2D collider { get; internal set; }
        public GameObject gameObject => collider.gameObject;
    }

    public class Animator : Behaviour
    {
    }

    public class StateMachineBehaviour : Object
    {
    }

    public struct AnimatorStateInfo
    {
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
