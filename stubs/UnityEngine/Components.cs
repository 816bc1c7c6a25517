// Stand-in for Unity's built-in components and assets: renderers, sprites and textures, Animator,
// ParticleSystem, audio, 2D colliders, TextMesh, immediate-mode GUI, Graphics and WWW. Nothing is drawn
// or played; each keeps the state the scripts set so that the host can print it. WWW downloads
// file:// and http:// URLs for real.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum RenderTextureFormat { ARGB32 = 0, Default = 7 }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format = RenderTextureFormat.Default)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
            this.format = format;
        }

        public int depth { get; private set; }
        public RenderTextureFormat format { get; private set; }
        /// <summary>
        /// Starts as Point, the enum's first value, whereas a new Unity render texture starts with
        /// Bilinear filtering.
        /// </summary>
        public FilterMode filterMode { get; set; }
    }

    public class Sprite : Object { }

    public class Shader : Object { }

    public class Material : Object
    {
        public Material(Shader shader) { this.shader = shader; }

        public Shader shader { get; private set; }
        /// <summary>
        /// Both setters drop the value here, so it can never be read back. In Unity the material
        /// keeps it, and GetVector and GetFloat return it.
        /// </summary>
        public void SetVector(string name, Vector4 value) { }
        public void SetFloat(string name, float value) { }
    }

    public static class Graphics
    {
        /// <summary>
        /// Both overloads leave dest unchanged, unlike Unity, which draws source, through mat when
        /// given, into dest.
        /// </summary>
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public string sortingLayerName = "Default";
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class MeshRenderer : Renderer { }

    public class TextMesh : Component
    {
        public string text = string.Empty;
    }

    public struct AnimatorStateInfo
    {
        internal string name;
        public bool IsName(string stateName) { return name == stateName; }
    }

    public class Animator : Behaviour
    {
        /// <summary>The state last played (stand-in state for the host to print).</summary>
        public string currentStateName = string.Empty;
        public float speed = 1f;

        /// <summary>
        /// The state changes at once here, so GetCurrentAnimatorStateInfo reports it in the same
        /// frame. In Unity the change takes effect on the next animator update.
        /// </summary>
        public void Play(string stateName) { currentStateName = stateName; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { name = currentStateName }; }
    }

    public class ParticleSystem : Component
    {
        public float startSize = 1f;
        public float emissionRate = 10f;
        public Color startColor = Color.white;
        public int maxParticles = 1000;
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / frequency };
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying stays true until Stop is called. In Unity it turns false once a clip that does
        /// not loop has finished.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }

    public abstract class Collider2D : Behaviour
    {
        public Vector2 offset;

        protected Vector2 Center { get { return transform.position + Vector3.Scale(transform.lossyScale, offset); } }
        protected bool Live { get { return enabled && gameObject.activeInHierarchy; } }
        protected float Scale { get { return Math.Max(Math.Abs(transform.lossyScale.x), Math.Abs(transform.lossyScale.y)); } }

        /// <summary>A disabled collider has empty bounds at the origin, as in Unity.</summary>
        public abstract Bounds bounds { get; }
        public abstract bool OverlapPoint(Vector2 point);
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;

        public override Bounds bounds
        {
            get
            {
                if (!Live)
                {
                    return new Bounds(Vector3.zero, Vector3.zero);
                }
                float r = radius * Scale;
                return new Bounds(new Vector3(Center.x, Center.y, transform.position.z), new Vector3(2f * r, 2f * r, 0f));
            }
        }

        public override bool OverlapPoint(Vector2 point) { return Live && (point - Center).magnitude <= radius * Scale; }
    }

    public class PolygonCollider2D : Collider2D
    {
        public Vector2[] points = new Vector2[0];

        private Vector2 World(Vector2 local) { return transform.TransformPoint(local + offset); }

        public override Bounds bounds
        {
            get
            {
                if (!Live || points.Length == 0)
                {
                    return new Bounds(Vector3.zero, Vector3.zero);
                }
                Vector2 lo = World(points[0]), hi = lo;
                foreach (Vector2 p in points)
                {
                    Vector2 w = World(p);
                    lo = new Vector2(Math.Min(lo.x, w.x), Math.Min(lo.y, w.y));
                    hi = new Vector2(Math.Max(hi.x, w.x), Math.Max(hi.y, w.y));
                }
                return new Bounds(new Vector3((lo.x + hi.x) / 2f, (lo.y + hi.y) / 2f, transform.position.z), new Vector3(hi.x - lo.x, hi.y - lo.y, 0f));
            }
        }

        /// <summary>Even-odd test against the polygon's edges in world space.</summary>
        public override bool OverlapPoint(Vector2 point)
        {
            if (!Live)
            {
                return false;
            }
            bool inside = false;
            for (int i = 0, j = points.Length - 1; i < points.Length; j = i++)
            {
                Vector2 a = World(points[i]), b = World(points[j]);
                if ((a.y > point.y) != (b.y > point.y) && point.x < (b.x - a.x) * (point.y - a.y) / (b.y - a.y) + a.x)
                {
                    inside = !inside;
                }
            }
            return inside;
        }
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    /// <summary>Immediate-mode GUI: the scripts' OnGUI code runs; nothing is drawn.</summary>
    public static class GUI
    {
        public static void Label(Rect position, string text, GUIStyle style) { }
        public static void DrawTexture(Rect position, Texture image) { }
    }

    /// <summary>Downloads for real: file:// at once, http:// and https:// in the background.</summary>
    public class WWW
    {
        private static readonly HttpClient client = new HttpClient();
        private readonly Task<byte[]> download;
        private byte[] data;

        public WWW(string url)
        {
            this.url = url;
            try
            {
                var uri = new Uri(url);
                if (uri.IsFile)
                {
                    data = File.ReadAllBytes(uri.LocalPath);
                }
                else
                {
                    download = client.GetByteArrayAsync(uri);
                }
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }

        public string url { get; private set; }

        public bool isDone { get { return download == null || download.IsCompleted; } }

        public string error { get; private set; }

        public byte[] bytes
        {
            get
            {
                if (data == null && download != null && download.IsCompleted)
                {
                    if (download.Status == TaskStatus.RanToCompletion)
                    {
                        data = download.Result;
                    }
                    else
                    {
                        error = download.Exception?.GetBaseException().Message;
                    }
                }
                return data ?? new byte[0];
            }
        }

        public string text { get { return Encoding.UTF8.GetString(bytes); } }

        public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }
    }
}
