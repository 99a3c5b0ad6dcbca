/*
 * Message box with yes and no buttons and a three-way result: yes reports true, no reports false
 * and the close handler reports null. OnOpen takes the title, text, yes label, no label and
 * callback from parameters[0..4]. OnClose drops the callback.
 */
using System;

using UnityEngine;

using Fish2.UI.Common;
using Fish2.UI.Common.Elements;

namespace Fish2.UI.Lobby.Modal.MessageBoxes {
	public class UI_ModalMessageBoxYesNo : UI_Modal {		
		[SerializeField] private UIButton okBtn;
		[SerializeField] private UILabel okLabel;		
		[SerializeField] private UIButton noBtn;
		[SerializeField] private UILabel noLabel;

		[SerializeField] private UILabel title;
		[SerializeField] private UILabel description;

		/// <summary>
		/// Nullable so that a dismissal can be told apart from an answer.
		/// </summary>
		Action<bool?> OnResultCallback;

		#region lifecycle

		protected override void Awake()
		{
			base.Awake();
			EventDelegate.Add(okBtn.onClick, HandleYesButtonClick);
			// Both buttons are hooked once per instance and unhooked in OnDestroy.
			EventDelegate.Add(noBtn.onClick, HandleNoButtonClick);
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
			// Each handler invokes the callback before Close, since OnClose sets it to null.
			OnResultCallback(null);
			Close(false);
		}
		//! Вызывается из EventDelegate
        public void HandleYesButtonClick()
		{
            OnResultCallback(true);
			Close(false);
		}
		//! Вызывается из EventDelegate
        public void HandleNoButtonClick()
		{
            OnResultCallback(false);
			Close(false);
		}

		#endregion
		#region internal logic
        
        protected override void OnOpen(object[] parameters, eElementOpenType openType) {
			base.OnOpen(parameters, openType);
            
            String tempTitle = parameters[0] as String;
            String tempLongText = parameters[1] as String;
            String okString  = parameters[2] as String;
            String noString = parameters[3] as String;

            // Texts are shown as given, with no Language.Get call, so callers pass final text.
            title.text = tempTitle;
            description.text = tempLongText;                        
            okLabel.text = okString;
            noLabel.text = noString;

            OnResultCallback = parameters[4] as Action<bool?>;
        }
        
        protected override void OnClose(bool isSaveState) {
			base.OnClose(isSaveState);
            OnResultCallback = null;
        }        

		private void ClearSubscribes()
		{
			EventDelegate.Remove(okBtn.onClick,HandleYesButtonClick);			
			EventDelegate.Remove(noBtn.onClick,HandleNoButtonClick);			
		}

		#endregion
						
	}
}
