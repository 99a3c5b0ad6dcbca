/*
 * Message box with one button. OnOpen localizes the title, message and button text from the keys
 * in parameters[0..2] and stores the callback from parameters[3]. OK reports true and the close
 * handler reports false; each then closes the box.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using Fish2.UI.Common;
using Fish2.UI.Common.Elements;
using Fish2.UI.Common.Elements.Tags;

namespace Fish2.UI.Lobby.Modal.MessageBoxes {
	public class UI_ModalMessageBoxOK : UI_Modal {		
		[SerializeField] private UIButton okBtn;
		[SerializeField] private UILabel okLabel;		

		[SerializeField] private UILabel title;
		[SerializeField] private UILabel description;

		/// <summary>
		/// Set on each open and cleared in OnClose.
		/// </summary>
		Action<bool> OnResultCallback;

		#region lifecycle

		protected override void Awake()
		{
			base.Awake();            
			// Added once per instance here and removed in OnDestroy through ClearSubscribes.
			EventDelegate.Add(okBtn.onClick, HandleYesButtonClick);
		}
		
        protected override void OnDestroy()
		{
			base.OnDestroy();           		
			ClearSubscribes();
		}

        #endregion

        #region events
        //! Вызывается из EventDelegate
        public void HandleCloseClick()
		{
			// The callback runs before Close because OnClose clears it.
			OnResultCallback(false);
			Close(false);
		}
		//! Вызывается из EventDelegate
        public void HandleYesButtonClick()
		{
			OnResultCallback(true);
			Close(false);
		}

		#endregion

		#region internal logic
				
		protected override void OnOpen(object[] parameters, eElementOpenType openType) {
			base.OnOpen(parameters, openType);
            
            string titleTxt = parameters[0] as String;
            string msgTxt = parameters[1] as String;
            string okButtonText = parameters[2] as String;            

            // All three texts pass through Language.Get, unlike the yes/no box, which shows its
            // texts as given.
            title.text = Language.Get(titleTxt);
            description.text = Language.Get(msgTxt);                        
            okLabel.text = Language.Get(okButtonText);
            OnResultCallback = parameters[3] as Action<bool>;
        }
        
        protected override void OnClose(bool isSaveState) {
			base.OnClose(isSaveState);
            OnResultCallback = null;
        }        

		private void ClearSubscribes()
		{
			EventDelegate.Remove(okBtn.onClick,HandleYesButtonClick);			
		}

		#endregion
				
	}
	
}
