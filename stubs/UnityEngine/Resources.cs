// Stand-in for the Unity engine's Resources, TextAsset, AssetBundle and PlayerPrefs (not the engine): assets are
// read from <resourcesRoot>/<path> in a plain format (.asset.json, .prefab.json, .bytes/.txt/.json); missing art
// is a blank placeholder; PlayerPrefs persist to a JSON file under Application.persistentDataPath.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
	public partial class TextAsset : Object
	{
		byte[] data = new byte[0];
		public TextAsset() { }
		internal TextAsset(byte[] bytes) { data = bytes; }
		public string text { get { return Encoding.UTF8.GetString(data); } }
		public byte[] bytes { get { return data; } }
		public override string ToString() { return text; }
	}

	/// <summary>
	/// Files under PlayerLoopHost.ResourcesRoot, found by the path given to Load (no extension):
	/// - "path.asset.json": a ScriptableObject: {"type": "Full.Type.Name", "fields": {...}}.
	/// - "path.prefab.json": a GameObject: {"name", "active", "layer", "tag", "transform": {"localPosition": [x,y,z],
	///   "localEulerAngles": [x,y,z], "localScale": [x,y,z]}, "components": [{"type": "Full.Type.Name", "enabled": bool,
	///   "fields": {...}}], "children": [ same shape ]}. Loaded as an inactive template; Instantiate makes the live copy.
	/// - "path.bytes" / ".txt" / ".json" (also .csv/.xml/.html/.yaml): a TextAsset.
	/// Field values: numbers, strings, bools; enums by name (or number); vectors, colours, rects, quaternions as an
	/// array of floats in field order ([x,y,z], [r,g,b,a], [x,y,w,h]; a quaternion from 3 numbers is Euler angles) or
	/// an object {"x":..}; [Serializable] classes as objects; lists and arrays as arrays. A field holding a Unity
	/// object is a string: "@Child/Sub" names an object inside the same prefab ("@" its root; "@Child/Sub:Full.Type"
	/// a component of that type; without ":" the field's type picks the component), any other string is a
	/// Resources path loaded as the field's type. Missing art (textures, sprites, audio, materials...) loads as a
	/// blank placeholder of the asked type.
	/// </summary>
	public static partial class Resources
	{
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
		static readonly string[] textExts = { ".bytes", ".txt", ".json", ".csv", ".xml", ".html", ".yaml" };
		internal static void ClearCache() { cache.Clear(); }

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type type)
		{
			var full = Path.Combine(PlayerLoopHost.ResourcesRoot, path);
			bool anyKind = type == typeof(Object);
			if (anyKind || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
			{
				var go = Cached(path + ".prefab", () => File.Exists(full + ".prefab.json") ? LoadPrefab(full + ".prefab.json", path) : null) as GameObject;
				if (go != null) return typeof(Component).IsAssignableFrom(type) ? go.GetComponent(type) : go;
			}
			if (anyKind || typeof(ScriptableObject).IsAssignableFrom(type))
			{
				var so = Cached(path + ".asset", () => File.Exists(full + ".asset.json") ? LoadAsset(full + ".asset.json", path) : null);
				if (so != null && type.IsInstanceOfType(so)) return so;
			}
			if (anyKind || type == typeof(TextAsset))
			{
				var ext = textExts.FirstOrDefault(e => File.Exists(full + e));
				if (ext != null) return Cached(path + ".text", () => new TextAsset(File.ReadAllBytes(full + ext)) { name = Path.GetFileName(path) });
			}
			if (anyKind || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type) || typeof(ScriptableObject).IsAssignableFrom(type) || type == typeof(TextAsset)) return null;
			var art = type == typeof(Texture) ? typeof(Texture2D) : type;
			if (art.IsAbstract || !typeof(Object).IsAssignableFrom(art)) return null;
			return Cached(path + "|" + art.FullName, () => { var o = (Object)Serializer.New(art); o.name = Path.GetFileName(path); return o; });
		}

		static Object Cached(string key, Func<Object> load)
		{
			if (cache.TryGetValue(key, out var o) && o) return o;
			o = load();
			if (o != null) cache[key] = o;
			return o;
		}

		public static T[] LoadAll<T>(string path) where T : Object { return LoadAll(path, typeof(T)).Cast<T>().ToArray(); }
		public static Object[] LoadAll(string path, Type type)
		{
			var dir = Path.Combine(PlayerLoopHost.ResourcesRoot, path);
			var names = new List<string>();
			if (Directory.Exists(dir))
				foreach (var f in Directory.GetFiles(dir, "*", SearchOption.AllDirectories).OrderBy(x => x, StringComparer.Ordinal))
				{
					var rel = Path.GetRelativePath(PlayerLoopHost.ResourcesRoot, f).Replace('\\', '/');
					foreach (var ext in new[] { ".prefab.json", ".asset.json" }.Concat(textExts))
						if (rel.EndsWith(ext)) { rel = rel.Substring(0, rel.Length - ext.Length); break; }
					if (!names.Contains(rel)) names.Add(rel);
				}
			else names.Add(path);
			return names.Select(n => Load(n, type)).Where(o => o != null && type.IsInstanceOfType(o)).Distinct().ToArray();
		}

		public static void UnloadAsset(Object assetToUnload)
		{
			foreach (var k in cache.Where(kv => ReferenceEquals(kv.Value, assetToUnload)).Select(kv => kv.Key).ToList()) cache.Remove(k);
		}
		public static AsyncOperation UnloadUnusedAssets() { return AsyncOperation.Done(); }

		static JsonElement ReadJson(string file)
		{
			using (var doc = JsonDocument.Parse(File.ReadAllText(file), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
				return doc.RootElement.Clone();
		}

		static Object LoadAsset(string file, string path)
		{
			var json = ReadJson(file);
			var typeName = json.GetProperty("type").GetString();
			var type = Serializer.FindType(typeName);
			if (type == null || !typeof(ScriptableObject).IsAssignableFrom(type)) { Debug.LogError(file + ": unknown ScriptableObject type " + typeName); return null; }
			var so = (ScriptableObject)Serializer.New(type);
			so.name = Path.GetFileName(path);
			if (json.TryGetProperty("fields", out var fields)) Serializer.Populate(so, fields, null, file);
			so.Wake();
			return so;
		}

		static Object LoadPrefab(string file, string path)
		{
			var json = ReadJson(file);
			var fills = new List<Action>();
			GameObject root = null;
			Object Ref(string r, Type t)
			{
				var body = r.Substring(1);
				string comp = null;
				int colon = body.IndexOf(':');
				if (colon >= 0) { comp = body.Substring(colon + 1); body = body.Substring(0, colon); }
				var tr = body.Length == 0 ? root.transform : root.transform.Find(body);
				if (tr == null) { Debug.LogWarning(file + ": no object at " + r); return null; }
				if (comp != null) { var ct = Serializer.FindType(comp); return ct == null ? null : tr.gameObject.GetComponent(ct); }
				if (t == typeof(GameObject) || t == typeof(Object)) return tr.gameObject;
				return tr.gameObject.GetComponent(t);
			}
			GameObject Build(JsonElement el, string defName)
			{
				var go = new GameObject(el.TryGetProperty("name", out var n) ? n.GetString() : defName, true);
				if (el.TryGetProperty("layer", out var layer)) go.layer = layer.GetInt32();
				if (el.TryGetProperty("tag", out var tag)) go.tag = tag.GetString();
				if (el.TryGetProperty("active", out var act) && !act.GetBoolean()) go.SetActive(false);
				if (el.TryGetProperty("components", out var comps))
					foreach (var c in comps.EnumerateArray())
					{
						var tn = c.GetProperty("type").GetString();
						var ct = Serializer.FindType(tn);
						if (ct == null || !typeof(Component).IsAssignableFrom(ct)) { Debug.LogError(file + ": unknown component type " + tn); continue; }
						var comp = typeof(Transform).IsAssignableFrom(ct) ? go.AddComponent(ct) : go.AttachRaw(ct);
						if (comp is Behaviour b && c.TryGetProperty("enabled", out var en)) b.enabled = en.GetBoolean();
						if (c.TryGetProperty("fields", out var fields)) fills.Add(() => Serializer.Populate(comp, fields, Ref, file));
					}
				if (el.TryGetProperty("transform", out var tj)) fills.Add(() => Serializer.Populate(go.transform, tj, Ref, file));
				if (el.TryGetProperty("children", out var children))
					foreach (var ch in children.EnumerateArray())
					{
						var cg = Build(ch, "GameObject");
						cg.transform.parentT = go.transform;
						go.transform.children.Add(cg.transform);
					}
				return go;
			}
			root = Build(json, Path.GetFileName(path));
			foreach (var f in fills) f();
			return root;
		}
	}

	public partial class AssetBundle : Object
	{
		public T[] LoadAllAssets<T>() where T : Object { return new T[0]; }
		public void Unload(bool unloadAllLoadedObjects) { }
	}

	public static partial class PlayerPrefs
	{
		static Dictionary<string, JsonElement> values;
		static string File_ { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }
		internal static void Reload() { values = null; }
		static Dictionary<string, JsonElement> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, JsonElement>();
				if (File.Exists(File_))
					try { values = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(File_)); }
					catch (Exception e) { Debug.LogWarning("PlayerPrefs: cannot read " + File_ + ": " + e.Message); }
				return values;
			}
		}
		// A value is stored as {"int": n}, {"float": f} or {"string": s}.
		static void Set(string key, string kind, object v) { Values[key] = JsonSerializer.SerializeToElement(new Dictionary<string, object> { { kind, v } }); }
		static bool Get(string key, string kind, out JsonElement v) { v = default; return Values.TryGetValue(key, out var e) && e.ValueKind == JsonValueKind.Object && e.TryGetProperty(kind, out v); }
		public static void SetInt(string key, int value) { Set(key, "int", value); }
		public static void SetString(string key, string value) { Set(key, "string", value ?? ""); }
		public static int GetInt(string key, int defaultValue = 0) { return Get(key, "int", out var v) ? v.GetInt32() : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return Get(key, "string", out var v) ? v.GetString() : defaultValue; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { Values.Remove(key); }
		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(File_, JsonSerializer.Serialize(Values, new JsonSerializerOptions { WriteIndented = true }));
		}
	}
}
