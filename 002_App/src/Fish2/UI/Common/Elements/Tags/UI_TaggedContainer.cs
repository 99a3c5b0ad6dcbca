namespace Fish2.UI.Common.Elements.Tags
{
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Tagged element holding the tagged elements of type T below it (the screens container holds
    /// the screens, a screen its contents, the modals container the modals). Register hands the
    /// container and its elements to UI_TagTree, which opens them by tag; a container that no
    /// parent registered registers itself in Awake. Opening the container opens its untagged
    /// elements with it (tagged ones are opened by the tag tree); closing closes the open ones.
    /// </summary>
    public class UI_TaggedContainer<T> : UI_TaggedElement where T : UI_TaggedElement
    {
        private readonly List<T> elements = new List<T>();

        public IEnumerable<T> Elements
        {
            get { return this.elements; }
        }

        protected override void Awake()
        {
            base.Awake();
            if (!this.IsRegistered)
            {
                this.Register();
            }
        }

        public override void Register()
        {
            base.Register();
            UI_TagTree.Add(this);
            this.elements.Clear();
            foreach (T element in base.GetComponentsInChildren<T>(true))
            {
                if (element == this)
                {
                    continue;
                }
                this.elements.Add(element);
                element.Parent = this;
                UI_TagTree.Add(element);
                element.Register();
            }
        }

        protected override void OnOpen(object[] parameters, eElementOpenType openType)
        {
            base.OnOpen(parameters, openType);
            foreach (T element in this.elements)
            {
                if (element != null && element.ElementTag == UI_Tag.Unknown)
                {
                    element.Open(parameters, openType);
                }
            }
        }

        protected override void OnClose(bool isSaveState)
        {
            foreach (T element in this.elements)
            {
                if (element != null && element.IsOpened)
                {
                    element.Close(isSaveState);
                }
            }
            base.OnClose(isSaveState);
        }
    }
}
