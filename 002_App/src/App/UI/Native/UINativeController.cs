/*
 * Keeps one screen per concrete type, loading missing screens from Resources on demand and
 * registering screens handed over by scene containers. Configurate must run first, because it
 * creates the registry, a root kept across scene loads and an EventSystem under that root. Screens
 * that report IsDontDestroy move under a lazily built canvas inside that root, while the rest stay
 * in their scene.
 */
namespace App.UI.Native
{
    using Facebook.Unity;
    using UnityEngine;
    using UnityEngine.EventSystems;
    using UnityEngine.UI;
    using System.Collections.Generic;
    using System;

    public class UINativeController : IUIController
    {
        private Dictionary<Type, UInterface> items;
        private Transform containerDontDestroyOnLoad, containerRuntime;

        public UIContainer Add 
        { 
            set {
                if (value.Items != null)
                    foreach (var item in value.Items)
                        ItemAdd(item, item.GetComponent<RectTransform>());
            }
        }

        public void Clear() 
        {
            var itemsTemp = new Dictionary<Type, UInterface>(10);
            // Entries whose MonoBehaviour is still alive are kept. Destroyed Unity objects compare
            // equal to null here, so they, like non-MonoBehaviour entries, have Clear called and
            // are dropped.
            foreach(KeyValuePair<Type,UInterface> entry in items)
                if (entry.Value as MonoBehaviour != null)
                    itemsTemp.Add(entry.Key, entry.Value);
                else entry.Value.Clear();
            items.Clear();
            items = itemsTemp;
        }

        private void ItemAdd(UInterface value, RectTransform rect)
        {
            var type = value.GetType();
            // On a duplicate type, the older live object is destroyed with an error log and the
            // new screen takes the key.
            if (items.ContainsKey(type))
            {
                var uinterface = items[type];
                if (uinterface as MonoBehaviour != null)
                {
                    Debug.LogError("[UINativeController] Destroy duplicate ui element by type " + type);
                    GameObject.Destroy((uinterface as MonoBehaviour).gameObject);
                }
                items.Remove(type);
            }
            value.Init();
            items[type] = value;
            // Persistent screens move under the runtime canvas. The local position, scale, size,
            // anchors and pivot are then copied from rect, which for a prefab-loaded screen is the
            // prefab's own transform.
            if (value.IsDontDestroy) {
                var item  = (value as MonoBehaviour).GetComponent<RectTransform>();
                item.transform.SetParent(ContainerRuntime);
                item.SetAsLastSibling();
                item.localPosition = Vector3.zero;
                item.localScale = Vector3.one;
                item.sizeDelta = rect.sizeDelta;
                item.anchorMax = rect.anchorMax;
                item.anchorMin = rect.anchorMin;
                item.anchoredPosition = rect.anchoredPosition;
                item.pivot = rect.pivot;
            }
        }

       
        public void Configurate()
        {
            // Allocates the registry here, so Add, Clear, Get, Show and Close fail if they are
            // called before Configurate.
            items = new Dictionary<Type, UInterface>(20);
            containerDontDestroyOnLoad  = new GameObject("UINativeContainer").transform;
            GameObject.DontDestroyOnLoad(containerDontDestroyOnLoad);

            var es = new GameObject("EventSystem").AddComponent<EventSystem>();
            es.sendNavigationEvents = false;
            int pixelDragThreshold = es.pixelDragThreshold;
			// Scales the drag threshold by screen density relative to 160 dpi, never going below
			// the current value. Example: 10 at 320 dpi gives 20, while 10 at 120 dpi gives 7.5,
			// truncated to 7, so 10 is kept.
			es.pixelDragThreshold =
				Mathf.Max(
					pixelDragThreshold,
					(int)((float)pixelDragThreshold * Screen.dpi / 160f));
            var sim = es.gameObject.AddComponent<StandaloneInputModule>();
            sim.inputActionsPerSecond = 15f;
            sim.repeatDelay = 0.33f;
            es.transform.SetParent(containerDontDestroyOnLoad);
        }

        public T Get<T>() where T : UInterface { return GetInternal<T>(); }

