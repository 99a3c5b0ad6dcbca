/*
 * Modal that shows a lot's details. OnOpen takes buy data, a lot model, operation details, a
 * prefab resource name and a details model. It shows the buy button only when a lot model is given
 * and sets the caption from the operation details. It then loads the prefab, instantiates it under
 * content and mounts the details model. OnClose destroys that instance and releases loaded assets.
 */
using System;

using UnityEngine;

using UI.Model.Lots;

using Fish2.UI.Common;
using Fish2.UI.Common.Elements;
using Fish2.UI.Common.Utils;

using Fish2.UI.Lobby.Common;
using Fish2.UI.Lobby.Common.Buttons.Currency;

namespace Fish2.UI.Lobby.Modal.LotDetails{
	public class UI_ModalLotDetails : UI_Modal {       
		[SerializeField] private UI_BuyButton buyBtn;
		[SerializeField] private UILabel caption;
		[SerializeField] private GameObject content;
        GameObject prefab;
        UI_LotDetails lotDetails;
        UI_BuyOperationData buyOperationData;

        #region lifecycle

        protected override void Awake()
        {
            base.Awake();
            // Clicking buy also closes the modal; the handler is added once in Awake and removed
            // in OnDestroy.
            EventDelegate.Add(buyBtn.Button.onClick, CloseBtnClick);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            EventDelegate.Remove(buyBtn.Button.onClick, CloseBtnClick);
        }


		protected override void OnOpen(object[] parameters, eElementOpenType openType) {
			base.OnOpen(parameters, openType);


            buyOperationData = parameters[0] as UI_BuyOperationData;
            UI_ModelLot model = parameters[1] as UI_ModelLot;
            IUI_OperationDetails operationData = parameters[2] as IUI_OperationDetails;
            string prefabName = parameters[3] as String;
            if (model != null)
            {
                buyBtn.gameObject.SetActive(true);
                buyBtn.MountModel(model, operationData, buyOperationData);
            }
            else {
                buyBtn.gameObject.SetActive(false);
            }

            // Runs whether or not a lot model was given, so parameters[2] is needed on every open.
            UI_OperationDetailsData detailsData = operationData.CreateOperationDetailsData();
            caption.text = detailsData.OperationName;
            prefab = Resources.Load(prefabName) as GameObject;
            // A new instance is created on each open and OnClose destroys it, so opens and closes
            // must alternate.
            GameObject detailsInstance = (GameObject)GameObject.Instantiate(prefab, content.transform);
            lotDetails = detailsInstance.GetComponent<UI_LotDetails>();
            lotDetails.MountModel(parameters[4]);
		}		

		protected override void OnClose(bool isSaveState) {
			base.OnClose(isSaveState);
            GameObject.DestroyImmediate(lotDetails.gameObject);
            lotDetails = null;
            prefab = null;
            // References are dropped first so the collection and the unload can free the loaded
            // prefab.
            GC.Collect();
            Resources.UnloadUnusedAssets();           
		}

        #endregion
        //! Вызывается из EventDelegate
        public void CloseBtnClick() {
			Close (false);
		}
	}
}
