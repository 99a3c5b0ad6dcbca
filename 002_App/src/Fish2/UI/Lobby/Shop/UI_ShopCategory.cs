/*
 * Base for one shop tab, driven by its toggle. Turning the toggle on runs OnOpen, which takes the
 * default spawn pool. Turning it off plays a click sound if the tab was on before, hides the
 * current ribon and clears the pools. Separately, while the owning element is open, the category
 * model from the mediators is watched and its unresolved-action count is shown on the alert.
 * Despawning clears the pools and drops that model subscription.
 */
using ConfigUiTypes;
using Fish2.UI.Common.Elements;
using Fish2.UI.Common.Elements.Tags;
using Fish2.UI.Lobby.Common;
using Fish2.UI.Lobby.Shop.Ribons;
using PathologicalGames;
using UI.Model;
using UI.Model.Mediators.GameShop;
using UnityEngine;
using AudioToolkitHelpers;

namespace Fish2.UI.Lobby.Shop
{
    public class UI_ShopCategory : UI_ElementDepended
    {
        [SerializeField]
        private GameShopCategoryType shopCategory;

        [SerializeField]
        protected UIScrollView scrollView;

        [SerializeField]
        protected UIWidgetFormator formator;
		
        [SerializeField]
        protected UI_Alert alert;

        [SerializeField]
        private UIToggle toggle;

        [SerializeField]
        private UI_ShopRibonManager ribonManager;

        [SerializeField]
        private float cellWidth = 100f;

        protected SpawnPool spawnPool;

        public GameShopCategoryType ShopCategory
        {
            get { return this.shopCategory; }
        }

        public UIToggle Toggle
        {
            get { return this.toggle; }
        }

        protected UI_ShopRibonManager RibonManager
        {
            get { return this.ribonManager; }
        }

        /// <summary>
        /// Set only between the owning element's Open and Closed states; null otherwise.
        /// </summary>
        protected UI_ModelShopCategoryAbstract CategoryModel { get; private set; }

        /// <summary>
        /// Toggle value from the previous change, so the click sound plays only when a tab goes
        /// from on to off, not when it starts off.
        /// </summary>
        private bool wasToggleValue;

        protected override void Validate()
        {
            base.Validate();
        }

        protected override void InitialPrepare()
        {
            base.InitialPrepare();

            EventDelegate.Add(this.toggle.onChange, this.OnToggleStateChange);
        }

        protected override void ClearBeforeDestroy()
        {
            base.ClearBeforeDestroy();

            EventDelegate.Remove(this.toggle.onChange, this.OnToggleStateChange);
        }

        protected override void ClearBeforeDespawn()
        {
            base.ClearBeforeDespawn();
            ClearPools();
            // Despawn also drops the unresolved-actions subscription, even when no Closed state
            // came first.
            OnScreenClosed();
        }

        protected virtual void ClearPools()
        {
        }

        public virtual void SelectLot(string lotId)
        {
        }

        private void OnScreenOpened()
        {
            this.CategoryModel = UI_Model.Mediators.GetShopCategory(this.shopCategory);
            this.CategoryModel.CountNotResolvedActions.WhenChanged += this.OnUnresolvedActionsCountChange;
        }

        private void OnScreenClosed()
        {
            if (this.CategoryModel != null)
            {
                this.CategoryModel.CountNotResolvedActions.WhenChanged -= this.OnUnresolvedActionsCountChange;
                this.CategoryModel = null;
            }
        }

        protected virtual void OnOpen()
        {
            // The pool is looked up by name on every open. Overrides such as the exchange tab call
            // this first.
            this.spawnPool = PoolManager.Pools["UI DefaultPool"];
        }

        protected virtual void OnClose()
        {
            ribonManager.HideCurrentRibon();
            ClearPools();
        }

        protected override void OnStateChange(UI_Element.eState state)
        {
            base.OnStateChange(state);

            // Only the Open and Closed states change the model subscription; every other state
            // leaves it as it is.
            if (state == UI_Element.eState.Open)
                this.OnScreenOpened();
            else
            if (state == UI_Element.eState.Closed)
                this.OnScreenClosed();
        }

        private void OnToggleStateChange()
        {
            if (this.toggle.value)
            {
                this.OnOpen();
            }
            else
            {
                if (this.wasToggleValue) AudioControllerHandler.BtnClickProcessor.Play("c_btn_click");
                this.OnClose();
            }

            this.wasToggleValue = this.toggle.value;
        }

        /// <summary>
        /// The alert is optional. When it is set, it receives the category's
        /// CountNotResolvedActions object rather than the int argument.
        /// </summary>
        private void OnUnresolvedActionsCountChange(int value, UI_ModelShopCategoryAbstract category)
        {
            if (this.alert != null)
            {
                this.alert.SetProblems(category.CountNotResolvedActions);
            }
        }

        protected void UpdateFormator()
        {
            this.formator.Reposition();
        }
    }
}
