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
	}
	[Serializable]
	public abstract partial class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
		public void Invoke(T0 arg0) { Call(arg0); }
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
		public Vector3 worldPosition, worldNormal;
	}
	public partial class PointerEventData : BaseEventData
	{
		public PointerEventData(EventSystem eventSystem) { }
		public int pointerId { get; set; }
		public Vector2 position { get; set; }
		public int clickCount { get; set; }
		public RaycastResult pointerCurrentRaycast { get; set; }
	}
	public partial class EventSystem : UIBehaviour
	{
		public int pixelDragThreshold { get; set; } = 10;
		public bool sendNavigationEvents { get; set; } = true;
	}
	public partial class BaseInputModule : UIBehaviour { }
	public partial class StandaloneInputModule : BaseInputModule
	{
		public float inputActionsPerSecond { get; set; } = 10f;
		public float repeatDelay { get; set; } = 0.5f;
	}
	public partial class BaseRaycaster : UIBehaviour { }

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

}

namespace UnityEngine.UI
{
	using UnityEngine.Events;
	using UnityEngine.EventSystems;

	public partial class VertexHelper : IDisposable
	{
		readonly List<Vector3> verts = new List<Vector3>();
		public void Clear() { verts.Clear(); }
		public void Dispose() { }
	}
	public abstract partial class Graphic : UIBehaviour
	{
		public virtual Color color { get; set; } = Color.white;
		public virtual void SetVerticesDirty() { }
		public virtual void SetMaterialDirty() { }
		protected virtual void OnPopulateMesh(VertexHelper vh) { vh.Clear(); }
	}
	public abstract partial class MaskableGraphic : Graphic { }
	public partial class Image : MaskableGraphic
	{
		public enum Type { Simple, Sliced, Tiled, Filled }
		public Type type { get; set; }
	}
	public partial class Selectable : UIBehaviour { }
	public partial class Button : Selectable
	{
		[Serializable] public partial class ButtonClickedEvent : UnityEvent { }
		ButtonClickedEvent click = new ButtonClickedEvent();
		public ButtonClickedEvent onClick { get { return click; } set { click = value; } }
	}
	public partial class Slider : Selectable
	{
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
		string id { get; }
		Texture2D image { get; }
	}
	public interface ILocalUser : IUserProfile
	{
	}
	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
	}
	/// <summary>A local user that is never signed in (no platform service here).</summary>
	internal sealed partial class LocalUser : ILocalUser
	{
		public string id { get { return "0"; } }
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
