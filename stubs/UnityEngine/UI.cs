// Stand-in for the Unity engine's UnityEvents, uGUI, EventSystems and SocialPlatforms (not the engine): events
// keep and call their listeners; the UI components hold their values and draw nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);
	public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

	[Serializable]
	public abstract partial class UnityEventBase
	{
		[NonSerialized] internal List<Delegate> listeners = new List<Delegate>();
		public void RemoveAllListeners() { listeners.Clear(); }
		public int GetPersistentEventCount() { return 0; }
		internal void Call(params object[] args)
		{
			foreach (var d in listeners.ToArray())
				try { d.DynamicInvoke(args); }
				catch (System.Reflection.TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
		}
	}
	[Serializable]
	public partial class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call) { listeners.Add(call); }
		public void RemoveListener(UnityAction call) { listeners.Remove(call); }
		public void Invoke() { Call(); }
	}
	[Serializable]
	public abstract partial class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
		public void RemoveListener(UnityAction<T0> call) { listeners.Remove(call); }
		public void Invoke(T0 arg0) { Call(arg0); }
	}
	[Serializable]
	public abstract partial class UnityEvent<T0, T1> : UnityEventBase
	{
		public void AddListener(UnityAction<T0, T1> call) { listeners.Add(call); }
		public void RemoveListener(UnityAction<T0, T1> call) { listeners.Remove(call); }
		public void Invoke(T0 arg0, T1 arg1) { Call(arg0, arg1); }
	}
}

namespace UnityEngine.EventSystems
{
	using UnityEngine.Events;

	public enum EventTriggerType { PointerEnter, PointerExit, PointerDown, PointerUp, PointerClick, Drag, Drop, Scroll, UpdateSelected, Select, Deselect, Move, InitializePotentialDrag, BeginDrag, EndDrag, Submit, Cancel }

	public partial class UIBehaviour : MonoBehaviour { }
	public partial class BaseEventData { }
	public partial struct RaycastResult
	{
		public GameObject gameObject;
		public Vector3 worldPosition, worldNormal;
		public float distance;
		public Vector2 screenPosition;
	}
	public partial class PointerEventData : BaseEventData
	{
		public PointerEventData(EventSystem eventSystem) { }
		public int pointerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 delta { get; set; }
		public Vector2 pressPosition { get; set; }
		public int clickCount { get; set; }
		public float clickTime { get; set; }
		public bool dragging { get; set; }
		public RaycastResult pointerCurrentRaycast { get; set; }
		public RaycastResult pointerPressRaycast { get; set; }
		public GameObject pointerEnter { get; set; }
		public GameObject pointerPress { get; set; }
	}
	public partial class EventSystem : UIBehaviour
	{
		public static EventSystem current { get; set; }
		public int pixelDragThreshold { get; set; } = 10;
		public bool sendNavigationEvents { get; set; } = true;
		public GameObject currentSelectedGameObject { get; private set; }
		public void SetSelectedGameObject(GameObject selected) { currentSelectedGameObject = selected; }
		public bool IsPointerOverGameObject() { return false; }
		public bool IsPointerOverGameObject(int pointerId) { return false; }
	}
	public partial class BaseInputModule : UIBehaviour { }
	public partial class StandaloneInputModule : BaseInputModule
	{
		public float inputActionsPerSecond { get; set; } = 10f;
		public float repeatDelay { get; set; } = 0.5f;
	}
	public partial class BaseRaycaster : UIBehaviour { }
	public partial class PhysicsRaycaster : BaseRaycaster { }

	public partial class EventTrigger : MonoBehaviour
	{
		[Serializable] public partial class TriggerEvent : UnityEvent<BaseEventData> { }
		[Serializable]
		public partial class Entry
		{
			public EventTriggerType eventID = EventTriggerType.PointerClick;
			public TriggerEvent callback = new TriggerEvent();
		}
		List<Entry> entries;
		public List<Entry> triggers { get { return entries ?? (entries = new List<Entry>()); } set { entries = value; } }
		/// <summary>Calls the callbacks registered for an event type (what the event system would do on input).</summary>
		public void Execute(EventTriggerType id, BaseEventData eventData) { foreach (var e in triggers.ToArray()) if (e.eventID == id) e.callback.Invoke(eventData); }
	}

	public interface IEventSystemHandler { }
	public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
	public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
	public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
	public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
	public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
	public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
	public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;
	using UnityEngine.EventSystems;

