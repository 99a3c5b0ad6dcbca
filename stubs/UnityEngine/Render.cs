// Stand-in for the Unity engine's rendering, particles, physics, audio and IMGUI types (not the engine): they
// hold the values the game sets and draw nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
	public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public partial class Texture : Object
	{
		public int width { get; set; } = 2;
		public int height { get; set; } = 2;
	}
	public partial class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}
	public partial class Sprite : Object
	{
	}
	public partial class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}
	public partial class Material : Object
	{
		readonly Dictionary<string, object> props = new Dictionary<string, object>();
		public Material(Shader shader) { this.shader = shader; }
		public Shader shader { get; set; }
		public Color color { get; set; } = Color.white;
		public Texture mainTexture { get; set; }
		public int passCount { get { return 1; } }
		public void SetColor(string name, Color value) { props[name] = value; }
		public void SetTexture(string name, Texture value) { props[name] = value; }
		public void SetTextureScale(string name, Vector2 value) { props[name + "_ST"] = value; }
		public bool SetPass(int pass) { return true; }
	}
	public partial class Mesh : Object
	{
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public int[] triangles { get; set; } = new int[0];
		public Color[] colors { get; set; } = new Color[0];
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
	}

	public partial class Renderer : Component
	{
		Material mat;
		public bool enabled { get; set; } = true;
		public bool isVisible { get { return enabled && gameObject != null && gameObject.activeInHierarchy; } }
		public Material material { get { return mat ?? (mat = new Material(Shader.Find("Standard"))); } set { mat = value; } }
		public string sortingLayerName { get; set; } = "Default";
		public int sortingOrder { get; set; }
	}
	public partial class MeshRenderer : Renderer { }
	public partial class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}
	public partial class LineRenderer : Renderer
	{
		Vector3[] points = new Vector3[0];
		public int positionCount { get { return points.Length; } set { Array.Resize(ref points, Math.Max(0, value)); } }
		public float startWidth { get; set; } = 1f;
		public float endWidth { get; set; } = 1f;
		public void SetPosition(int index, Vector3 position) { points[index] = position; }
	}
	public partial class TrailRenderer : Renderer
	{
		public float time { get; set; } = 5f;
		public float startWidth { get; set; } = 1f;
		public Color startColor { get; set; } = Color.white;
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
	}
	public partial class TextMesh : Component
	{
		public string text { get; set; } = "";
		public Color color { get; set; } = Color.white;
	}

	public partial class Collider : Component
	{
		public bool enabled { get; set; } = true;
		/// <summary>Nothing is drawn or simulated, so no ray hits.</summary>
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { hitInfo = new RaycastHit(); return false; }
	}
	public partial class MeshCollider : Collider { public Mesh sharedMesh { get; set; } }
	public partial class Collider2D : Behaviour { }
	public partial class BoxCollider2D : Collider2D { }

	public partial class AudioListener : Behaviour
	{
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
		public static Camera[] allCameras { get { return cameras.FindAll(c => c.isActiveAndEnabled).ToArray(); } }
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float fieldOfView { get; set; } = 60f;
		public float aspect { get { return (float)Screen.width / Screen.height; } }
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public int cullingMask { get; set; } = -1;
		public float depth { get; set; }
		public bool allowHDR { get; set; }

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
		public Vector3 ScreenToWorldPoint(Vector3 s) { return ViewportToWorldPoint(ScreenToViewportPoint(s)); }
	}

	public partial class Canvas : Behaviour
	{
		public RenderMode renderMode { get; set; }
		public Camera worldCamera { get; set; }
		public int sortingOrder { get; set; }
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
			public static implicit operator MinMaxCurve(float constant) { return new MinMaxCurve(constant); }
		}
		public partial struct MinMaxGradient
		{
			public Color color, colorMin, colorMax;
			public Gradient gradient;
			public MinMaxGradient(Color color) { this.color = colorMin = colorMax = color; gradient = null; }
			public static implicit operator MinMaxGradient(Color color) { return new MinMaxGradient(color); }
		}
		// The modules are views on the system's settings, as in Unity (setting a property of a copy changes the system).
		public partial struct MainModule
		{
			internal ParticleSystem ps;
			public bool loop { get { return ps.loop; } set { ps.loop = value; } }
			public bool playOnAwake { get { return ps.playOnAwake; } set { ps.playOnAwake = value; } }
			public MinMaxCurve startSize { get { return ps.startSize; } set { ps.startSize = value; } }
			public float startSizeMultiplier { get { return ps.startSize.constant; } set { ps.startSize.constant = value; } }
			public MinMaxCurve startSpeed { get { return ps.startSpeed; } set { ps.startSpeed = value; } }
			public MinMaxGradient startColor { get { return ps.startColor; } set { ps.startColor = value; } }
		}
		public partial struct ShapeModule
		{
			internal ParticleSystem ps;
			public Vector3 box { get { return ps.shapeBox; } set { ps.shapeBox = value; } }
			public float radius { get { return ps.shapeRadius; } set { ps.shapeRadius = value; } }
		}
		public partial struct EmissionModule
		{
			internal ParticleSystem ps;
			public bool enabled { get { return ps.emissionEnabled; } set { ps.emissionEnabled = value; } }
		}
		public partial struct SizeOverLifetimeModule
		{
			internal ParticleSystem ps;
			public MinMaxCurve size { get { return ps.solSize; } set { ps.solSize = value; } }
		}
		internal bool loop = true, playOnAwake = true, emissionEnabled = true;
		internal float duration = 5f, shapeRadius = 1f;
		internal MinMaxCurve startSize = 1f, startSpeed = 5f, solSize = 1f;
		internal MinMaxGradient startColor = Color.white;
		internal Vector3 shapeBox = Vector3.one;

		public MainModule main { get { return new MainModule { ps = this }; } }
		public ShapeModule shape { get { return new ShapeModule { ps = this }; } }
		public EmissionModule emission { get { return new EmissionModule { ps = this }; } }
		public SizeOverLifetimeModule sizeOverLifetime { get { return new SizeOverLifetimeModule { ps = this }; } }
		public bool isPlaying { get { return playing && (loop || Time.time - startedAt < duration); } }
		public void Play(bool withChildren) { playing = true; startedAt = Time.time; if (withChildren) foreach (var c in Children()) c.Play(false); }
		public void Stop(bool withChildren) { playing = false; if (withChildren) foreach (var c in Children()) c.Stop(false); }
		public void Clear() { Clear(true); }
		public void Clear(bool withChildren) { }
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
	}
	public static partial class Graphics
	{
		public static void DrawMeshNow(Mesh mesh, Vector3 position, Quaternion rotation) { }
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
	}
	public partial class GUISkin : Object
	{
		public GUIStyle button { get; set; } = new GUIStyle();
	}
	/// <summary>Immediate-mode GUI: nothing is drawn and no button is ever pressed.</summary>
	public static partial class GUI
	{
		public delegate void WindowFunction(int id);
		public static GUISkin skin { get; set; } = new GUISkin();
		public static Color color { get; set; } = Color.white;
		public static bool Button(Rect position, string text, GUIStyle style) { return false; }
		public static void Label(Rect position, string text, GUIStyle style) { }
		public static Rect ModalWindow(int id, Rect clientRect, WindowFunction func, string text) { return clientRect; }
	}
}
