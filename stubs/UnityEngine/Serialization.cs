// Stand-in for the Unity engine's serialization (not the engine): which fields Unity serializes, reading them
// from the plain JSON asset format, and Instantiate's deep copy of serialized fields with references remapped.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace UnityEngine
{
	internal static partial class Serializer
	{
		static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();
		static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();
		static readonly Type[] cores = { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(ScriptableObject), typeof(GameObject), typeof(Transform), typeof(object), typeof(ValueType) };

		internal static Type FindType(string name)
		{
			if (typeCache.TryGetValue(name, out var t)) return t;
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
			{
				t = asm.GetType(name, false);
				if (t != null) break;
			}
			if (t == null)
				foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
				{
					try { t = asm.GetTypes().FirstOrDefault(x => x.Name == name && typeof(Object).IsAssignableFrom(x)); } catch (ReflectionTypeLoadException) { }
					if (t != null) break;
				}
			return typeCache[name] = t;
		}

		internal static bool IsMarked(Type t) { return t.IsDefined(typeof(SerializableAttribute), false); }

		static bool IsSerializableType(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializableType(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializableType(t.GetGenericArguments()[0]);
			if (t.Assembly == typeof(Object).Assembly && t.IsValueType) return true;
			return !t.IsAbstract && !typeof(Delegate).IsAssignableFrom(t) && IsMarked(t) && !t.IsGenericTypeDefinition;
		}

		/// <summary>Serialized fields: public or [SerializeField], not static/readonly/[NonSerialized]; the stand-in's own types keep all fields.</summary>
		internal static FieldInfo[] Fields(Type type)
		{
			lock (fieldCache)
			{
				if (fieldCache.TryGetValue(type, out var fs)) return fs;
				var list = new List<FieldInfo>();
				for (var t = type; t != null && !cores.Contains(t); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					{
						if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
						bool own = t.Assembly == typeof(Object).Assembly;
						if (own || ((f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && IsSerializableType(f.FieldType))) list.Add(f);
					}
				return fieldCache[type] = list.ToArray();
			}
		}

		internal static object New(Type t)
		{
			if (t.IsValueType) return Activator.CreateInstance(t);
			try { return Activator.CreateInstance(t, true); }
			catch (MissingMethodException) { return RuntimeHelpers.GetUninitializedObject(t); }
		}

		// ---- reading the plain JSON format ----

		/// <summary>Sets the fields named in a JSON object; refs resolves "@path" references inside a prefab.</summary>
		internal static void Populate(object target, JsonElement fields, Func<string, Type, Object> refs, string where)
		{
			if (fields.ValueKind != JsonValueKind.Object) return;
			var type = target.GetType();
			var fs = Fields(type);
			foreach (var p in fields.EnumerateObject())
			{
				var f = fs.FirstOrDefault(x => x.Name == p.Name) ?? fs.FirstOrDefault(x => x.GetCustomAttributes<Serialization.FormerlySerializedAsAttribute>().Any(a => a.oldName == p.Name));
				try
				{
					if (f != null) { f.SetValue(target, Read(p.Value, f.FieldType, refs, where)); continue; }
					var prop = type.GetProperty(p.Name, BindingFlags.Instance | BindingFlags.Public);
					if (prop != null && prop.CanWrite) { prop.SetValue(target, Read(p.Value, prop.PropertyType, refs, where)); continue; }
					Debug.LogWarning(where + ": " + type.FullName + " has no serialized field '" + p.Name + "'");
				}
				catch (Exception e) { Debug.LogError(where + ": cannot read field '" + p.Name + "' of " + type.FullName + ": " + e.Message); }
			}
		}

		internal static object Read(JsonElement el, Type t, Func<string, Type, Object> refs, string where)
		{
			if (el.ValueKind == JsonValueKind.Null) return t.IsValueType ? Activator.CreateInstance(t) : null;
			if (typeof(Object).IsAssignableFrom(t))
			{
				var s = el.GetString();
				if (string.IsNullOrEmpty(s)) return null;
				if (s.StartsWith("@")) return refs?.Invoke(s, t);
				var loaded = Resources.Load(s, t);
				if (loaded == null) Debug.LogWarning(where + ": reference '" + s + "' not found as " + t.Name);
				return loaded;
			}
			if (t == typeof(string)) return el.ValueKind == JsonValueKind.String ? el.GetString() : el.GetRawText();
			if (t == typeof(bool)) return el.ValueKind == JsonValueKind.Number ? el.GetDouble() != 0 : el.GetBoolean();
			if (t.IsEnum) return el.ValueKind == JsonValueKind.String ? Enum.Parse(t, el.GetString(), true) : Enum.ToObject(t, el.GetInt64());
			if (t.IsPrimitive) return el.ValueKind == JsonValueKind.String ? Convert.ChangeType(el.GetString(), t, System.Globalization.CultureInfo.InvariantCulture) : Convert.ChangeType(el.GetDecimal(), t);
			if (t.IsArray || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)))
			{
				var et = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
				var items = el.EnumerateArray().Select(x => Read(x, et, refs, where)).ToList();
				IList result = t.IsArray ? Array.CreateInstance(et, items.Count) : (IList)Activator.CreateInstance(t);
				for (int i = 0; i < items.Count; i++) { if (t.IsArray) result[i] = items[i]; else result.Add(items[i]); }
				return result;
			}
			if (el.ValueKind == JsonValueKind.Array && t.IsValueType)
			{
				// [x, y, z(, w)] for the stand-in's vectors, colours, rects and quaternions (a quaternion from 3 numbers is Euler angles).
				var nums = el.EnumerateArray().Select(x => x.GetSingle()).ToArray();
				if (t == typeof(Quaternion) && nums.Length == 3) return Quaternion.Euler(nums[0], nums[1], nums[2]);
				object box = Activator.CreateInstance(t);
				var fs = t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(float)).ToArray();
				for (int i = 0; i < nums.Length && i < fs.Length; i++) fs[i].SetValue(box, nums[i]);
				return box;
			}
			if (el.ValueKind == JsonValueKind.Object && IsMarked(t) || t.Assembly == typeof(Object).Assembly)
			{
				object obj = New(t);
				Populate(obj, el, refs, where);
				return obj;
			}
			return el.Deserialize(t);
		}

		// ---- copying for Instantiate ----

		internal static void CopyFields(object src, object dst, Dictionary<Object, Object> map, int depth)
		{
			foreach (var f in Fields(src.GetType())) f.SetValue(dst, Copy(f.GetValue(src), map, depth));
		}

		internal static object Copy(object v, Dictionary<Object, Object> map, int depth)
		{
			if (v == null) return null;
			if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
			var t = v.GetType();
			if (t.IsPrimitive || t.IsEnum || v is string || depth > 10) return v;
			if (v is Array a)
			{
				var copy = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) copy.SetValue(Copy(a.GetValue(i), map, depth + 1), i);
				return copy;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				var list = (IList)Activator.CreateInstance(t);
				foreach (var x in (IList)v) list.Add(Copy(x, map, depth + 1));
				return list;
			}
			if (t.IsValueType || !IsMarked(t) || typeof(Delegate).IsAssignableFrom(t)) return v;
			var obj = New(t);
			CopyFields(v, obj, map, depth + 1);
			return obj;
		}
	}

	internal static partial class Cloner
	{
		internal static Object Clone(Object original, Transform parent, bool worldStays, Action<Transform> place)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			var map = new Dictionary<Object, Object>();
			var srcGo = original as GameObject ?? (original as Component)?.gameObject;
			if (srcGo == null)
			{
				var copy = (Object)Serializer.New(original.GetType());
				map[original] = copy;
				Serializer.CopyFields(original, copy, map, 0);
				copy.name = original.name + "(Clone)";
				if (copy is ScriptableObject so) so.Wake();
				return copy;
			}
			var pairs = new List<KeyValuePair<Component, Component>>();
			var root = CloneTree(srcGo, map, pairs);
			foreach (var kv in pairs) Serializer.CopyFields(kv.Key, kv.Value, map, 0);
			root.name = srcGo.name + "(Clone)";
			if (parent != null) root.transform.SetParent(parent, worldStays);
			else root.sceneHandle = SceneManagement.SceneManager.GetActiveScene().handle;
			place?.Invoke(root.transform);
			var before = PlayerLoopHost.ActiveStates(root).Select(kv => new KeyValuePair<GameObject, bool>(kv.Key, false)).ToList();
			PlayerLoopHost.MakeLive(root);
			PlayerLoopHost.ApplyActivation(before);
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			var go = new GameObject(src.name, true) { layer = src.layer, tag = src.tag };
			if (!src.activeSelf) go.SetActive(false);
			map[src] = go;
			if (src.transform is RectTransform) go.AddComponent<RectTransform>();
			var t = go.transform;
			t.localPosition = src.transform.localPosition; t.localRotation = src.transform.localRotation; t.localScale = src.transform.localScale;
			map[src.transform] = t;
			if (t is RectTransform) pairs.Add(new KeyValuePair<Component, Component>(src.transform, t));
			foreach (var c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				var n = go.AttachRaw(c.GetType());
				if (c is Behaviour b) ((Behaviour)n).enabled = b.enabled;
				map[c] = n;
				pairs.Add(new KeyValuePair<Component, Component>(c, n));
			}
			foreach (Transform child in src.transform)
			{
				var cg = CloneTree(child.gameObject, map, pairs);
				cg.transform.parentT = t;
				t.children.Add(cg.transform);
			}
			return go;
		}
	}
}
