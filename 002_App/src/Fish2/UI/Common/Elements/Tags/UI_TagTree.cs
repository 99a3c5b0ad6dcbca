namespace Fish2.UI.Common.Elements.Tags
{
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Opens tagged elements by tag. Containers (UI_TaggedContainer) register themselves and their
    /// elements here when their scene loads, so the screens and modals of a scene can be opened
    /// from anywhere with Open(tag, args). Screens (the elements of the ContainerScreens container)
    /// replace each other: the open one is closed and remembered, and GotoBack returns to it.
    /// Other elements (modals) open over the current screen after their containers, and GotoBack
    /// closes the last one still open first. A leading bool true in Open saves the state of the
    /// screen being left (its GetSaveData), which GotoBack replays.
    /// The component on the scene root opens the start screen, or the tag given to InitDefaultTag
    /// over it, once every element of the scene has woken.
    /// </summary>
    public class UI_TagTree : MonoBehaviour
    {
        private static readonly Dictionary<UI_Tag, UI_TaggedElement> registered = new Dictionary<UI_Tag, UI_TaggedElement>();
        private static readonly List<UI_TaggedElement> history = new List<UI_TaggedElement>();
        private static readonly List<UI_TaggedElement> openedOver = new List<UI_TaggedElement>();
        private static UI_TaggedElement currentScreen;
        private static UI_Tag defaultTag = UI_Tag.Unknown;
        private static readonly object[] noParameters = new object[0];

        [SerializeField]
        private UI_Tag startTag = UI_Tag.ScreenMain;

        private static UI_TagTree instance;

        /// <summary>
        /// Makes tag the first screen shown when the next scene with a tag tree starts (over the
        /// start screen, so GotoBack leads to it).
        /// </summary>
        public static void InitDefaultTag(UI_Tag tag)
        {
            defaultTag = tag;
        }

        /// <summary>
        /// True for the tags a tag tree opens by itself: its start screen and the InitDefaultTag one.
        /// </summary>
        public static bool IsDefaultOpenTag(UI_Tag tag)
        {
            return tag != UI_Tag.Unknown && (tag == defaultTag || (instance != null ? tag == instance.startTag : tag == UI_Tag.ScreenMain));
        }

        public static void Open(UI_Tag tag, params object[] parameters)
        {
            Open(tag, false, parameters);
        }

        public static void Open(UI_Tag tag, bool saveState, params object[] parameters)
        {
            UI_TaggedElement element = Find(tag);
            if (element == null)
            {
                Debug.LogWarningFormat("[UI_TagTree] no element registered for tag {0}", tag);
                return;
            }
            OpenElement(element, parameters ?? noParameters, saveState);
        }

        /// <summary>
        /// Closes the last element opened over the screen that is still open; with none, returns to
        /// the screen shown before the current one, replaying its saved state.
        /// </summary>
        public static void GotoBack()
        {
            for (int i = openedOver.Count - 1; i >= 0; i--)
            {
                UI_TaggedElement over = openedOver[i];
                openedOver.RemoveAt(i);
                if (over != null && over.IsOpened)
                {
                    over.Close(false);
                    return;
                }
            }
            while (history.Count > 0)
            {
                UI_TaggedElement previous = history[history.Count - 1];
                history.RemoveAt(history.Count - 1);
                if (previous == null)
                {
                    continue;
                }
                if (currentScreen != null && currentScreen != previous && currentScreen.IsOpened)
                {
                    currentScreen.Close(false);
                }
                currentScreen = previous;
                OpenParents(previous);
                previous.Open(previous.IsHaveSavedStateData ? null : noParameters, eElementOpenType.RestoreState);
                return;
            }
        }

        internal static void Add(UI_TaggedElement element)
        {
            if (element.ElementTag != UI_Tag.Unknown)
            {
                registered[element.ElementTag] = element;
            }
        }

        private static UI_TaggedElement Find(UI_Tag tag)
        {
            UI_TaggedElement element;
            if (registered.TryGetValue(tag, out element) && element == null)
            {
                // Destroyed with its scene.
                registered.Remove(tag);
                element = null;
            }
            return element;
        }

        private static bool IsScreen(UI_TaggedElement element)
        {
            return element.Parent != null && element.Parent.ElementTag == UI_Tag.ContainerScreens;
        }

        private static void OpenElement(UI_TaggedElement element, object[] parameters, bool saveState)
        {
            if (!IsScreen(element))
            {
                OpenParents(element);
                openedOver.Remove(element);
                openedOver.Add(element);
                element.Open(parameters, saveState ? eElementOpenType.SaveState : eElementOpenType.Normal);
                return;
            }
            if (element == currentScreen && element.IsOpened)
            {
                // Asked again while shown: with saveState the screen keeps its present state and
                // GotoBack comes back to it.
                if (saveState)
                {
                    history.Add(element);
                }
                element.Open(parameters, saveState ? eElementOpenType.SaveState : eElementOpenType.Normal);
                return;
            }
            // Going to a screen already in the history is going back to it: the way back past it
            // is dropped and the screen left is not remembered.
            int index = history.IndexOf(element);
            if (index >= 0)
            {
                history.RemoveRange(index, history.Count - index);
            }
            OpenParents(element);
            if (currentScreen != null && currentScreen.IsOpened)
            {
                currentScreen.Close(saveState);
                if (index < 0)
                {
                    history.Add(currentScreen);
                }
            }
            currentScreen = element;
            element.Open(parameters, eElementOpenType.OpenContainer);
        }

        private static void OpenParents(UI_TaggedElement element)
        {
            UI_TaggedElement parent = element.Parent;
            if (parent == null || parent.IsOpened)
            {
                return;
            }
            if (IsScreen(parent))
            {
                OpenElement(parent, noParameters, false);
                return;
            }
            OpenParents(parent);
            parent.Open(noParameters, eElementOpenType.Normal);
        }

        private void Awake()
        {
            instance = this;
        }

        private void Start()
        {
            if (currentScreen == null && Find(this.startTag) != null)
            {
                Open(this.startTag);
            }
            if (defaultTag != UI_Tag.Unknown && defaultTag != this.startTag)
            {
                Open(defaultTag, true);
            }
        }

        private void OnDestroy()
        {
            if (instance == this)
            {
                instance = null;
                defaultTag = UI_Tag.Unknown;
                currentScreen = null;
                history.Clear();
                openedOver.Clear();
            }
        }
    }
}