	public partial class VertexHelper : IDisposable
	{
		readonly List<Vector3> verts = new List<Vector3>();
		public int currentVertCount { get { return verts.Count; } }
		public void Clear() { verts.Clear(); }
		public void AddVert(Vector3 position, Color32 color, Vector2 uv0) { verts.Add(position); }
		public void AddTriangle(int idx0, int idx1, int idx2) { }
		public void Dispose() { }
	}
	public abstract partial class Graphic : UIBehaviour
	{
		public virtual Color color { get; set; } = Color.white;
		public virtual bool raycastTarget { get; set; } = true;
		public virtual Material material { get; set; }
		public RectTransform rectTransform { get { return transform as RectTransform; } }
		public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }
		public virtual void SetAllDirty() { SetLayoutDirty(); SetVerticesDirty(); SetMaterialDirty(); }
		public virtual void SetLayoutDirty() { }
		public virtual void SetVerticesDirty() { }
		public virtual void SetMaterialDirty() { }
		protected virtual void OnPopulateMesh(VertexHelper vh) { vh.Clear(); }
		public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { }
	}
	public abstract partial class MaskableGraphic : Graphic { public bool maskable { get; set; } = true; }
	public partial class Image : MaskableGraphic
	{
		public enum Type { Simple, Sliced, Tiled, Filled }
		public Sprite sprite { get; set; }
		public Type type { get; set; }
		public float fillAmount { get; set; } = 1f;
		public bool preserveAspect { get; set; }
		public void SetNativeSize() { }
	}
	public partial class RawImage : MaskableGraphic { public Texture texture { get; set; } }
	public partial class Text : MaskableGraphic
	{
		public string text { get; set; } = "";
		public Font font { get; set; }
		public int fontSize { get; set; } = 14;
		public TextAnchor alignment { get; set; }
	}
	public partial class Selectable : UIBehaviour { public bool interactable { get; set; } = true; public Graphic targetGraphic { get; set; } }
	public partial class Button : Selectable
	{
		[Serializable] public partial class ButtonClickedEvent : UnityEvent { }
		ButtonClickedEvent click = new ButtonClickedEvent();
		public ButtonClickedEvent onClick { get { return click; } set { click = value; } }
		/// <summary>What a tap on an interactable button does.</summary>
		public void Press() { if (isActiveAndEnabled && interactable) click.Invoke(); }
	}
	public partial class Slider : Selectable
	{
		[Serializable] public partial class SliderEvent : UnityEvent<float> { }
		float v;
		public float minValue { get; set; }
		public float maxValue { get; set; } = 1f;
		public bool wholeNumbers { get; set; }
		public SliderEvent onValueChanged { get; set; } = new SliderEvent();
		public float value { get { return v; } set { var n = Mathf.Clamp(wholeNumbers ? Mathf.Round(value) : value, minValue, maxValue); if (n == v) return; v = n; onValueChanged.Invoke(n); } }
		public float normalizedValue { get { return Mathf.InverseLerp(minValue, maxValue, v); } set { value = Mathf.Lerp(minValue, maxValue, value); } }
	}
	public partial class CanvasScaler : UIBehaviour
	{
		public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }
		public enum ScreenMatchMode { MatchWidthOrHeight, Expand, Shrink }
		public ScaleMode uiScaleMode { get; set; }
		public ScreenMatchMode screenMatchMode { get; set; }
		public Vector2 referenceResolution { get; set; } = new Vector2(800, 600);
		public float matchWidthOrHeight { get; set; }
		public float referencePixelsPerUnit { get; set; } = 100f;
		public float scaleFactor { get; set; } = 1f;
	}
	public partial class GraphicRaycaster : BaseRaycaster
	{
		public enum BlockingObjects { None, TwoD, ThreeD, All }
		public BlockingObjects blockingObjects { get; set; }
		public bool ignoreReversedGraphics { get; set; } = true;
	}
}

namespace UnityEngine.SocialPlatforms
{
	public enum UserState { Online, OnlineAndAway, OnlineAndBusy, Offline, Playing }
	public interface IUserProfile
	{
		string userName { get; }
		string id { get; }
		bool isFriend { get; }
		UserState state { get; }
		Texture2D image { get; }
	}
	public interface ILocalUser : IUserProfile
	{
		void Authenticate(System.Action<bool> callback);
		bool authenticated { get; }
		bool underage { get; }
		IUserProfile[] friends { get; }
	}
	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
	}
	/// <summary>A local user that is never signed in (no platform service here).</summary>
	internal sealed partial class LocalUser : ILocalUser
	{
		public void Authenticate(System.Action<bool> callback) { callback?.Invoke(false); }
		public bool authenticated { get { return false; } }
		public bool underage { get { return false; } }
		public IUserProfile[] friends { get { return new IUserProfile[0]; } }
		public string userName { get { return ""; } }
		public string id { get { return "0"; } }
		public bool isFriend { get { return false; } }
		public UserState state { get { return UserState.Offline; } }
		public Texture2D image { get { return null; } }
	}
}

namespace UnityEngine
{
	public static partial class Social
	{
		static SocialPlatforms.ILocalUser local = new SocialPlatforms.LocalUser();
		public static SocialPlatforms.ISocialPlatform Active { get; set; }
		public static SocialPlatforms.ILocalUser localUser { get { return Active != null ? Active.localUser : local; } }
	}
}