        public T Show<T>(params object[] param) where T : UInterface { 
            var uinterface = GetInternal<T>();
            uinterface.Show(param);
            if (uinterface is MonoBehaviour)
                (uinterface as MonoBehaviour).gameObject.SetActive(true);    
            return uinterface;
        }

        public T Close<T> (params object[] param) where T : UInterface { 
            var uinterface = GetInternal<T>();
            // Deactivates before calling the screen's Close. A Close that reshows the same screen,
            // as UIPopUp does with its queue, therefore ends with the screen active.
            if (uinterface is MonoBehaviour)
                (uinterface as MonoBehaviour).gameObject.SetActive(false);    
            uinterface.Close (param);
            return uinterface;
        }

        private Transform ContainerRuntime
        {
            get
            {
                // Built only on first use and placed under the persistent root, so it survives
                // scene loads along with the screens placed in it.
                if (containerRuntime == null)
                {
                    var go = new GameObject();  
                    go.name = "Canvas";  
                    go.layer = LayerMask.NameToLayer("Shading");
                    var canvas = go.AddComponent<Canvas>();  
                    canvas.renderMode = RenderMode.ScreenSpaceCamera;  
                    canvas.sortingOrder = 100;  

                    var canvasScaler = go.AddComponent<CanvasScaler>();  
                    canvasScaler.uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;  
                    canvasScaler.referenceResolution = new Vector2(1024,768);  
                    canvasScaler.screenMatchMode = CanvasScaler.ScreenMatchMode.MatchWidthOrHeight;  
                    canvasScaler.matchWidthOrHeight  = 0f;  
                    canvasScaler.referencePixelsPerUnit = 100f;  
                    
                    var graphicRaycaster = go.AddComponent<GraphicRaycaster>();  
                    graphicRaycaster.ignoreReversedGraphics = true;
                    graphicRaycaster.blockingObjects = GraphicRaycaster.BlockingObjects.None;

                    containerRuntime = go.transform;
                    containerRuntime.SetParent(containerDontDestroyOnLoad);

                    var cameraGO = new GameObject();  
                    cameraGO.name = "Camera - Native Shading";  
                    cameraGO.transform.SetParent(containerDontDestroyOnLoad);
                    var camera = cameraGO.AddComponent<Camera>();
                    // The camera sees only the Shading layer the canvas uses. It clears depth
                    // only, so it draws over earlier cameras, and its depth of 100 makes it render
                    // after cameras of lower depth.
                    camera.cullingMask = 1 << LayerMask.NameToLayer("Shading");
                    camera.clearFlags = CameraClearFlags.Depth;  
                    camera.orthographic = true;  
                    camera.allowHDR     = false;  
                    camera.depth        = 100f;
                    camera.transform.position = Vector3.back * 100;

                    canvas.worldCamera = camera;
                }
                return containerRuntime;
            }   
        }

        private T GetInternal<T>() where T : UInterface
        {
            // An entry counts only if it is a live MonoBehaviour, so destroyed screens and plain
            // entries such as UIDefault fall through to loading.
            T t = (items.ContainsKey(typeof(T)) && items[typeof(T)] as MonoBehaviour != null) ?
                (T)items[typeof(T)] : default(T);
            if (t == null){
                // The resource path comes from the type name: UIPopUp loads App/UI/Native/UIPopUp.
                var path = "App/UI/Native/" + typeof(T).Name;
                
                var prefab = Resources.Load<GameObject>(path);
                if (prefab != null)
                {
                    var go = GameObject.Instantiate(prefab) as GameObject;
                    go.gameObject.SetActive(false);
                    var uinterface = go.GetComponent(typeof(UInterface)) as UInterface;
                    if (uinterface != null)
                    {
                        ItemAdd(uinterface, prefab.transform as RectTransform);
                        return (T)uinterface;
                    }   
                    else
                    {
                        // A prefab without a UInterface component is discarded, and the default
                        // value is returned.
                        GameObject.Destroy(go.gameObject);
                        prefab = null;
                    }
                }
            }
            return t;
        }
    }
}
