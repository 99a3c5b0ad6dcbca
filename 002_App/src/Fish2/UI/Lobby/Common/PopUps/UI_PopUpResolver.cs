/*
 * Scene singleton that chooses which pop-up acts each frame. Widgets queue activation or
 * preparation requests. Once the UI model reports post-initialization, Update picks the
 * highest-priority request in each queue, empties both queues and runs at most one winner.
 * WhenInitedEvent listeners are called when that init happens, or immediately if it already has.
 */
using UnityEngine;
using System.Collections.Generic;
using Fish2.UI.Common;
using UI.Model;

namespace Fish2.UI.Lobby.Common.PopUps
{
	public class UI_PopUpResolver : UI_SceneSingleInstancer<UI_PopUpResolver>
	{
		bool										isInited;
		List<UI_PopUpWidget>	popapsToActivate = new List<UI_PopUpWidget>();
		List<UI_PopUpWidget>	popapsToPrepare = new List<UI_PopUpWidget>();

		public event System.Action OnInitedEvent;

		public event System.Action WhenInitedEvent
		{
			add
			{
				OnInitedEvent += value;

				// A late subscriber is called at once and also stays in OnInitedEvent.
				if (isInited)
				{
					value();
				}
			}

			remove
			{
				OnInitedEvent -= value;
			}
		}

		void Awake()
		{
			UI_Model.WhenModelPostInitedEvent += OnModelPostInited;
		}

		protected virtual void OnDestroy()
		{
			UI_Model.WhenModelPostInitedEvent -= OnModelPostInited;
		}

		void Update()
		{
			// Before init the queues are left untouched, so earlier requests wait for the first
			// initialized frame.
			if (!isInited)
			{
				return;
			}

			UI_PopUpWidget nextActivateWidget = null;
			var maxActivatePriority = int.MinValue;

			if (popapsToActivate.Count > 0)
			{
				for (int i = 0; i < popapsToActivate.Count; i++)
				{
					if (popapsToActivate[i].Priority > maxActivatePriority)
					{
						nextActivateWidget = popapsToActivate[i];
						maxActivatePriority = popapsToActivate[i].Priority;
					}
				}
				// Both queues are emptied every frame, so widgets that still want to show must
				// request again. The strict > keeps the first widget when priorities are equal.
				popapsToActivate.Clear();
			}

			UI_PopUpWidget nextPrepareWidget = null;
			var maxPreparePriority = int.MinValue;

			if (popapsToPrepare.Count > 0)
			{
				for (int i = 0; i < popapsToPrepare.Count; i++)
				{
					if (popapsToPrepare[i].Priority > maxPreparePriority)
					{
						nextPrepareWidget = popapsToPrepare[i];
						maxPreparePriority = popapsToPrepare[i].Priority;
					}
				}
				popapsToPrepare.Clear();
			}

            if (AppConfigurator.IsRateMe)
            {
               // Both queues are already cleared at this point, so this frame's requests are
               // dropped.
               return;
            }

			// On a tie between activation and preparation the activation wins; two empty queues
			// at int.MinValue do nothing. A widget whose priority is int.MinValue is never picked.
			if (maxPreparePriority > maxActivatePriority)
			{
				// Example: activations with priorities 3 and 5 and a preparation with priority 4
				// reach the else branch, so the widget with priority 5 is activated.
				nextPrepareWidget.Prepare();
			}
			else if (nextActivateWidget != null)
			{
				nextActivateWidget.Activate();
			}
		}

		public void TryActivate(UI_PopUpWidget popup)
		{
			popapsToActivate.Add(popup);
		}

		public void TryPrepare(UI_PopUpWidget popup)
		{
			popapsToPrepare.Add(popup);
		}

		public void Deactivate(UI_PopUpWidget popup)
		{
			popapsToActivate.Remove(popup);
		}

		void OnModelPostInited()
		{
			UI_Model.WhenModelPostInitedEvent -= OnModelPostInited;

			this.isInited = true;

			if(OnInitedEvent != null)
			{
				OnInitedEvent();
			}
		}
	}
}
