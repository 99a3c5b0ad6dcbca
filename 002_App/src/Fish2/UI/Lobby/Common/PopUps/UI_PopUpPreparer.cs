/*
 * Asks the pop-up resolver to prepare the listed pop-ups each time this element opens, but only
 * once the resolver is initialized. The first opening subscribes and waits; the init callback
 * initializes every listed pop-up and queues the active ones; later openings queue them again.
 */
using UnityEngine;
using System.Collections.Generic;
using Fish2.UI.Common.Elements;
using Fish2.UI.Common.Elements.Tags;
using Fish2.UI.Lobby.Modal;

namespace Fish2.UI.Lobby.Common.PopUps
{
	public class UI_PopUpPreparer : UI_BehaviourEvented
	{
		[SerializeField] List<UI_PopUpWidget> popapsToPrepare;

		bool isWaitResolver;
		bool isInited;

		protected override void Validate()
		{
			base.Validate();
		}

		protected override void ClearBeforeDestroy()
		{
			base.ClearBeforeDestroy();

			if (UI_PopUpResolver.IsHasInstance)
			{
				UI_PopUpResolver.Instance.WhenInitedEvent -= OnPopUpResolverInited;
			}
		}

		public override void OnElementOpened()
		{
			base.OnElementOpened();

			UpdateOpenning();
		}

		void UpdateOpenning()
		{
			if(isWaitResolver)
			{
				return;
			}
			else if (this.isInited)
			{
				//Prepare again.
				UpdatePrepares();
			}
			else
			{
				// This flag is set before subscribing because the resolver calls back at once if
				// it is already initialized, and that callback clears the flag.
				isWaitResolver = true;

				UI_PopUpResolver.Instance.WhenInitedEvent += OnPopUpResolverInited;
			}
		}

		void UpdatePrepares()
		{
			foreach (var popup in popapsToPrepare)
			{
				if (popup.IsActive())
				{
					UI_PopUpResolver.Instance.TryPrepare(popup);
				}
			}
		}

		void OnPopUpResolverInited()
		{
			UI_PopUpResolver.Instance.WhenInitedEvent -= OnPopUpResolverInited;

			isWaitResolver = false;

			isInited = true;

			popapsToPrepare.ForEach(x => x.Init());
			UpdatePrepares();
		}
	}
}
