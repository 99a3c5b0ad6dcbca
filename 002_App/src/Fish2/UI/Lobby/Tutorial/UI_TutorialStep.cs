/*
 * The base popup widget for a tutorial step. On init it is bound to the model step found by
 * tutorialType. Activate registers the step with the UI_Tutorial singleton, adds an attention
 * tween to each dependent widget and subscribes to completion. Deactivate, which runs when the
 * element closes or the model completes, undoes all three. IsActive reports whether the model is
 * still uncompleted, and subclasses add their own conditions.
 */
using System.Collections.Generic;
using Fish2.UI.Lobby.Common.PopUps;
using Fish2.UI.Common.TweenHelpers;
using UI.Model;
using UI.Model.Tutorial;
using UnityEngine;

namespace Fish2.UI.Lobby.Tutorial {
	public class UI_TutorialStep : UI_PopUpWidget {
		/// <summary>
		/// The key used to look up the model step in UI_Model.Tutorial.TutorialSteps. It falls back
		/// to TutorialFacebook unless set in the inspector.
		/// </summary>
		[SerializeField]
		private ConfigTutorialTypes.TutorialTypeID tutorialType = ConfigTutorialTypes.TutorialTypeID.TutorialFacebook;

		#region Inspector variables
		[SerializeField]
		private List<UIWidget> dependentWidgets = default( List<UIWidget> );
		[SerializeField]
		private eBubblePos     bubblePos        = default( eBubblePos );
		#endregion


		public eBubblePos                        BubblePos    { get { return bubblePos; } }
		public UI_ModelTutorialStep CurrentModel { get; private set; }

		protected override void Validate() {
			base.Validate();
		}

		protected override void ClearBeforeDestroy() {
			base.ClearBeforeDestroy();
			// CurrentModel is still null if the widget is destroyed before OnInited runs.
			if( CurrentModel != null ) {
				CurrentModel.OnStepCompletedChangeEvent -= OnModelCompleteStep;
			}
		}

		public override void OnElementClosed() {
			base.OnElementClosed();
			Deactivate();
		}

		public override bool IsActive() {
			return !CurrentModel.IsCompleted;
		}

		public override void Activate() {
			base.Activate();
			UI_Tutorial.Instance.ActivateStep( this );
			dependentWidgets.ForEach( x => {
				// Adds an attention tween component to each dependent widget. Deactivate destroys
				// it again.
				x.gameObject.AddComponent<UI_Tween_Attention>();
			 } );
			CurrentModel.OnStepCompletedChangeEvent += OnModelCompleteStep;
		}

		private void Deactivate() {
			CurrentModel.OnStepCompletedChangeEvent -= OnModelCompleteStep;
			UI_Tutorial.Instance.DeactivateStep( this );
			foreach( UIWidget widget in dependentWidgets ) {
				UI_Tween_Attention attention = widget.gameObject.GetComponent<UI_Tween_Attention>();
				if( attention != null ) {
					Object.Destroy( attention );
				}
			}
		}


		protected override void OnInited() {
			base.OnInited();
			CurrentModel = UI_Model.Tutorial.TutorialSteps.FindValue( tutorialType );
		}

		private void OnModelCompleteStep( UI_ModelTutorialStep model ) {
			// Unsubscribes on the first notification. Deactivate unsubscribes again, which is
			// harmless for a C# event.
			CurrentModel.OnStepCompletedChangeEvent -= OnModelCompleteStep;
			if( CurrentModel.IsCompleted ) {
				Deactivate();
			}
 		}
	}
}
