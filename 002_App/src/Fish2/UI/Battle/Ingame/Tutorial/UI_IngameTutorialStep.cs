/*
 * Abstract base for one tutorial step, bound by its serialized type ID to a tutorial model entry
 * during Init. Activate turns on per-frame polling in Update: it calls OnActiveUpdate and then
 * IsNeedCompleted. When that returns true, Complete runs AlwaysWhenComplete, marks the model step
 * complete and raises OnStepCompletedEvent. Subclasses supply the completion test and the cleanup.
 */
using UnityEngine;
using System;
using UI.Model.Tutorial;
using ConfigTutorialTypes;

namespace Fish2.UI.Battle.Ingame.Tutorial
{
	public abstract class UI_IngameTutorialStep : MonoBehaviour
	{
		public UI_ModelTutorialStep	TutorialStepModel {get; private set;}
		[SerializeField]
		private TutorialTypeID		tutorialStepType = TutorialTypeID.TutorialFacebook;

		public event Action<UI_IngameTutorialStep> OnStepCompletedEvent;

		public bool IsActual {get; private set;}
		public bool IsActive {get; private set;}


		protected virtual void OnInit()
		{
		}
		protected virtual void OnActiveUpdate()
		{
		}

		public void Init()
		{
			TutorialStepModel = global::UI.Model.UI_Model.Tutorial.TutorialSteps.FindValue(tutorialStepType);
			OnInit();
			IsActual = GetActual();
		}

		public virtual void Activate()
		{
			IsActive = true;
		}

		public virtual bool GetActual()
		{
			return !TutorialStepModel.IsCompleted;
		}

		public abstract void AlwaysWhenComplete();
		protected abstract bool IsNeedCompleted();

		public void Complete()
		{
			// IsActive is cleared first so Update stops polling and Complete runs once per
			// activation.
			IsActive = false;
			AlwaysWhenComplete();
			TutorialStepModel.Complete();
			if(OnStepCompletedEvent != null)
			{
				OnStepCompletedEvent(this);
			}
		}

		protected virtual void Update()
		{
			if(!IsActive)
			{
				return;
			}

			OnActiveUpdate();

			if(IsNeedCompleted())
			{
				Complete();
			}
		}
	}
}
