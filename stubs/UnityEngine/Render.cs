// A plain stand-in for Unity's engine: what is seen and heard, with no renderer and no sound device
// (renderers, materials, textures, texts, particles, animation, audio, camera and immediate-mode
// GUI), written from what the scripts in src/ call. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Fake rendering, audio, camera and GUI types that record output instead of producing it:
    /// played clips go to AudioSource.Played, label, box and button text to Engine.Shown, and drawn
    /// textures to Engine.Drawn.
    /// </summary>
    public class Texture : Object
    {
        public Texture() { }
        public Texture(string name) { this.name = name; }
    }

    public class Material : Object
    {
        public Texture mainTexture;
        public Color color = Color.white;
        public Material() { }
        public Material(Material source) { name = source.name; mainTexture = source.mainTexture; color = source.color; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material mat;
        public Material material { get { return mat ?? (mat = new Material()); } set { mat = value; } }
    }

    public class AudioClip : Object
    {
        public AudioClip() { }
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public readonly List<AudioClip> Played = new List<AudioClip>();
        public void PlayOneShot(AudioClip clip) { Played.Add(clip); }
        /// <summary>
        /// The volumeScale argument is ignored here, while Unity scales the shot's loudness by it.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) { Played.Add(clip); }
    }

    public class Animation : Behaviour
    {
        internal string playing;
        /// <summary>
        /// Always returns true and switches at once, while Unity's Play returns false for a clip it
        /// does not have; CrossFade below also switches with no blend.
        /// </summary>
        public bool Play(string animation) { playing = animation; return true; }
        public void CrossFade(string animation) { playing = animation; }
        public bool IsPlaying(string name) { return playing == name; }
    }

    public class ParticleEmitter : Component
    {
        public bool emit = true;
    }

    public class GUIText : Behaviour
    {
        public string text = "";
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class TextAsset : Object
    {
        readonly string content;
        public TextAsset(string text) { content = text; }
        public string text { get { return content; } }
    }

    public class GUIStyle
    {
        public bool wordWrap;
    }

    public class GUISkin : Object
    {
        public GUIStyle label = new GUIStyle(), box = new GUIStyle(), button = new GUIStyle();
    }

    public static class RenderSettings
    {
        public static float ambientIntensity = 1;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        public static Camera main
        {
            get
            {
                foreach (var g in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    var cam = g.GetComponent<Camera>();
                    if (cam != null && cam.enabled) return cam;
                }
                return null;
            }
        }

        // The direction, in the camera's own space, of a screen point at depth 1.
        Vector3 Local(Vector3 screen)
        {
            float tan = Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2), aspect = (float)Screen.width / Screen.height;
            return new Vector3((2 * screen.x / Screen.width - 1) * tan * aspect, (2 * screen.y / Screen.height - 1) * tan, 1);
        }

        public Ray ScreenPointToRay(Vector3 position) { return new Ray(transform.position, transform.rotation * Local(position)); }
        public Vector3 ScreenToWorldPoint(Vector3 position) { return transform.position + transform.rotation * (Local(position) * position.z); }
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float tan = Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2), aspect = (float)Screen.width / Screen.height;
            return new Vector3((p.x / (p.z * tan * aspect) + 1) / 2 * Screen.width, (p.y / (p.z * tan) + 1) / 2 * Screen.height, p.z);
        }
    }

    public static class GUI
    {
        static GUISkin current, fallback = new GUISkin();
        public static GUISkin skin { get { return current ?? fallback; } set { current = value; } }


        public static void Label(Rect position, string text) { Engine.Shown.Add(text); }
        public static void Box(Rect position, string text) { Engine.Shown.Add(text); }
        public static void DrawTexture(Rect position, Texture image) { Engine.Drawn.Add(image); }
        public static bool Button(Rect position, string text)
        {
            Engine.Shown.Add(text);
            Vector3 m = Input.mousePosition;
            return Input.GetMouseButtonDown(0) && position.Contains(new Vector2(m.x, Screen.height - m.y));
        }
    }
}
