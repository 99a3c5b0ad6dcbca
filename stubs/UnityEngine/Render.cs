// Stand-in for the Unity engine's rendering, particles, physics, audio and IMGUI types (not the engine): they
// hold the values the game sets and draw nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
	public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

	public partial class Texture : Object
	{
		public int width { get; set; } = 2;
		public int height { get; set; } = 2;
		public FilterMode filterMode { get; set; }
	}
	public partial class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }
		public bool LoadImage(byte[] data) { return data != null && data.Length > 0; }
		public void SetPixel(int x, int y, Color c) { }
		public Color GetPixel(int x, int y) { return Color.white; }
		public void Apply() { }
		public byte[] EncodeToPNG() { return new byte[0]; }
	}
	public partial class Sprite : Object
	{
		public Texture2D texture { get; set; } = new Texture2D();
		public Rect rect { get; set; } = new Rect(0, 0, 2, 2);
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, rect = rect }; }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) { return Create(texture, rect, pivot); }
	}
	public partial class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}
	public partial class Material : Object
	{
		readonly Dictionary<string, object> props = new Dictionary<string, object>();
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { shader = source.shader; color = source.color; props = new Dictionary<string, object>(source.props); }
		public Shader shader { get; set; }
		public Color color { get; set; } = Color.white;
		public Texture mainTexture { get; set; }
		public int passCount { get { return 1; } }
		public int renderQueue { get; set; } = 2000;
		public void SetColor(string name, Color value) { props[name] = value; }
		public Color GetColor(string name) { return props.TryGetValue(name, out var v) && v is Color c ? c : Color.white; }
		public void SetTexture(string name, Texture value) { props[name] = value; }
		public Texture GetTexture(string name) { return props.TryGetValue(name, out var v) ? v as Texture : null; }
		public void SetTextureScale(string name, Vector2 value) { props[name + "_ST"] = value; }
		public void SetTextureOffset(string name, Vector2 value) { props[name + "_Offset"] = value; }
		public void SetFloat(string name, float value) { props[name] = value; }
		public float GetFloat(string name) { return props.TryGetValue(name, out var v) && v is float f ? f : 0f; }
		public void SetInt(string name, int value) { props[name] = value; }
		public void SetVector(string name, Vector4 value) { props[name] = value; }
		public bool HasProperty(string name) { return props.ContainsKey(name); }
		public bool SetPass(int pass) { return true; }
	}
	public partial class Mesh : Object
	{
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public int[] triangles { get; set; } = new int[0];
		public Color[] colors { get; set; } = new Color[0];
		public Vector2[] uv { get; set; } = new Vector2[0];
		public Vector3[] normals { get; set; } = new Vector3[0];
		public Bounds bounds { get; set; }
		public void RecalculateBounds()
		{
			if (vertices.Length == 0) { bounds = new Bounds(); return; }
			var b = new Bounds(vertices[0], Vector3.zero);
			foreach (var v in vertices) b.Encapsulate(v);
			bounds = b;
		}
		public void RecalculateNormals() { normals = new Vector3[vertices.Length]; }
		public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; colors = new Color[0]; uv = new Vector2[0]; }
	}
	public partial class Font : Object { }
	public partial class AudioClip : Object { public float length { get; set; } }
	public partial class PhysicMaterial : Object { }
	public partial class RuntimeAnimatorController : Object { }

	public partial class Renderer : Component
	{
		Material mat;
		public bool enabled { get; set; } = true;
		public bool isVisible { get { return enabled && gameObject != null && gameObject.activeInHierarchy; } }
		public Material material { get { return mat ?? (mat = new Material(Shader.Find("Standard"))); } set { mat = value; } }
		public Material sharedMaterial { get { return material; } set { mat = value; } }
		public Material[] materials { get { return new[] { material }; } set { mat = value != null && value.Length > 0 ? value[0] : null; } }
		public string sortingLayerName { get; set; } = "Default";
		public int sortingOrder { get; set; }
		public int sortingLayerID { get; set; }
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}
	public partial class MeshRenderer : Renderer { }
	public partial class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
		public bool flipX { get; set; }
		public bool flipY { get; set; }
	}
	public partial class LineRenderer : Renderer
	{
		Vector3[] points = new Vector3[0];
		public int positionCount { get { return points.Length; } set { Array.Resize(ref points, Math.Max(0, value)); } }
		public float startWidth { get; set; } = 1f;
		public float endWidth { get; set; } = 1f;
		public Color startColor { get; set; } = Color.white;
		public Color endColor { get; set; } = Color.white;
		public bool useWorldSpace { get; set; } = true;
		public void SetPosition(int index, Vector3 position) { points[index] = position; }
		public Vector3 GetPosition(int index) { return points[index]; }
		public void SetPositions(Vector3[] positions) { points = (Vector3[])positions.Clone(); }
	}
	public partial class TrailRenderer : Renderer
	{
		public float time { get; set; } = 5f;
		public float startWidth { get; set; } = 1f;
		public float endWidth { get; set; } = 1f;
		public Color startColor { get; set; } = Color.white;
		public Color endColor { get; set; } = Color.white;
		public bool emitting { get; set; } = true;
		public void Clear() { }
	}
	public partial class ParticleSystemRenderer : Renderer
	{
		public float lengthScale { get; set; } = 2f;
		public float velocityScale { get; set; }
	}
	public partial class MeshFilter : Component
	{
		Mesh m;
		public Mesh mesh { get { return m ?? (m = new Mesh()); } set { m = value; } }
		public Mesh sharedMesh { get { return mesh; } set { m = value; } }
	}
	public partial class TextMesh : Component
	{
		public string text { get; set; } = "";
		public Color color { get; set; } = Color.white;
		public int fontSize { get; set; }
		public float characterSize { get; set; } = 1f;
		public TextAnchor anchor { get; set; }
		public Font font { get; set; }
	}

	public partial class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
		/// <summary>Nothing is drawn or simulated, so no ray hits.</summary>
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { hitInfo = new RaycastHit(); return false; }
	}
	public partial class MeshCollider : Collider { public Mesh sharedMesh { get; set; } public bool convex { get; set; } }
	public partial class BoxCollider : Collider { public Vector3 center { get; set; } public Vector3 size { get; set; } = Vector3.one; }
	public partial class SphereCollider : Collider { public Vector3 center { get; set; } public float radius { get; set; } = 0.5f; }
	public partial class Collider2D : Behaviour { public bool isTrigger { get; set; } public Vector2 offset { get; set; } }
	public partial class BoxCollider2D : Collider2D { public Vector2 size { get; set; } = Vector2.one; }
	public partial class CircleCollider2D : Collider2D { public float radius { get; set; } = 0.5f; }

	public partial class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
		public static bool pause { get; set; }
	}
	public partial class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public bool mute { get; set; }
		public bool playOnAwake { get; set; } = true;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = clip != null; }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
		public void PlayOneShot(AudioClip c) { }
		public void PlayOneShot(AudioClip c, float volumeScale) { }
	}

	public partial class Camera : Behaviour
	{
		static readonly List<Camera> cameras = new List<Camera>();
		public Camera() { cameras.Add(this); }
		/// <summary>The first enabled camera tagged MainCamera, else the first enabled camera.</summary>
		public static Camera main
		{
			get
			{
				cameras.RemoveAll(c => c.destroyed);
				Camera any = null;
				foreach (var c in cameras)
					if (c.isActiveAndEnabled) { if (c.CompareTag("MainCamera")) return c; if (any == null) any = c; }
				return any;
			}
		}
		public static Camera current { get { return main; } }
		public static Camera[] allCameras { get { return cameras.FindAll(c => c.isActiveAndEnabled).ToArray(); } }
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public float aspect { get { return (float)Screen.width / Screen.height; } }
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public Color backgroundColor { get; set; } = Color.black;
		public int cullingMask { get; set; } = -1;
		public float depth { get; set; }
		public bool allowHDR { get; set; }
		public bool allowMSAA { get; set; }
		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
		public int pixelWidth { get { return Screen.width; } }
		public int pixelHeight { get { return Screen.height; } }

		// Viewport (0..1) maps onto the orthographic view box around the camera (a perspective camera uses the
		// view height at the point's distance), so the conversions are consistent with each other.
		float HalfHeight(float dist) { return orthographic ? orthographicSize : Math.Abs(dist) * (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); }
		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			float h = HalfHeight(v.z), w = h * aspect;
			return transform.position + transform.rotation * new Vector3((v.x - 0.5f) * 2f * w, (v.y - 0.5f) * 2f * h, v.z);
		}
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			var l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			float h = HalfHeight(l.z), w = h * aspect;
			return new Vector3(h == 0f ? 0.5f : l.x / (2f * w) + 0.5f, h == 0f ? 0.5f : l.y / (2f * h) + 0.5f, l.z);
		}
		public Vector3 ScreenToViewportPoint(Vector3 s) { return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z); }
		public Vector3 ViewportToScreenPoint(Vector3 v) { return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z); }
		public Vector3 ScreenToWorldPoint(Vector3 s) { return ViewportToWorldPoint(ScreenToViewportPoint(s)); }
		public Vector3 WorldToScreenPoint(Vector3 p) { return ViewportToScreenPoint(WorldToViewportPoint(p)); }
		public Ray ScreenPointToRay(Vector3 s) { return new Ray(ScreenToWorldPoint(new Vector3(s.x, s.y, nearClipPlane)), transform.forward); }
	}

	public partial class Canvas : Behaviour
	{
		public RenderMode renderMode { get; set; }
		public Camera worldCamera { get; set; }
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public float planeDistance { get; set; } = 100f;
		public bool overrideSorting { get; set; }
		public float scaleFactor { get; set; } = 1f;
		public bool pixelPerfect { get; set; }
	}
	public partial class CanvasGroup : Behaviour
	{
		public float alpha { get; set; } = 1f;
		public bool interactable { get; set; } = true;
		public bool blocksRaycasts { get; set; } = true;
	}

	public partial class ParticleSystem : Component
	{
		bool playing;
		float startedAt;
		public partial struct MinMaxCurve
		{
			public float constant, constantMin, constantMax, curveMultiplier;
			public AnimationCurve curve;
			public MinMaxCurve(float constant) { this.constant = constantMax = constant; constantMin = 0f; curveMultiplier = 1f; curve = null; }
			public MinMaxCurve(float min, float max) { constant = constantMax = max; constantMin = min; curveMultiplier = 1f; curve = null; }
			public MinMaxCurve(float multiplier, AnimationCurve curve) { constant = constantMin = constantMax = 0f; curveMultiplier = multiplier; this.curve = curve; }
			public static implicit operator MinMaxCurve(float constant) { return new MinMaxCurve(constant); }
		}
		public partial struct MinMaxGradient
		{
			public Color color, colorMin, colorMax;
			public Gradient gradient;
			public MinMaxGradient(Color color) { this.color = colorMin = colorMax = color; gradient = null; }
			public MinMaxGradient(Gradient gradient) { color = colorMin = colorMax = Color.white; this.gradient = gradient; }
			public static implicit operator MinMaxGradient(Color color) { return new MinMaxGradient(color); }
			public static implicit operator MinMaxGradient(Gradient gradient) { return new MinMaxGradient(gradient); }
		}
		// The modules are views on the system's settings, as in Unity (setting a property of a copy changes the system).
		public partial struct MainModule
		{
			internal ParticleSystem ps;
			public bool loop { get { return ps.loop; } set { ps.loop = value; } }
			public bool playOnAwake { get { return ps.playOnAwake; } set { ps.playOnAwake = value; } }
			public float duration { get { return ps.duration; } set { ps.duration = value; } }
			public MinMaxCurve startSize { get { return ps.startSize; } set { ps.startSize = value; } }
			public float startSizeMultiplier { get { return ps.startSize.constant; } set { ps.startSize.constant = value; } }
			public MinMaxCurve startSpeed { get { return ps.startSpeed; } set { ps.startSpeed = value; } }
			public MinMaxCurve startLifetime { get { return ps.startLifetime; } set { ps.startLifetime = value; } }
			public MinMaxGradient startColor { get { return ps.startColor; } set { ps.startColor = value; } }
			public float simulationSpeed { get { return ps.simulationSpeed; } set { ps.simulationSpeed = value; } }
			public int maxParticles { get { return ps.maxParticles; } set { ps.maxParticles = value; } }
		}
		public partial struct ShapeModule
		{
			internal ParticleSystem ps;
			public Vector3 box { get { return ps.shapeBox; } set { ps.shapeBox = value; } }
			public float radius { get { return ps.shapeRadius; } set { ps.shapeRadius = value; } }
			public bool enabled { get { return ps.shapeEnabled; } set { ps.shapeEnabled = value; } }
		}
		public partial struct EmissionModule
		{
			internal ParticleSystem ps;
			public bool enabled { get { return ps.emissionEnabled; } set { ps.emissionEnabled = value; } }
			public MinMaxCurve rateOverTime { get { return ps.rate; } set { ps.rate = value; } }
		}
		public partial struct SizeOverLifetimeModule
		{
			internal ParticleSystem ps;
			public bool enabled { get { return ps.solEnabled; } set { ps.solEnabled = value; } }
			public MinMaxCurve size { get { return ps.solSize; } set { ps.solSize = value; } }
		}
		internal bool loop = true, playOnAwake = true, shapeEnabled = true, emissionEnabled = true, solEnabled;
		internal float duration = 5f, simulationSpeed = 1f, shapeRadius = 1f;
		internal int maxParticles = 1000;
		internal MinMaxCurve startSize = 1f, startSpeed = 5f, startLifetime = 5f, rate = 10f, solSize = 1f;
		internal MinMaxGradient startColor = Color.white;
		internal Vector3 shapeBox = Vector3.one;

		public MainModule main { get { return new MainModule { ps = this }; } }
		public ShapeModule shape { get { return new ShapeModule { ps = this }; } }
		public EmissionModule emission { get { return new EmissionModule { ps = this }; } }
		public SizeOverLifetimeModule sizeOverLifetime { get { return new SizeOverLifetimeModule { ps = this }; } }
		public bool isPlaying { get { return playing && (loop || Time.time - startedAt < duration); } }
		public bool isStopped { get { return !isPlaying; } }
		public int particleCount { get { return 0; } }
		public void Play() { Play(true); }
		public void Play(bool withChildren) { playing = true; startedAt = Time.time; if (withChildren) foreach (var c in Children()) c.Play(false); }
		public void Stop() { Stop(true); }
		public void Stop(bool withChildren) { playing = false; if (withChildren) foreach (var c in Children()) c.Stop(false); }
		public void Pause(bool withChildren = true) { playing = false; }
		public void Clear() { Clear(true); }
		public void Clear(bool withChildren) { }
		public void Simulate(float t) { }
		public void Emit(int count) { }
		public bool IsAlive() { return IsAlive(true); }
		public bool IsAlive(bool withChildren)
		{
			if (isPlaying) return true;
			if (withChildren) foreach (var c in Children()) if (c.IsAlive(false)) return true;
			return false;
		}
		ParticleSystem[] Children() { return Array.FindAll(gameObject.GetComponentsInChildren<ParticleSystem>(true), p => p != this); }
	}

	public static partial class Gizmos
	{
		public static Color color { get; set; } = Color.white;
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawWireCube(Vector3 center, Vector3 size) { }
		public static void DrawCube(Vector3 center, Vector3 size) { }
	}
	public static partial class Graphics
	{
		public static void DrawMeshNow(Mesh mesh, Vector3 position, Quaternion rotation) { }
		public static void DrawMesh(Mesh mesh, Vector3 position, Quaternion rotation, Material material, int layer) { }
	}

	public partial class GUIStyleState { public Color textColor { get; set; } = Color.black; public Texture2D background { get; set; } }
	public partial class GUIStyle
	{
		public GUIStyle() { }
		public GUIStyle(GUIStyle other) { fontSize = other.fontSize; normal = new GUIStyleState { textColor = other.normal.textColor }; alignment = other.alignment; richText = other.richText; wordWrap = other.wordWrap; }
		public int fontSize { get; set; }
		public GUIStyleState normal { get; set; } = new GUIStyleState();
		public TextAnchor alignment { get; set; }
		public bool richText { get; set; }
		public bool wordWrap { get; set; }
		public FontStyle fontStyle { get; set; }
	}
	public partial class GUISkin : Object
	{
		public GUIStyle button { get; set; } = new GUIStyle();
		public GUIStyle label { get; set; } = new GUIStyle();
		public GUIStyle box { get; set; } = new GUIStyle();
		public GUIStyle window { get; set; } = new GUIStyle();
	}
	/// <summary>Immediate-mode GUI: nothing is drawn and no button is ever pressed.</summary>
	public static partial class GUI
	{
		public delegate void WindowFunction(int id);
		public static GUISkin skin { get; set; } = new GUISkin();
		public static Color color { get; set; } = Color.white;
		public static int depth { get; set; }
		public static bool Button(Rect position, string text) { return false; }
		public static bool Button(Rect position, string text, GUIStyle style) { return false; }
		public static void Label(Rect position, string text) { }
		public static void Label(Rect position, string text, GUIStyle style) { }
		public static void Box(Rect position, string text) { }
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) { return clientRect; }
		public static Rect ModalWindow(int id, Rect clientRect, WindowFunction func, string text) { return clientRect; }
		public static void DrawTexture(Rect position, Texture image) { }
	}
}
