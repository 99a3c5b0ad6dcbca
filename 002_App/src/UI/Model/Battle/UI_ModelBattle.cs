/*
 * Holds the per-battle UI state and announces its changes through events. This state covers extra
 * states, score, score multiplier, collected silver, kills, banner level, arena start time,
 * server/client time and the frenzy ranks. The "When..." events call a new handler at once with
 * the current value, so a view that subscribes late starts in sync. The plain "On..." events fire
 * only on later raises. Init stores the extra states and start time, gives the battle session the
 * configured default limit, and queues a time-limit request; if that request succeeds, the session
 * is initialized again with the server's values. Reset clears the counters between battles, and
 * OnClientLeave resets boosters and drops the pending request.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using App.Game.Arena;
using BW;
using App.Game.Arena.Model;
using UI.Model.Battle.Ladder;
using Google.Protobuf.Collections;
using AccountCommands;
using App.Game;
using UI.Model.Tasks;
using UI.Model.Battle.Boosters;
using App.Game.Requesting.Requests;
using App.Game.Requesting;
using System.Linq;

using System.Collections;

using App.Game.Arena.View;
using App.UI.Native;
using PData;
using UI.Model.Achievements;
using UI.Model.Common;
using UI.Model.Missions;

namespace UI.Model.Battle {
	//##################################################################################################
	public class UI_ModelBattle  {

		//==================================================================================================
		public UI_ModelBattle() {
			// Both ranks exist from construction, so readers never get null. Their RankKey and
			// RankProgress stay 0 until Mass is first set to a different value.
			CurrentFrenzyRank = new Frenzy();
			HighestFrenzyRank = new Frenzy();
		}

		//==================================================================================================
		public event Action<IEnumerable<ExtraState>, UI_ModelBattle> WhenExtraStatesChanged {
			// A new handler is called immediately only when extras is non-empty. Before Init the
			// list is empty, so the handler waits for Init to raise the event.
			add {
				onExtraStatesChanged += value;
				if(extras.Count>0)
					value(extras, this);
			}
			remove { onExtraStatesChanged -= value; }
		}
		Action<IEnumerable<ExtraState>, UI_ModelBattle> onExtraStatesChanged;
		List<ExtraState> extras = new List<ExtraState>();
		//==================================================================================================
		//==================================================================================================
		public ExtraState GetExtraState(uint uid) {
			// The uid is used directly as a list index, so it must be a position in the array
			// given to Init. An id at or past extras.Count throws ArgumentOutOfRangeException.
			int i = (int)uid;
			return extras[i];
		} 
		//==================================================================================================



		//==================================================================================================
		public Frenzy CurrentFrenzyRank { get; private set; }
		public Frenzy HighestFrenzyRank { get; private set; }
		//==================================================================================================


		//==================================================================================================
		public event Action<UI_ModelAchievementRank, eProgressState> OnAchievementRankStateChangedEvent;
		public event Action<UI_ModelSubMission, eProgressState> OnSubMissionProgressChangedEvent;
		public event Action<Quests.UI_ModelQuest, Quests.eQuestState> OnQuestStateChangedEvent;

		//==================================================================================================
		public event Action<ushort> OnBannerAddedEvent;
		public void RiseBanner(ushort bannerTypeID) {
			// The banner level only rises. With BannerLevel 3, RiseBanner(2) is ignored,
			// RiseBanner(3) raises the event again because equal values pass, and RiseBanner(5)
			// stores 5 and raises it.
			if(bannerTypeID < BannerLevel)
				return;

			BannerLevel = bannerTypeID;
			
			if(OnBannerAddedEvent!=null)
				OnBannerAddedEvent(bannerTypeID);
		}

		//==================================================================================================
		public void RiseAchievementComplete(ushort achievementTypeID) {
			var achievement = UI_Model.Achievements.AchievementsRanksContainer.FindValue(achievementTypeID);

			// Whatever FindValue returned for this id is handed on to the handlers with the
			// Completed state.
			if(OnAchievementRankStateChangedEvent!=null)
				OnAchievementRankStateChangedEvent(achievement, eProgressState.Completed);
		}

		//==================================================================================================
		public void RiseMissionComplete(ushort missionTypeID) {
			uint missionId;
			uint subMissionId;
			// The single type id is split into a mission id and a sub-mission id, and the
			// sub-mission is then looked up from both.
			UI_Model.CalcId(missionTypeID, out missionId, out subMissionId);
			var mission = UI_Model.Missions.FindSubMission(missionId, subMissionId);

			if(OnSubMissionProgressChangedEvent!=null)
				OnSubMissionProgressChangedEvent(mission, eProgressState.Completed);
		}

		//==================================================================================================
		public void RiseQuestComplete(ushort questTypeID) {
			var quest = UI_Model.Quests.FindQuest(questTypeID);
			
			// A finished quest is reported to handlers as RewardReady.
			if(OnQuestStateChangedEvent!=null)
				OnQuestStateChangedEvent(quest, Quests.eQuestState.RewardReady);
		}

		public void RiseLowPlayersCount() {
			var popUp = UIController.Get<UIPopUp>();
			const string key = "arenalowplayerscount";

			// The fixed tag stops duplicates: while the popup controller already holds this tag,
			// further calls return without opening another popup.
			if(popUp.HasAlreadyTag(key))
				return;

			string title = Language.Get("ARENA_ATTENTION");
			string msg = Language.Get("ARENA_LOW_PLAYERSCOUNT");
			string buttonName = Language.Get("APP_COMMON_OK");

			// The OK callback is empty, so pressing the button runs nothing beyond the popup's own
			// handling.
			UIController.PopUp(key, title, msg, buttonName, () => { }, null, null, null);
		}

		//==================================================================================================
		//==================================================================================================
		public event Action<int> WhenScoreMultiplierChanged {
			add {
				onScoreMultiplierChanged += value;
				// Unlike the extras event, this replays without a condition, so a handler added
				// before any update receives 0.
				value(scoreMultiplier);
			}
			remove { onScoreMultiplierChanged -= value; }
		}
		//==================================================================================================
		public event Action<int> WhenScoreChanged {
			add {
				onScoreChanged += value;
				value(score);
			}
			remove { onScoreChanged -= value; }
		}
		private int score;
		private Action<int> onScoreChanged;
		public int Score {
			get { return score; }
			private set {
				// Equal values are ignored, so handlers fire only on a real change. The setter is
				// private and is fed by UpdateArena.
				if(value == score)
					return;
				score = value;
				if(onScoreChanged!=null)
					onScoreChanged(score);
			}
		}
		//==================================================================================================
		private int scoreMultiplier;
		private Action<int> onScoreMultiplierChanged;
		public int ScoreMultiplier {
			get { return scoreMultiplier; }
			set {
				// The public setter follows the same rule: setting the current value again raises
				// nothing.
				if(value == scoreMultiplier) 
					return;
				scoreMultiplier = value;
				if(onScoreMultiplierChanged!=null)
					onScoreMultiplierChanged(scoreMultiplier);
			}
		}
		//==================================================================================================
		public event Action<float> WhenArenaStartTimeConfirmed {
			add {
				onServerArenaStartTimeConfirmed += value;
				// The start time is -1 until Init sets it. A new handler gets it at once only when
				// it is positive, so a start time of 0 or below is not replayed on subscribe.
				if(arenaStartTime>0)
					value(arenaStartTime);
			}
			remove { onServerArenaStartTimeConfirmed -= value; }
		}
		
		public event Action<float, float, float> WhenServerTimeChanged {
			add {
				onServerTimeChanged += value;
				// The current triple is replayed even before the first UpdateTime, when all three
				// values are still 0.
				value(ServerTime, ClientTime, DeltaTime);
			}
			remove { onServerTimeChanged -= value; }
		}


		public float ServerTime { get; private set; }
		public float ClientTime { get; private set; }
		public float DeltaTime { get; private set; }
		Action<float> onServerArenaStartTimeConfirmed;
		Action<float, float, float> onServerTimeChanged;
		//==================================================================================================
		public bool IsReconnect { get; private set; }


		//==================================================================================================
		private int collectedSilver;
		private Action<int> onCollectedSilverChanged;
		/// <summary>
		/// The value -1 marks a start time that has not been confirmed yet. The replay check in
		/// WhenArenaStartTimeConfirmed relies on it being non-positive.
		/// </summary>
		private float arenaStartTime = -1f;
		public float ArenaStartTime {
			get { return arenaStartTime; }
			private set {
				// Mathf.Approximately is used so that tiny float differences do not re-notify
				// listeners. Only a real change of start time raises the event.
				if(!Mathf.Approximately(arenaStartTime, value)) {
					arenaStartTime = value;
					if(onServerArenaStartTimeConfirmed!=null)
						onServerArenaStartTimeConfirmed(arenaStartTime);
				}
			}
		}
		//==================================================================================================
		public event Action<int> WhenCollectedSilverChanged {
			add {
				onCollectedSilverChanged += value;
				value(collectedSilver);
			}
			remove { onCollectedSilverChanged -= value; }
		}

		public event Action<int, float> OnTimeLeftChangedEvent;

		public event Action<int, FXSkeletonFishView> OnPlayerBlobEatEvent;

		public void UpdateTimeLeft(int blobId, float timeLeft) {
			// Time-left updates are passed straight through per blob id, and nothing is stored
			// here.
			if(OnTimeLeftChangedEvent!=null)
				OnTimeLeftChangedEvent(blobId, timeLeft);
		}

		public void RisePlayerEatBlob(int blobId, FXSkeletonFishView skeletonView) {
			if(OnPlayerBlobEatEvent!=null)
				OnPlayerBlobEatEvent(blobId, skeletonView);
		}

		//==================================================================================================
		public int CollectedSilver {
			get { return collectedSilver; }
			set {
				if(value == collectedSilver)
					return;

				collectedSilver = value;
				if(onCollectedSilverChanged!=null)
					onCollectedSilverChanged(collectedSilver);
			}
		}
		//==================================================================================================
		UI_ModelLadder leaderboard = new UI_ModelLadder();
		public UI_ModelLadder Leaderboard { get { return leaderboard; } }
		//==================================================================================================
		UI_ModelBoosters boosters = new UI_ModelBoosters();
		public UI_ModelBoosters Boosters { get { return boosters; } }

		//==================================================================================================
		UI_ModelPlayerKillers killers = new UI_ModelPlayerKillers();
		public UI_ModelPlayerKillers Killers { get { return killers; } }

		private UI_ModelBattleSession battleSession = new UI_ModelBattleSession();

		public UI_ModelBattleSession BattleSession {
			get {
				return battleSession;
			}
		}

		//==================================================================================================
		public uint Kills {get; private set;}
		//==================================================================================================
		public ushort BannerLevel { get; set; }
		//==================================================================================================
		public bool HasAdsRespawnSuccess { get; set;}
		//==================================================================================================
		public void Reset() {
			// Score, silver and multiplier are written through their backing fields, so their
			// change handlers are not notified. ArenaStartTime, the extras and the frenzy ranks
			// are left as they are.
			BannerLevel = 0;
			Kills = 0;
			score = 0;
			collectedSilver = 0;
			scoreMultiplier = 0;
			killers.Clear();
			
		}
		//==================================================================================================
		//==================================================================================================
		public void OnClientLeave() {
			// Leaving also unsubscribes from any pending time-limit request, so a late reply
			// cannot reinitialize the session.
			this.Boosters.ResetStates();
			ClearRequests();
		}
		//==================================================================================================
		/// <summary>
		/// Initalize the specified serverTime.
		/// </summary>
		/// <param name="values">Extraordinary definitions.</param>
		/// <param name="serverTime"></param>
		public void Init(ExtraState[] values, float serverTime, bool isReconnect) {
			// ToList copies the array, so later changes to the caller's array do not reach extras.
			// A null values argument makes ToList throw ArgumentNullException.
			extras = values.ToList();
			IsReconnect = isReconnect;
			// Going through the property notifies start-time listeners only when the new time
			// differs from the stored one.
			ArenaStartTime = serverTime;
			if(onExtraStatesChanged!=null)
				onExtraStatesChanged(extras, this);

			// Until the server answers, the configured default limit is used as both the time left
			// and the limit, so session views get values right away.
			battleSession.Init(ScriptableSingleton<GameConfigurator>.Instance.GlobalConfigGame.TimeLimitBattleType.DefaultSessionTimeLimit,ScriptableSingleton<GameConfigurator>.Instance.GlobalConfigGame.TimeLimitBattleType.DefaultSessionTimeLimit);

			// request current arena time limits
			ClearRequests();
			timeLimitsRequest = Requester.Add<R_ArenaGetTimeLimit>();
			timeLimitsRequest.WhenCompleteEvent += OnArenaTimeLimitsRecieve;
		}
		/// <summary>
		/// Set only between Init and the request's completion, or until ClearRequests runs. It is
		/// null the rest of the time.
		/// </summary>
		R_ArenaGetTimeLimit timeLimitsRequest;
		//==================================================================================================
		public void UpdateArena (RepeatedField<ItemInLadder> ladderMass, uint score, uint silver) {
			// The leaderboard is refreshed first, then silver and score go through their setters,
			// which fire their events only on change.
			Leaderboard.UpdateWithLadder(ladderMass);
			CollectedSilver = (int)silver;
			Score = (int)score;
		}
		//==================================================================================================
		public void UpdateKills(uint count)
		{
			// Kills has no change event, so views must read it themselves.
			Kills = count;
		}
		//==================================================================================================
		public void UpdateTime(float serverTime, float clientTime, float deltaTime) {
			// All three values are stored before the event is raised, so handlers that read the
			// properties see the new values.
			ServerTime = serverTime;
			ClientTime = clientTime;
			DeltaTime = deltaTime;

			if(onServerTimeChanged!=null)
				onServerTimeChanged(serverTime, clientTime, deltaTime);
		}
		//==================================================================================================
		void ClearRequests() {
			if(timeLimitsRequest != null) {
				timeLimitsRequest.WhenCompleteEvent -= OnArenaTimeLimitsRecieve;
				timeLimitsRequest = null;
			}
		}
		void OnArenaTimeLimitsRecieve(IRequest request, eRequestResult result) {
			// The result data is read before ClearRequests nulls the field, so this order matters.
			// On failure the session keeps the default limits from Init.
			if(result == eRequestResult.Success)
				battleSession.Init(timeLimitsRequest.ResultData.LeftTime,
					timeLimitsRequest.ResultData.LimitTime);

			ClearRequests();
		}
		#region AllRankData
		//==================================================================================================
		[Serializable]
		public class Frenzy {
			private float mass;

			/// <summary>
			/// This is a plain delegate field, not an event, so assigning it with = replaces any
			/// handlers already attached.
			/// </summary>
			public Action<float, int, float> OnRankUpdate;


			public Frenzy() {}

			//==================================================================================================
			public float Mass { get { return mass; } 
				internal set { 
					if(!Mathf.Approximately(mass, value))  {
						mass = value;
						int rankKey;
						float rankProgress;
						// The configurator turns the mass into a rank key and a progress value
						// within that rank. Both are stored before OnRankUpdate fires.
						ScriptableSingleton<GameConfigurator>.Instance.GetCurrentRank(0, mass, out rankKey, out rankProgress);

						RankKey = rankKey;
						RankProgress = rankProgress;

						if(OnRankUpdate != null) {
							OnRankUpdate(mass, rankKey, rankProgress);
						}
					}
				}
			}

			public override string ToString() {
				return string.Format("[RankData: Mass={0}, RankKey={1}, RankProgress={2}]"
					, Mass
					, RankKey
					, RankProgress
				);
			}

			//==================================================================================================
			public int RankKey { get; private set; } 
			//==================================================================================================
			public float RankProgress { get; private set; }  
		}
		#endregion
	}
}
