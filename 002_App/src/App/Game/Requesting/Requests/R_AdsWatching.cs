/*
 * Runs one ad view between two server reports. Init blocks UI input and shows the watching screen.
 * On acceptance an R_AdsWatchingStart request is queued; its success starts the ad, or, when ads
 * are disabled, goes straight to an R_AdsWatchingEnd report marked Ok and watched. The ad's end
 * status is mapped to a server result and reported through R_AdsWatchingEnd, whose result becomes
 * this request's result. Every path ends in Complete, which restores input, closes the screen,
 * raises onEnd once and unsubscribes every handler through Clear.
 */
using App.Game.Requesting;
using App.UI;
using App.UI.Native;
using System;
using System.Runtime.CompilerServices;
using UI.Model;
namespace App.Game.Requesting.Requests
{
	public class R_AdsWatching : RequestBase
	{
		/// <summary>
		/// The nested requests are kept so that Clear can remove their handlers if this request
		/// ends first.
		/// </summary>
		private IRequest requestServerAcceptedEnd;
		private IRequest requestServerAcceptedStart;
		private UIAdsWatching ui;
		public ConfigAdsTypes.AdsTypeID AdType
		{
			get;
			private set;
		}
		public string TransactionId
		{
			get;
			private set;
		}
		public override float TimeLife
		{
			get
			{
				// With -1 Requester never expires this request; it ends only through its own
				// callbacks.
				return -1f;
			}
		}
		public override bool IsSingle
		{
			get
			{
				return true;
			}
		}
		public event Action<eRequestResult> onEnd;
		public event Action<eRequestResult> onStart;
		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
			this.requestServerAcceptedStart = Requester.Add<R_AdsWatchingStart>(new object[]
			{
				this.AdType,
				this.TransactionId
			});
			this.requestServerAcceptedStart.WhenCompleteEvent += new Action<IRequest, eRequestResult>(this.OnServerAcceptedStart);
		}
		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			// args[0] is the ad type, and args[1] and args[2] are the start and end callbacks;
			// adding a null callback leaves the event unchanged.
			this.onStart += (Action<eRequestResult>)args[1];
			this.onEnd += (Action<eRequestResult>)args[2];
			// Input stays blocked until Complete runs, so every exit path must reach Complete.
			UICamera.ignoreAllEvents = true;
			this.ui = UIController.Show<UIAdsWatching>(new object[0]);
			this.AdType = (ConfigAdsTypes.AdsTypeID)args[0];
			// The transaction id is read from Ads.Request at creation and sent with both the start
			// and the end report.
			this.TransactionId = Ads.Request.TransactionID;
			return this;
		}
		private void OnServerAcceptedStart(IRequest request, eRequestResult eRequestResult)
		{
			this.requestServerAcceptedStart.WhenCompleteEvent -= new Action<IRequest, eRequestResult>(this.OnServerAcceptedStart);
			this.requestServerAcceptedStart = null;
			if (this.onStart != null)
			{
				// onStart is cleared after firing, so it runs at most once, whatever the start
				// result.
				this.onStart(eRequestResult);
				this.onStart = null;
			}
			if (eRequestResult == eRequestResult.Success)
			{
				if (!UI_Model.Ads.IsDisabled)
				{
					this.ui.CloseButton.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnAdsCloseAborted));
					// The close button becomes active after 7 seconds unless the ad starts first,
					// in which case OnNativeAdsShowStart clears this.
					this.ui.ActiveCloseButtonAfterTime = new float?(7f);
					Ads.OnShowEndEvent += new AdsDelegate<AdsShowResult>(this.OnNativeAdsShowEnd);
					Ads.OnShowStartEvent += new AdsDelegate<AdsShowResult>(this.OnNativeAdsShowStart);
					Ads.Show(new object[0]);
				}
				else
				{
					// With ads disabled no ad is shown, and the end report goes out at once as Ok
					// and watched.
					this.requestServerAcceptedEnd = Requester.Add<R_AdsWatchingEnd>(new object[]
					{
						this.AdType,
						this.TransactionId,
						ConfigAdsTypes.AdsWatchResult.Ok,
						true
					});
					this.requestServerAcceptedEnd.WhenCompleteEvent += new Action<IRequest, eRequestResult>(this.OnServerAcceptedEnd);
				}
			}
			else
			{
				this.Complete(eRequestResult.Failure, new object[0]);
			}
		}
		private void OnNativeAdsShowStart(AdsShowResult result)
		{
			Ads.OnShowStartEvent -= new AdsDelegate<AdsShowResult>(this.OnNativeAdsShowStart);
			this.ui.ActiveCloseButtonAfterTime = null;
		}
		private void OnAdsCloseAborted()
		{
			// Ads.Show is called with a false argument, and the request then fails without sending
			// an end report.
			Ads.Show(new object[]
			{
				false
			});
			this.Complete(eRequestResult.Failure, new object[0]);
		}
		private void OnNativeAdsShowEnd(AdsShowResult result)
		{
			Ads.OnShowEndEvent -= new AdsDelegate<AdsShowResult>(this.OnNativeAdsShowEnd);
			// Statuses without a case keep UnknownError.
			ConfigAdsTypes.AdsWatchResult t = ConfigAdsTypes.AdsWatchResult.UnknownError;
			switch (result.Status)
			{
			case AdsStatus.NotInitialized:
				t = ConfigAdsTypes.AdsWatchResult.SdkNotStarted;
				break;
			case AdsStatus.NotAvailable:
				t = ConfigAdsTypes.AdsWatchResult.NotAvailable;
				break;
			case AdsStatus.Ok:
				t = ConfigAdsTypes.AdsWatchResult.Ok;
				break;
			case AdsStatus.RequestFail:
				t = ConfigAdsTypes.AdsWatchResult.ErrorRequestingAds;
				break;
			case AdsStatus.WatchingCloseAborted:
				t = ConfigAdsTypes.AdsWatchResult.WatchingCloseAborted;
				break;
			case AdsStatus.WatchingHasError:
				t = ConfigAdsTypes.AdsWatchResult.WatchingHasError;
				break;
			}
			// Only a completed show or a NotAvailable status is reported to the server; for
			// example, WatchingCloseAborted without CompletedSuccess fails without a report.
			if (result.CompletedSuccess || t == ConfigAdsTypes.AdsWatchResult.NotAvailable)
			{
				this.requestServerAcceptedEnd = Requester.Add<R_AdsWatchingEnd>(new object[]
				{
					this.AdType,
					this.TransactionId,
					t,
					result.IsWatched
				});
				this.requestServerAcceptedEnd.WhenCompleteEvent += new Action<IRequest, eRequestResult>(this.OnServerAcceptedEnd);
			}
			else
			{
				this.Complete(eRequestResult.Failure, new object[0]);
			}
		}
		private void OnServerAcceptedEnd(IRequest request, eRequestResult eRequestResult)
		{
			this.requestServerAcceptedEnd.WhenCompleteEvent -= new Action<IRequest, eRequestResult>(this.OnServerAcceptedEnd);
			this.requestServerAcceptedEnd = null;
			// The end report's result is passed on, so a failed or cancelled report fails the
			// whole view.
			this.Complete(eRequestResult, new object[0]);
		}
		public override void Complete(eRequestResult result, params object[] args)
		{
			if (result == eRequestResult.Success)
			{
				// Only a successful respawn ad sets the battle flag, and analytics are sent only
				// when ads are enabled, using the lowercased ad type name.
				if (this.AdType == ConfigAdsTypes.AdsTypeID.AdsRespawn)
				{
					UI_Model.Battle.HasAdsRespawnSuccess = true;
				}
				if (!UI_Model.Ads.IsDisabled)
				{
					Analitics.AdsEvent(this.AdType.ToString().ToLower());
				}
			}
			UICamera.ignoreAllEvents = false;
			UIController.Close<UIAdsWatching>(new object[0]);
			if (this.onEnd != null)
			{
				this.onEnd(result);
				this.onEnd = null;
			}
			// Clear runs before base.Complete, so no ad callback or nested-request callback
			// reaches this request afterwards.
			this.Clear();
			base.Complete(result, args);
		}
		private void Clear()
		{
			this.ui.ActiveCloseButtonAfterTime = null;
			this.ui = null;
			this.TransactionId = null;
			// Removing with a new delegate works because delegates compare by target and method.
			Ads.OnShowEndEvent -= new AdsDelegate<AdsShowResult>(this.OnNativeAdsShowEnd);
			Ads.OnShowStartEvent -= new AdsDelegate<AdsShowResult>(this.OnNativeAdsShowStart);
			if (this.requestServerAcceptedEnd != null)
			{
				this.requestServerAcceptedEnd.WhenCompleteEvent -= new Action<IRequest, eRequestResult>(this.OnServerAcceptedEnd);
				this.requestServerAcceptedEnd = null;
			}
			if (this.requestServerAcceptedStart != null)
			{
				this.requestServerAcceptedStart.WhenCompleteEvent -= new Action<IRequest, eRequestResult>(this.OnServerAcceptedStart);
				this.requestServerAcceptedStart = null;
			}
			this.onStart = null;
			this.onEnd = null;
		}
	}
}
