/*
 * Gives a UI element a tag, a lazily found tag tree, an optional parent and saved state for
 * reopening. Closing with isSaveState stores whatever GetSaveData returns, and the next Open that
 * passes null parameters replays that data in their place. Closing also plays a back-button sound
 * unless the element is being destroyed or carries a container or default-open tag. Destroying an
 * open element closes it without saving state.
 */
namespace Fish2.UI.Common.Elements.Tags
{
    using System;
    using UnityEngine;

    public class UI_TaggedElement : UI_Element
    {
        [SerializeField]
        private UI_TagTree tagTree;
        [SerializeField]
        private UI_Tag elementTag;
        /// <summary>
        /// Set by the Register override. Derived types read it through IsRegistered.
        /// </summary>
        private bool registered;
        /// <summary>
        /// Filled by SaveState and consumed by the next Open. At most one saved set is held, and a
        /// newer save replaces it.
        /// </summary>
        private object[] savedStateData;
        /// <summary>
        /// Set at the start of OnDestroy so that the Close it triggers skips the back-button sound.
        /// </summary>
        private bool isDestroying;

        public UI_Tag ElementTag =>
            this.elementTag;

        public UI_TaggedElement Parent { get; set; }

        /// <summary>
        /// NGUITools.FindInParents runs only while the cached field is null, so its result is
        /// reused after the first lookup.
        /// </summary>
        protected UI_TagTree TagTree
        {
            get
            {
                if (this.tagTree == null)
                {
                    this.tagTree = NGUITools.FindInParents<UI_TagTree>(base.gameObject);
                }
                return this.tagTree;
            }
        }

        protected bool IsRegistered =>
            this.registered;

        public bool IsHaveSavedStateData =>
            (this.savedStateData != null);

        protected override void Awake()
        {
            base.Awake();
        }

        public virtual void Register()
        {
            this.registered = true;
        }

        /// <summary>
        /// Explicit parameters win and drop any saved state. For example, after a saved close,
        /// Open(null, t) reopens with the saved array, while Open(new object[]{x}, t) opens with x
        /// and discards the save. The saved data is cleared once it is used.
        /// </summary>
        public override bool Open(object[] parameters, eElementOpenType openType)
        {
            if (parameters != null)
            {
                this.savedStateData = null;
            }
            if (this.savedStateData != null)
            {
                parameters = this.savedStateData;
                this.savedStateData = null;
            }
            return base.Open(parameters, openType);
        }

        protected override void OnOpen(object[] parameters, eElementOpenType openType)
        {
            base.OnOpen(parameters, openType);
        }

        protected override void OnClose(bool isSaveState)
        {
            // State is saved before base.OnClose deactivates the GameObject.
            if (isSaveState)
            {
                this.SaveState();
            }
            base.OnClose(isSaveState);
            if ((!this.isDestroying && (this.elementTag != UI_Tag.ContainerScreens)) && !UI_TagTree.IsDefaultOpenTag(this.elementTag))
            {
                AudioToolkitHelpers.AudioControllerHandler.BtnClickProcessor.Play("c_btn_back");
            }
        }

        /// <summary>
        /// The base returns null, so SaveState clears any earlier save unless a subclass overrides
        /// this.
        /// </summary>
        public virtual object[] GetSaveData() =>
            null;

        protected void SaveState()
        {
            this.savedStateData = this.GetSaveData();
        }

        /// <summary>
        /// Recursively applies action to source and then to each ancestor through Parent. It
        /// returns the topmost element reached, or null when source is null. For a chain C→B→A it
        /// visits C, B and A in that order and returns A.
        /// </summary>
        protected static UI_TaggedElement TraverseParents(Action<UI_TaggedElement> action, UI_TaggedElement source)
        {
            if (source == null)
            {
                return null;
            }
            if (action != null)
            {
                action(source);
            }
            if (source.Parent != null)
            {
                return TraverseParents(action, source.Parent);
            }
            return source;
        }

        protected override void OnDestroy()
        {
            this.isDestroying = true;
            base.OnDestroy();
            if (base.State == UI_Element.eState.Open)
            {
                // Passing false closes without storing state. isDestroying is already set, so no
                // sound plays.
                this.Close(false);
            }
            this.tagTree = null;
            base.CancelInvoke();
        }
    }
}
