/*
 * Base model for a shop category that keeps a count of not-resolved actions and tells listeners
 * when it changes. Subclasses change the count only through the protected setter and supply the
 * static-data and disposal hooks. Listeners can use the plain event, which fires only on changes,
 * or the When… accessor, which also calls the new handler at once with the current state.
 */
using System;

namespace UI.Model.Mediators.GameShop {

    public abstract class UI_ModelShopCategory : IDisposable
    {

        //--------------------------------------
        //   Events
        //--------------------------------------

        public event Action<UI_ModelShopCategory> OnCountNotResolvedActionsChangeEvent;

        /// <summary>
        /// Lets a subscriber read the current count as soon as it subscribes instead of waiting for
        /// the next change; removal just leaves the plain event.
        /// </summary>
        public event Action<UI_ModelShopCategory> WhenCountNotResolvedActionsChangeEvent {
            add {
                OnCountNotResolvedActionsChangeEvent += value;
                // A null handler adds nothing to the event and then throws on this call.
                value(this);
            }
            remove { OnCountNotResolvedActionsChangeEvent -= value; }
        }

        //--------------------------------------
        //   Public Propertyes
        //--------------------------------------

        public ConfigUiTypes.GameShopCategoryType CategoryType { get; private set; }


        public int CountNotResolvedActions {
            get { return countNotResolvedActions; }
            protected set {
                // Equal values return early, so listeners hear only real changes: setting 3 when
                // it is already 3 raises nothing, while going from 3 to 0 raises the event once.
                if(value == countNotResolvedActions) { return; }
                countNotResolvedActions = value;

                if(OnCountNotResolvedActionsChangeEvent != null) {
                    OnCountNotResolvedActionsChangeEvent(this);
                }
            }
        }


        //--------------------------------------
        //   Public / Public override
        //--------------------------------------

        public UI_ModelShopCategory(ConfigUiTypes.GameShopCategoryType categoryType) {
            CategoryType = categoryType;
        }


        //--------------------------------------
        //   Protected / Private
        //--------------------------------------

        private int countNotResolvedActions = 0;


        //--------------------------------------
        //--------------------------------------
        //--------------------------------------
        //  INTERFACE
        //--------------------------------------
        //--------------------------------------
        //--------------------------------------

        public abstract void OnStaticDataReady();

        public abstract void Dispose();

    }

}
