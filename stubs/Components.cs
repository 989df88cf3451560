// Stand-in for the Unity engine's assets and built-in components: the members the game's scripts
// call. Nothing is drawn; sound is printed as the name of the clip or source that plays.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object
    {
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { name = texture.name }; }
    }
    public class AudioClip : Object { }
    public class Texture2D : Object { }
    public class GUIStyle { }

    public class Shader : Object
    {
        /// <summary>The engine holds every shader asked for by a name.</summary>
        public static Shader Find(string name) { return string.IsNullOrEmpty(name) ? null : new Shader { name = name }; }
    }

    public class Material : Object
    {
        public Shader shader { get; set; }

        public Material(Shader shader) { this.shader = shader; }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = new Color(1, 1, 1, 1);
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            if (AudioListener.volume != 0) Console.WriteLine("music: " + gameObject.name + " plays");
        }

        public void Stop()
        {
            if (isPlaying && AudioListener.volume != 0) Console.WriteLine("music: " + gameObject.name + " stops");
            isPlaying = false;
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            if (AudioListener.volume != 0) Console.WriteLine("sound: " + clip.name);
        }
    }

    public enum CameraClearFlags { Skybox = 1, SolidColor = 2 }

    public class Camera : Behaviour
    {
        /// <summary>The first enabled camera of the scene.</summary>
        public static Camera main
        {
            // Unlike Unity, whose Camera.main is the first enabled camera tagged MainCamera, this
            // stub takes any enabled camera on an active scene object, whatever its tag.
            get { return Host.Objects.Where(g => g.activeSelf).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
        }

        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public Color backgroundColor { get; set; }
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
    }

    public class Canvas : Behaviour { }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
    }

    public class Collider2D : Behaviour
    {
        public Vector2 offset { get; set; }
    }

    public class CircleCollider2D : Collider2D { }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();

        /// <summary>
        /// Values are only stored and nothing reads them, unlike Unity's Animator, whose
        /// transitions follow its parameters.
        /// </summary>
        public void SetInteger(string name, int value) { integers[name] = value; }
    }
}
