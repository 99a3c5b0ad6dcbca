/*
 * Tutorial step that teaches joystick movement. It counts as actual only while the model step is
 * incomplete and the player has at most one battle. Activate attaches a hand marker to the stick
 * and loops a demo of the stick moving. While the player drags the joystick, the demo pauses and
 * the hand hides. The step completes once the configured start extra stops reporting IsStart.
 * AlwaysWhenComplete restores the hand, unhooks the joystick and plays a paused tween that fades
 * in the chart panel and control widgets, which Awake hid.
 */
using UnityEngine;
using System.Collections.Generic;
 

namespace Fish2.UI.Battle.Ingame.Tutorial
{
	public class UI_IngameTutorial_ControlStep : UI_IngameTutorialStep
	{
		[SerializeField]
		private string			startExtraName	= null;
		[SerializeField]
		private UIPanel			chartPanel		= null;
		[SerializeField]
		private List<UIWidget>	controlWidgets	= null;
		[SerializeField]
		private GameObject		handObj			= null;
		[SerializeField]
		private Fish2.UI.Arena.Joystick.UI_JoystickV0 joystick = null;

		private App.Game.Arena.Model.ExtraState 		startExtra;
		private Transform	prevHandParent;
		private AbstractGoTweenCollection	appearPanelsTween;
		private AbstractGoTweenCollection	moveJoystickTween;
		
		protected virtual void Awake()
		{
			((UnityEngine.Component)chartPanel).GetComponent<UIPanel>().alpha = 0.0f;
			controlWidgets.ForEach(x => ((UnityEngine.Component)x).GetComponent<UIWidget>().alpha = 0.0f);
		}

		protected virtual void OnDestroy()
		{
			Clear();
			if(appearPanelsTween != null)
			{
				appearPanelsTween.destroy();
				appearPanelsTween = null;
			}
		}

		private void Clear()
		{
			if(moveJoystickTween != null)
			{
				moveJoystickTween.destroy();
				moveJoystickTween = null;
			}
			if(joystick != null)
			{
				joystick.OnBeginDragEvent -= OnJoystickStartDrag;	
				joystick.OnEndDragEvent	-= OnJoystickEndDrag;
			}
		}

		public override bool GetActual ()
		{
			if (!base.GetActual())
			{
				return false;
			}
			
			// For example, BattlesCount 0 or 1 keeps the step actual, 2 or more skips it; missing
			// StaticData also counts as actual.
			if (global::UI.Model.UI_Model.Account.Stats.StaticData != null && global::UI.Model.UI_Model.Account.Stats.StaticData.BattlesCount > 1) 
			{
				return false;
			}

			return true;
		}

		protected override void OnInit()
		{
			base.OnInit();

			// startExtraName is looked up in the configurator's name-to-ID map to find the extra
			// whose IsStart gates completion.
			startExtra = global::UI.Model.UI_Model.Battle.GetExtraState(ScriptableSingleton<App.Game.GameConfigurator>.Instance.ExtrasIdByName[startExtraName]);
			GoTweenFlow flow = new GoTweenFlow();
			foreach(UIWidget widget in controlWidgets)
			{
				// Each widget and the chart panel fade to alpha 1 over 2 s, all starting together.
				flow.insert(0.0f, new GoTween(widget, 2.0f, new GoTweenConfig().floatProp("alpha", 1.0f).setEaseType(GoEaseType.BackOut)));
			}
			flow.insert(0.0f, new GoTween(chartPanel, 2.0f, new GoTweenConfig().floatProp("alpha", 1.0f).setEaseType(GoEaseType.BackOut)));
			appearPanelsTween = new GoTweenChain().append(flow);
			appearPanelsTween.autoRemoveOnComplete = true;
			// The tween is built now but held paused until AlwaysWhenComplete restarts it.
			appearPanelsTween.pause();
		}
		public override void Activate ()
		{
			base.Activate ();
			handObj.SetActive(true);
			// The original parent is saved so AlwaysWhenComplete can put the hand back.
			prevHandParent = handObj.transform.parent;
			// Parenting the hand to the stick at local zero makes it ride along with the demo
			// motion.
			handObj.transform.parent = joystick.Stick;
			handObj.transform.localPosition = UnityEngine.Vector3.zero;
			joystick.gameObject.SetActive(true);

			// Iterations of -1 loop forever. Each 8 s cycle is eight 1 s linear moves: left by
			// Radius, centre, right, centre, up, centre, down, centre. With Radius 50 the stick
			// visits x = -50, 0, 50, 0, then y = 50, 0, -50, 0.
			moveJoystickTween = new GoTweenChain(new GoTweenCollectionConfig().setIterations(-1, GoLoopType.RestartFromBeginning))
			.append(new GoTween(joystick.Stick, 1.0f, new GoTweenConfig().localPosition(new Vector3(-joystick.Radius, 0, 0), false).setEaseType(GoEaseType.Linear)))
				.append(new GoTween(joystick.Stick, 1.0f, new GoTweenConfig().localPosition(Vector3.zero, false).setEaseType(GoEaseType.Linear)))
				.append(new GoTween(joystick.Stick, 1.0f, new GoTweenConfig().localPosition(new Vector3(joystick.Radius, 0, 0), false).setEaseType(GoEaseType.Linear)))
				.append(new GoTween(joystick.Stick, 1.0f, new GoTweenConfig().localPosition(Vector3.zero, false).setEaseType(GoEaseType.Linear)))
				.append(new GoTween(joystick.Stick, 1.0f, new GoTweenConfig().localPosition(new Vector3(0, joystick.Radius, 0), false).setEaseType(GoEaseType.Linear)))
				.append(new GoTween(joystick.Stick, 1.0f, new GoTweenConfig().localPosition(Vector3.zero, false).setEaseType(GoEaseType.Linear)))
				.append(new GoTween(joystick.Stick, 1.0f, new GoTweenConfig().localPosition(new Vector3(0, -joystick.Radius, 0), false).setEaseType(GoEaseType.Linear)))
				.append(new GoTween(joystick.Stick, 1.0f, new GoTweenConfig().localPosition(Vector3.zero, false).setEaseType(GoEaseType.Linear)
			));
			moveJoystickTween.restart(true);

			joystick.OnBeginDragEvent	+= OnJoystickStartDrag;
			joystick.OnEndDragEvent		+= OnJoystickEndDrag;
			// A duration of 0 keeps the movement hint visible until it is replaced.
			UI_IngameTutorialManager.Instance.ShowStatusText(Language.Get("TUTOR_STEP_MOVEMENT"), 0);
		}

		protected override void OnActiveUpdate()
		{
			base.OnActiveUpdate();
		}

		protected override bool IsNeedCompleted()
		{
			return !startExtra.IsStart;
		}

		public override void AlwaysWhenComplete()
		{
			handObj.SetActive(false);
			handObj.transform.parent = prevHandParent;
			Clear();
			joystick.ResetState();
			appearPanelsTween.restart(true);
			// Passing an empty string with duration 0 blanks the shared tutorial label.
			UI_IngameTutorialManager.Instance.ShowStatusText(string.Empty, 0);
		}

		/// <summary>
		/// The demo pauses and the hand hides while the player drags; release restarts the loop
		/// from its first move.
		/// </summary>
		private void OnJoystickStartDrag()
		{
			handObj.SetActive(false);
			moveJoystickTween.pause();
		}
		private void OnJoystickEndDrag()
		{
			handObj.SetActive(true);
			moveJoystickTween.restart(true);
		}
	}
}
