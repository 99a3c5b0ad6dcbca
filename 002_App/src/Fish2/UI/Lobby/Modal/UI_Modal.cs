using System.Linq;
using Fish2.UI.Common.Elements.Tags;

namespace Fish2.UI.Lobby.Modal
{
    /// <summary>
    /// Window of the modals container (UI_Modals), opened by tag over the current screen. Closing
    /// the last open modal closes the container, which fades its shading out.
    /// </summary>
    public class UI_Modal : UI_TaggedElement
    {
        /// <summary>
        /// Modals start hidden until they are opened.
        /// </summary>
        public override void Register()
        {
            base.Register();
            gameObject.SetActive(false);
        }

        /// <summary>
        /// The close button's handler (bound from the scene); subclasses add what a dismissal means.
        /// </summary>
        public virtual void HandleCloseClick()
        {
            Close(false);
        }

        protected override void OnClose(bool isSaveState)
        {
            base.OnClose(isSaveState);

            UI_Modals modals = Parent as UI_Modals;
            if (modals != null && modals.IsOpened && !modals.Elements.Any(x => x != null && x.IsOpened))
            {
                modals.Close(false);
            }
        }
    }
}
