/*
 * Manages a single shared container for lobby modals, and fades a background widget behind them.
 * Opening the container fades the background alpha to 1 over one second and sets the listed rects
 * to alpha 0; closing fades it back to 0 and restores the rects. Only one shading tween is alive
 * at a time, because each fade destroys the previous one first. The background collider is enabled
 * when the fade-in begins and disabled when the fade-out begins. Subscribers to the closed event
 * are told only once a fade-out has run to completion.
 */
using Fish2.UI.Common;
using Fish2.UI.Common.Elements;
using Fish2.UI.Common.Elements.Tags;
using System;
using UnityEngine;

namespace Fish2.UI.Lobby.Modal
{
    /// <summary>
    /// Instance points at the most recently awakened container, so only one is expected per scene.
    /// </summary>
    public class UI_Modals : UI_TaggedContainer<UI_Modal>
    {
        [SerializeField] private UIWidget background;
        [SerializeField] private Collider backgroundCollider;
        [SerializeField] private UIRect[] rectsToHide;

        /// <summary>
        /// The one live shading tween, or null once it has been destroyed.
        /// </summary>
        private AbstractGoTween tween;
        /// <summary>
        /// Once true, TweenShading only destroys the old tween and never builds a new one.
        /// </summary>
        private bool isApplicationQuiting;

        ///////////////////////////////////////////////
        //
        //  PROPERTIES
        //
        ///////////////////////////////////////////////

        public static UI_Modals Instance { get; private set; }

        ///////////////////////////////////////////////
        //
        //  EVENTS
        //
        ///////////////////////////////////////////////

        public event Action OnAllModalsClosedEvent;

        ///////////////////////////////////////////////
        //
        //  BASE METHODS
        //
        ///////////////////////////////////////////////

        protected override void Awake()
        {
            // Assigned before base.Awake so Instance is already set while the base setup runs.
            Instance = this;

            base.Awake();

            // The collider starts off; only the fade-in's begin handler turns it on.
            backgroundCollider.enabled = false;
        }

        protected override void OnDestroy()
        {
            // Set before base teardown, so any fade requested during it creates no tween;
            // DestroyTween then removes any tween still alive.
            isApplicationQuiting = true;

            base.OnDestroy();

            DestroyTween();
        }

        protected override void OnOpen(object[] parameters, eElementOpenType openType)
        {
            // Fade in: the collider is enabled when the tween begins, and there is no completion
            // handler.
            TweenShading(1, EnableShadingCollider, null);

            if (rectsToHide != null)
            {
                for (int i = 0; i < rectsToHide.Length; i++)
                {
                    // These rects are hidden by alpha rather than deactivated, and OnClose sets
                    // them back to 1.
                    rectsToHide[i].alpha = 0;
                }
            }
        }

        protected override void OnClose(bool isSaveState)
        {
            // Fade out: if another fade replaces this one before it finishes, DestroyTween
            // detaches OnCloseCompleted and the closed event is not raised.
            TweenShading(0, DisableShadingCollider, OnCloseCompleted);

            if (rectsToHide != null)
            {
                for (int i = 0; i < rectsToHide.Length; i++)
                {
                    rectsToHide[i].alpha = 1;
                }
            }
        }

        ///////////////////////////////////////////////
        //
        //  METHODS
        //
        ///////////////////////////////////////////////

        private void DestroyTween()
        {
            if (tween != null)
            {
                // Both handlers are detached as well, so the old tween no longer holds this
                // object's callbacks.
                tween.destroy();
                tween.setOnCompleteHandler(null);
                tween.setOnBeginHandler(null);
                tween = null;
            }
        }

        /// <summary>
        /// Closes each opened modal in Elements, passing false; modals already closed are skipped.
        /// </summary>
        public void CloseAllModals()
        {
            foreach (UI_Modal modal in Elements)
            {
                if (modal.IsOpened)
                {
                    modal.Close(false);
                }
            }
        }

        /// <summary>
        /// sourceAlpha is the value the background alpha moves to, from whatever alpha it has now.
        /// </summary>
        private void TweenShading(float sourceAlpha, Action<AbstractGoTween> begin, Action<AbstractGoTween> complete)
        {
            DestroyTween();

            if (isApplicationQuiting == false)
            {
                tween = Go.to(background,
                              1.0f,
                              new GoTweenConfig()
                                .floatProp("alpha", sourceAlpha)
                                .setEaseType(GoEaseType.SineOut));
                tween.setOnBeginHandler(begin);
                tween.setOnCompleteHandler(complete);
                // Go drops the tween itself when it finishes, but the field keeps the reference
                // until the next DestroyTween.
                tween.autoRemoveOnComplete = true;
            }
        }

        private void DisableShadingCollider(AbstractGoTween tween)
        {
            backgroundCollider.enabled = false;
        }

        private void EnableShadingCollider(AbstractGoTween tween)
        {
            backgroundCollider.enabled = true;
        }

        /// <summary>
        /// Reached only when a fade-out to alpha 0 runs to its end.
        /// </summary>
        private void OnCloseCompleted(AbstractGoTween tween)
        {
            if (OnAllModalsClosedEvent != null)
            {
                OnAllModalsClosedEvent();
            }
        }
    }
}
