/*
 * Stands in for the game server during local UI tests. Requests popped from Requester are
 * dispatched through the visitor pattern to the VisitRequest overloads, and each supported
 * overload schedules a callback that later edits the in-memory pdata and completes the request.
 * The caller must call Update every frame: it adds the elapsed time, takes at most one pending
 * request, and then runs every callback whose due time has passed. ProcessPrice and ProcessReward
 * apply costs and rewards to pdata, and chest opening collects what it grants in addedRewards so
 * the list can be returned as bytes.
 */
namespace UI.Tests {
	using App.Game.Requesting;
	using App.Game.Requesting.Requests;
	using Google.Protobuf;
	using Ladder;
	using PData;
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Text;
	using UnityEngine;

	// Fake server for local UI tests.
	public class UI_TestFakeServer : IRequestVisitor {
		/// <summary>
		/// Both paths are relative to the process working directory and are read with
		/// File.ReadAllText each time the matching request resolves.
		/// </summary>
		const string cLaddersDataPath = "Assets/UI/UI_Tests/changes/ladders/pdata_change_0.txt";
		const string cFriendsDataPath = "Assets/UI/UI_Tests/changes/social/friend_list.txt";

		/// <summary>
		/// Default delay range in seconds for a scheduled callback, used when the request type has
		/// no entry in specificLagByType.
		/// </summary>
		float lagMin = 1f;
		float lagMax = 1.5f;
		/// <summary>
		/// Pending callbacks paired with the absolute time at which they become due. The list is
		/// unsorted, so UpdateRequestsResolve scans all of it each frame.
		/// </summary>
		List<KeyValuePair<float, Action>> actionsByTime = new List<KeyValuePair<float, Action>>();
		Texture2D[] avatarTextures;

		/// <summary>
		/// Per-type overrides of the delay range, looked up by the request's exact runtime type.
		/// For example, R_OpenChest resolves 0.01 to 0.1 seconds after it is visited, and
		/// R_GetWeeklyRating resolves after 5 to 7 seconds.
		/// </summary>
		Dictionary<Type, KeyValuePair<float, float>> specificLagByType = new Dictionary<Type, KeyValuePair<float, float>> {
			{ typeof(R_OpenChest), new KeyValuePair<float, float>(0.01f, 0.1f)},
			{ typeof(R_ReOpenedChest), new KeyValuePair<float, float>(3f, 6f)},
			{ typeof(R_GetProductRealPrice), new KeyValuePair<float, float>(1, 2)},
			{ typeof(R_GetWeeklyRating), new KeyValuePair<float, float>(5f, 7f)},
			{ typeof(R_SocialNetwokUserName), new KeyValuePair<float, float>(2f, 3f)},
			{ typeof(R_SocialNetworkUserAvatar), new KeyValuePair<float, float>(2f, 7f)},
			{ typeof(R_AdsWatching), new KeyValuePair<float, float>(2f, 3f)},
		};

		/// <summary>
		/// Starts with an empty PData whose only set field is the login time, taken as whole
		/// seconds from UI_ModelTime.UtcSpanFromStart.
		/// </summary>
		public UI_TestFakeServer(Texture2D[] avatarTextures) {
			this.avatarTextures = avatarTextures;

			pdata = new global::PData.PData();
			pdata.Stats = new Stats {
				LoginUnixTime = (uint)UI.Model.Common.UI_ModelTime.UtcSpanFromStart.TotalSeconds,
			};
		}

		#region Visiting

		/// <summary>
		/// Unsupported requests throw here, inside the try block of UpdateRequestPooling, so the
		/// exception is only logged and the request is never completed.
		/// </summary>
		public void VisitRequest(R_RegionUpdate request) {
			throw new NotImplementedException();
		}

		public void VisitRequest(R_ActivateInviteCode request) { 
			throw new NotImplementedException();
		}

		public void VisitRequest(R_CheckInvites request) { 
			throw new NotImplementedException();
		}

		public void VisitRequest(R_MarketingConversionData request) {
			throw new NotImplementedException();
		}

		public void VisitRequest(R_MarketingConversionDataUpload request) { 
			throw new NotImplementedException();
		}

		public void VisitRequest(R_MarketRated request) {
			throw new NotImplementedException();
		}

		public void VisitRequest(R_SetPushTokenFCM request) { 
			throw new NotImplementedException();
		}

		public void VisitRequest(R_SocialNetworkFriendsInvite request) {
			throw new NotImplementedException();
		}

		public void VisitRequest(R_SocialNetworkFriendsLadder request) {
			throw new NotImplementedException();
		}

		public void VisitRequest(R_SocialNetworkLink request) {
			throw new NotImplementedException();
		}

		public void VisitRequest(R_SocialNetworkUnLink request) {
			throw new NotImplementedException();
		}

		public void VisitRequest(R_FacebookUnLink request) {
			throw new NotImplementedException();
		}

		public void VisitRequest(R_GetAchievementReward request) {
			AddRequestResolve(request, () => {
				// If no achievement matches, nothing is changed and the request is never
				// completed.
				var findAchievement = pdata.Achievements.List.ToList().Find(x => x.AchievementTypeID == request.AchievementId);
				if (findAchievement != null) {
					findAchievement.Rewarded = true;
					uint achievementTypeID, achievementRank;
					// The stored achievement id is split by CalcId into the config type key and
					// the index into that type's Ranks.
					UI.Model.UI_Model.CalcId(findAchievement.AchievementTypeID, out achievementTypeID, out achievementRank);
					var achievementType = ScriptableSingleton<App.Game.GameConfigurator>.Instance.Achievements[achievementTypeID];
					var rank = achievementType.Ranks[achievementRank];
					ProcessReward(rank.Reward);

					request.Complete(eRequestResult.Success);
				}
			});
		}

		public void VisitRequest(R_PlayerNameChange request) {
			throw new NotImplementedException();
		}

		public void VisitRequest(R_ArenaContinue request) {
			throw new NotImplementedException();
		}

		public void VisitRequest(R_GetBattleResults request) {
			throw new NotImplementedException();
		}

		public void VisitRequest(R_ArenaEnter request) {
			throw new NotImplementedException();
		}

		public void VisitRequest(R_ArenaLeave request) {
			throw new NotImplementedException();
		}

		public void VisitRequest(R_ArenaActivateAbility request) {
			throw new NotImplementedException();
		}

		public void VisitRequest(R_ArenaActivateConsumable request) {
			throw new NotImplementedException();
		}

		public void VisitRequest(R_GetConfigs request) {
			throw new NotImplementedException();
		}

		public void VisitRequest(R_RunRoulette request) {
			AddRequestResolve(request, () => {
				// The integer Random.Range excludes its upper bound, so lot indices 1 through 7
				// can be picked. The chosen index goes back to the client as UTF-8 text, so 3
				// becomes "3".
				int roulette = UnityEngine.Random.Range(1, 8);
				ProcessReward(ScriptableSingleton<App.Game.GameConfigurator>.Instance.Roulettes[pdata.Roulette.Level].Lots[roulette].Reward);
				request.Complete(eRequestResult.Success, Encoding.UTF8.GetBytes(roulette.ToString()));
			});
		}

		public void VisitRequest(R_GetProductRealPrice request) {
			AddRequestResolve(request, () => {
				// Picks an integer price from 5 to 49 and reports it both as a display string such
				// as "17$" and as the decimal value 17.
				int intPrice = UnityEngine.Random.Range(5, 50);
				request.FakeComplete(new UnityEngine.Purchasing.ProductMetadata(string.Format("{0}$", intPrice), "hzTitle", "hzDescription", "US", intPrice));
			});
		}

		public void VisitRequest(R_PaymentVerification request) {
			throw new NotImplementedException();
		}

		public void VisitRequest(R_ExchangeSilver request) {
			AddRequestResolve(request, () => {
				// Both amounts are applied without checking the balance.
				pdata.Stats.Silver += (uint)request.SilverNeed;
				pdata.Stats.Gold -= (uint)request.Gold;
				request.Complete(eRequestResult.Success);
			});
		}

		public void VisitRequest(R_ExchangeTokens request) {
			AddRequestResolve(request, () => {
				var tokenEntry = ScriptableSingleton<App.Game.GameConfigurator>.Instance.Tokens[request.TokenTypeID];
				// Buys one token per iteration and checks gold before each one. With a price of 10
				// gold, 25 gold and Count 3, two tokens are bought, 5 gold remains, and the third
				// iteration completes the request with Failure while keeping the first two
				// purchases.
				for (int i = 0; i < request.Count; i++) {
					if (tokenEntry.Price.Gold > pdata.Stats.Gold) {
						request.Complete(eRequestResult.Failure);
						return;
					}

					pdata.Stats.Gold -= tokenEntry.Price.Gold;

					var findToken = pdata.Tokens.List.ToList().FirstOrDefault(x => x.TokenTypeID == request.TokenTypeID);
					if (findToken == null) {
						findToken = new Token();
						findToken.TokenTypeID = request.TokenTypeID;
						pdata.Tokens.List.Add(findToken);
					}
					findToken.Count++;
				}

				request.Complete(eRequestResult.Success);
			});
		}

		public void VisitRequest(R_PurchaseInGame request) {
			AddRequestResolve(request, () => {
				var productType = ScriptableSingleton<App.Game.GameConfigurator>.Instance.InternalProducts[request.ProductID];
				// The reward is granted only when ProcessPrice returns true.
				if (!ProcessPrice(productType.Price)) {
					request.Complete(eRequestResult.Failure);
					return;
				}

				ProcessReward(productType.Reward);
				request.Complete(eRequestResult.Success);
			});
		}

		public void VisitRequest(R_PurchaseRealPrice request) {
			AddRequestResolve(request, () => {
				var reward = ScriptableSingleton<App.Game.GameConfigurator>.Instance.ExternalProducts[request.ProductID];

				// The reward is granted before the coin flip, so pdata gains it whether the reply
				// is Success or Failure. Random.Range(0, 2) returns 0 or 1, which gives each reply
				// about half the time.
				ProcessReward(reward.Reward);
				if (UnityEngine.Random.Range(0, 2) < 1) {
					request.Complete(eRequestResult.Success);
				} else {
					request.Complete(eRequestResult.Failure);
				}
			});
		}

		public void VisitRequest(R_SkipSubMission request) {
			AddRequestResolve(request, () => {
				uint missionTypeID;
				uint subMissionRank;
				// The results of CalcId are used as the mission type and as the rank 0, 1 or 2
				// that selects M1, M2 or M3.
				UI.Model.UI_Model.CalcId(request.SubMissionTypeID, out missionTypeID, out subMissionRank);

				// Only the currently active mission can be skipped. A null mission or a different
				// type fails.
				if (pdata.Mission == null || missionTypeID != pdata.Mission.MissionTypeID) {
					request.Complete(eRequestResult.Failure);
					return;
				}

				var missionType = ScriptableSingleton<App.Game.GameConfigurator>.Instance.Missions[missionTypeID];

				ConfigMissionTypes.MissionCondition mission = null;
				Action setMissionCompeted = null;
				switch (subMissionRank) {
					case 0:
						mission = missionType.M1;
						setMissionCompeted = ()=>pdata.Mission.CompleteM1=true;
						break;
					case 1:
						mission = missionType.M2;
						setMissionCompeted = () => pdata.Mission.CompleteM2 = true;
						break;
					case 2:
						mission = missionType.M3;
						setMissionCompeted = () => pdata.Mission.CompleteM3 = true;
						break;
					default:
						// Any other rank throws inside the callback. UpdateRequestsResolve logs
						// the exception and drops the callback, and the request stays uncompleted.
						throw new NotImplementedException();
				}

				if (!ProcessPrice(mission.Price)) {
					request.Complete(eRequestResult.Failure);
					return;
				}

				setMissionCompeted();
				// Once all three sub-missions are complete, the next mission type is started with
				// three fresh sub-mission entries, one for each rank. If the next id exceeds the
				// largest configured mission key, Mission is set to null.
				if (pdata.Mission.CompleteM1 && pdata.Mission.CompleteM2 && pdata.Mission.CompleteM3) {
					var nextMissionTypeID = pdata.Mission.MissionTypeID + 1;
					if (nextMissionTypeID <= ScriptableSingleton<App.Game.GameConfigurator>.Instance.Missions.Max(x => x.Key)) {
						pdata.Mission = new MissionProgress {
							MissionTypeID = nextMissionTypeID,
						};
						pdata.Mission.Progress.Add(new SubMissionProgress {
							MissionTypeID = UI.Model.UI_Model.CalcSubId(pdata.Mission.MissionTypeID, (uint)0),
						});
						pdata.Mission.Progress.Add(new SubMissionProgress {
							MissionTypeID = UI.Model.UI_Model.CalcSubId(pdata.Mission.MissionTypeID, (uint)1),
						});
						pdata.Mission.Progress.Add(new SubMissionProgress {
							MissionTypeID = UI.Model.UI_Model.CalcSubId(pdata.Mission.MissionTypeID, (uint)2),
						});
					} else {
						pdata.Mission = null;
					}
				}

				request.Complete(eRequestResult.Success);
			});
		}

		public void VisitRequest(R_OpenBlobSkill request) {
			AddRequestResolve(request, () => {
				// First throws if the player owns no blob of the requested type. The throw is
				// logged and the request is left uncompleted.
				var blob = pdata.Inventory.Blobs.First(x => x.Type == request.BlobTypeID);
				if (!OpenSkill(blob.Skills, request.SkillID)) {
					request.Complete(eRequestResult.Failure);
					return;
				}
				request.Complete(eRequestResult.Success);
			});
		}

		public void VisitRequest(R_OpenBonusSkill request) {
			AddRequestResolve(request, () => {
				if (!OpenSkill(pdata.Inventory.AccountSkills, request.SkillID)) {
					request.Complete(eRequestResult.Failure);
					return;
				}
				request.Complete(eRequestResult.Success);
			});
		}

		public void VisitRequest(R_AdsWatchingEnd requestAds) {
			AddRequestResolve(requestAds, () => {
				// Grants the configured reward for this ad type, then creates the ad record on
				// first use and stamps it with the current show time and an incremented show
				// count.
				var ads = ScriptableSingleton<App.Game.GameConfigurator>.Instance.Ads.First(x => x.AdsTypeID == requestAds.AdType);
				ProcessReward(ads.Reward);

				if (pdata.Ads == null) {
					pdata.Ads = new Ads();
				}

				var ad = pdata.Ads.List.FirstOrDefault(x => x.AdsTypeID == requestAds.AdType);
				if (ad == null) {
					ad = new AdsEntry {
						AdsTypeID = requestAds.AdType
					};
					pdata.Ads.List.Add(ad);
				}

				ad.LastShowTime = (uint)UI.Model.Common.UI_ModelTime.UtcSpanFromStart.TotalSeconds;
				ad.ShowCount++;

				requestAds.Complete(eRequestResult.Success);
			});
		}

		public void VisitRequest(R_AdsWatchingStart requestAds) {
			throw new NotImplementedException();
		}

		public void VisitRequest(R_OpenChest request) {
			AddRequestResolve(request, () => {
				var chest = pdata.Chests.Chests_.First(x => x.ChestTypeID == request.ChestTypeID);
				// A fresh list is created right before ProcessChest, so ProcessReward records into
				// it every reward this chest grants. The list is serialized into the reply.
				addedRewards = new ConfigRewards.RewardList();
				ProcessChest(chest);

				// The chest entry is removed once its count reaches zero.
				if (chest.Count <= 0) {
					pdata.Chests.Chests_.Remove(chest);
				}
				request.Complete(eRequestResult.Success, addedRewards.ToByteArray());
			});
		}

		public void VisitRequest(R_ReOpenedChest request) {
			AddRequestResolve(request, () => {
				request.Complete(eRequestResult.Success);
			});
		}

		public void VisitRequest(R_CollectQuestReward request) {
			AddRequestResolve(request, () => {
				// Every id in RewardedQuestTypeIDs is rewarded on each request. The list itself is
				// left unchanged.
				foreach (var questID in pdata.Quests.RewardedQuestTypeIDs) {
					var quest = ScriptableSingleton<App.Game.GameConfigurator>.Instance.Quests[questID];
					ProcessReward(quest.Reward);
				}

				request.Complete(eRequestResult.Success);
			});
		}

		public void VisitRequest(R_SocialNetworkFriends request) {
			AddRequestResolve(request, () => {
				// The friend list and the weekly ladder are both parsed from JSON with
				// Ladder.Parser and returned as serialized protobuf bytes.
				var data = File.ReadAllText(cFriendsDataPath);
				var friends = Ladder.Parser.ParseJson(data);
				request.Complete(eRequestResult.Success, friends.ToByteArray());
			});
		}

		public void VisitRequest(R_GetWeeklyRating request) {
			AddRequestResolve(request, () => {
				var data = File.ReadAllText(cLaddersDataPath);
				var ladder = Ladder.Parser.ParseJson(data);
				request.Complete(eRequestResult.Success, ladder.ToByteArray());
			});
			
		}

		public void VisitRequest(R_SocialNetwokUserName request) {
			AddRequestResolve(request, () => {
				// The D3 format pads the random number 0 to 999 to three digits, so 7 becomes
				// "Social name 007".
				request.Complete(eRequestResult.Success, Encoding.UTF8.GetBytes(string.Format("Social name {0:D3}", UnityEngine.Random.Range(0, 1000))));
			});
		}

		public void VisitRequest(R_SocialNetworkUserAvatar request) {
			AddRequestResolve(request, () => {
				// Returns a random texture from the array given to the constructor.
				request.Complete(eRequestResult.Success, avatarTextures[UnityEngine.Random.Range(0, avatarTextures.Length)]);
			});
		}

		public void VisitRequest(R_FacebookLink request) {
			AddRequestResolve(request, () => {
				pdata.Stats.IsLinkedToSocialNetwork = true;
				request.Complete(eRequestResult.Success);
			});
		}
		public void VisitRequest(R_GetLastWeekReward request) {
			AddRequestResolve(request, () => {
				// Clears the ready flag and always reports Gold1 as the previous division.
				pdata.Rating.IsLastWeekRewardReady = false;
				pdata.Rating.PrevWeeklyDivision = ConfigLadderDivisions.Divisions.Gold1;
				request.Complete(eRequestResult.Success);
			});
		}

		public void VisitRequest(R_AdsWatching request) {
			AddRequestResolve(request, () => {
				request.Complete(eRequestResult.Success);
			});
		}

		public void VisitRequest(R_TutorialCompleteStep request) {
			AddRequestResolve(request, () => {
				if (pdata.Tutorial == null) {
					pdata.Tutorial = new Tutorial();
				}

				var tutorialData = ScriptableSingleton<App.Game.GameConfigurator>.Instance.TutorialData.TutorialTypes.First(x => (uint)x.TutorialTypeID == request.StepId);
				// The tutorial reward is granted only when the step's entry is first added.
				// Repeated requests for the same step still succeed but grant nothing.
				var tutorial = pdata.Tutorial.Tutorial_.FirstOrDefault(x => x.TutorialTypeID == (uint)tutorialData.TutorialTypeID);
				if (tutorial == null) {
					tutorial = new TutorialEntry();
					tutorial.TutorialTypeID = (uint)tutorialData.TutorialTypeID;

					if (tutorialData.Reward != null) {
						ProcessReward(tutorialData.Reward);
					}

					pdata.Tutorial.Tutorial_.Add(tutorial);
				}

				request.Complete(eRequestResult.Success);
			});
		}

		/// <summary>
		/// No callback is scheduled, so this request never completes.
		/// </summary>
		public void VisitRequest(R_ArenaGetTimeLimit request) {
			// Skip, no resolve
		}

		public void VisitRequest(R_FacebookUnLinkWhenLinkFail request) {
			throw new NotImplementedException();
		}

		#endregion

		#region Test Stage data

		public void OnNextStage(int stage) {
			switch (stage) {
				case 1:
					break;
			}
		}

		void Stage_Achievements_0() {
		}

		/// <summary>
		/// Raises blobInvIDCounter to the highest BlobInvID in the inventory, so that the
		/// pre-increment in ProcessReward produces an id above every existing one.
		/// </summary>
		void UpdateCounters() {
			foreach (var i in pdata.Inventory.Blobs) {
				if (i.BlobInvID > blobInvIDCounter) {
					blobInvIDCounter = i.BlobInvID;
				}
			}
		}

		#endregion

		#region Private utils
		/// <summary>
		/// Upgrades a skill by one grade. A missing entry is created at grade 0 and added to the
		/// list before the checks, so it stays in the list even when the upgrade fails. The current
		/// grade indexes the price list, so an upgrade from grade 0 costs Price[0]. The upgrade
		/// fails at MaxGrade or when ProcessPrice returns false.
		/// </summary>
		bool OpenSkill(IList<SkillEntry> skills, uint skillID) {
			var skillType = ScriptableSingleton<App.Game.GameConfigurator>.Instance.Skills[skillID];
			var skill = skills.FirstOrDefault(x => x.SkillID == skillID);
			if (skill == null) {
				skill = new SkillEntry();
				skill.SkillID = skillID;
				skill.Grade = 0;
				skills.Add(skill);
			}

			if (skill.Grade >= skillType.MaxGrade) {
				return false;
			}

			uint priceIndex = skill.Grade;
			if (!ProcessPrice(skillType.Price[(int)priceIndex])) {
				return false;
			}

			skill.Grade++;
			return true;
		}

		/// <summary>
		/// Gold and silver are deducted with no balance check. Only a token that is missing or
		/// below the required count makes this return false, and tokens already handled in the loop
		/// keep their deductions.
		/// </summary>
		bool ProcessPrice(ConfigPrice.Price price) {
			if (price.Gold > 0) {
				pdata.Stats.Gold -= price.Gold;
			}

			if (price.Silver > 0) {
				pdata.Stats.Silver -= price.Silver;
			}

			foreach (var it in price.Tokens) {
				var resTok = pdata.Tokens.List.FirstOrDefault(x => x.TokenTypeID == it.TokenTypeID);
				if (resTok == null || resTok.Count < it.Count) {
					return false;
				} else {
					resTok.Count -= (int)it.Count;
				}
			}

			return true;
		}
		/// <summary>
		/// Highest blob inventory id handed out so far. Each new blob takes the next value after
		/// UpdateCounters syncs this field with the inventory.
		/// </summary>
		uint blobInvIDCounter = 0;
		/// <summary>
		/// Collects rewards while a chest is being opened. It is null outside that window, so
		/// ProcessReward records nothing then.
		/// </summary>
		ConfigRewards.RewardList addedRewards;
		void ProcessReward(ConfigRewards.Reward reward) {
			// Any reward, paid or not, sets FirstPaymentDone.
			pdata.Offers.FirstPaymentDone = true;

			// Blob types the player already owns are skipped, so a blob is never duplicated.
			// Consumables, tokens and chests add to their existing counts instead.
			foreach (var it in reward.BlobTypeIDs) {
				var blob = pdata.Inventory.Blobs.FirstOrDefault(x => x.Type == it);
				if (blob == null) {
					blob = new BlobEntry();
					blob.Type = it;
					UpdateCounters();
					blob.BlobInvID = ++blobInvIDCounter;
					pdata.Inventory.Blobs.Add(blob);
				}
			}

			foreach (var it in reward.Consumables) {
				var res = pdata.Inventory.Consumables.FirstOrDefault(x => x.ConsumableTypeID == it.ConsumableTypeID);
				if (res == null) {
					res = new ConsumableEntry();
					res.ConsumableTypeID = it.ConsumableTypeID;
					pdata.Inventory.Consumables.Add(res);
				}

				res.Count += it.Count;
			}

			if (reward.Gold > 0) {
				pdata.Stats.Gold += (uint)reward.Gold;
			}

			if (reward.Silver > 0) {
				pdata.Stats.Silver += (uint)reward.Silver;
			}

			foreach (var it in reward.Tokens) {
				var res = pdata.Tokens.List.FirstOrDefault(x => x.TokenTypeID == it.TokenTypeID);
				if (res == null) {
					res = new Token();
					res.TokenTypeID = it.TokenTypeID;
					pdata.Tokens.List.Add(res);
				}

				res.Count += (int)it.Count;
			}

			// Multipliers only ever go up. Raising the silver multiplier also moves
			// TotalSilverInBattle into Silver and resets it to zero.
			if (reward.ScoreMultiplier > pdata.Stats.ScoreMultiplier) {
				pdata.Stats.ScoreMultiplier = reward.ScoreMultiplier;
			}

			if (reward.SilverMultiplier > pdata.Stats.SilverMultiplier) {
				pdata.Stats.SilverMultiplier = reward.SilverMultiplier;
				pdata.Stats.Silver += pdata.Stats.TotalSilverInBattle;
				pdata.Stats.TotalSilverInBattle = 0;
			}

			foreach (var it in reward.Chests) {
				var res = pdata.Chests.Chests_.FirstOrDefault(x => x.ChestTypeID == it.ChestTypeID);
				if (res == null) {
					res = new ChestEntry();
					res.ChestTypeID = it.ChestTypeID;
					pdata.Chests.Chests_.Add(res);
				}

				res.Count += it.Count;
			}

			if (addedRewards != null) {
				addedRewards.List.Add(reward);
			}			
		}

		/// <summary>
		/// Requires addedRewards to be non-null, because it tags every collected reward after
		/// rolling. This holds when it is called from the R_OpenChest callback.
		/// </summary>
		void ProcessChest(ChestEntry chest) {
			var chestType = ScriptableSingleton<App.Game.GameConfigurator>.Instance.Chests[chest.ChestTypeID];
			ProcessReward(chestType.GuaranteedReward);

			foreach (var it in chestType.Rolls) {
				for (uint i = 0; i < it.RollCount; i++) {
					var group = chestType.RewardGroups.First(x => x.GroupTypeID == it.GroupTypeID);
					// Each roll starts at the configured group's position and may land on that
					// group or on any group listed after it. Then a random lot of the chosen group
					// is granted.
					int rollFrom = chestType.RewardGroups.IndexOf(group);
					int newGroupIndex = UnityEngine.Random.Range(rollFrom, chestType.RewardGroups.Count);

					var configGroup = ScriptableSingleton<App.Game.GameConfigurator>.Instance.RewardGroups[chestType.RewardGroups[newGroupIndex].GroupTypeID];
					int rewardIndex = UnityEngine.Random.Range(0, configGroup.Lots.Count);
					ProcessReward(configGroup.Lots[rewardIndex]);
				}
			}

			var groupsIds = ScriptableSingleton<App.Game.GameConfigurator>.Instance.RewardGroups.Keys.ToList();
			// Each reward collected so far, the guaranteed one included, gets a random
			// ChestGroupID taken from all configured reward groups.
			foreach (var it in addedRewards.List) {
				it.ChestGroupID = groupsIds[UnityEngine.Random.Range(0, groupsIds.Count)];
			}

			chest.Count--;
		}
		#endregion

		#region Interface

		// test helper
		public global::PData.PData pdata {
			get; private set;
		}

		// process request and resolve callbacks
		public bool Update(float dt) {
			// Accumulates the clock that AddRequestResolve uses for due times. Returns true when
			// at least one scheduled callback ran during this call.
			time += dt;

			UpdateRequestPooling();
			return UpdateRequestsResolve();
		}

		#endregion

		#region Update
		void UpdateRequestPooling() {
			RequestBase request = Requester.PopRequest();
			if (request != null) {
				try {
					// Clears addedRewards before dispatch so rewards granted outside a chest
					// opening are not recorded. Exceptions from the visitor are logged and the
					// request is dropped.
					addedRewards = null;
					request.AcceptVisitor(this);
				} catch (Exception e) {
					UnityEngine.Debug.LogError(e);
				}
			}
		}

		bool UpdateRequestsResolve() {
			bool hasAny = false;
			// A due entry is removed in finally, so it runs at most once even if it throws. The
			// index is stepped back after each removal so the entry that shifts into place is not
			// skipped.
			for (int i = 0; i < actionsByTime.Count; i++) {
				if (time >= actionsByTime[i].Key) {
					try {
						actionsByTime[i].Value();
					} catch (Exception e) {
						UnityEngine.Debug.LogError(e);
					} finally {
						actionsByTime.RemoveAt(i);
						--i;
						hasAny = true;
					}
				}
			}

			return hasAny;
		}

		float time = 0;
		/// <summary>
		/// Schedules the callback at the current time plus a random float delay from the type's
		/// range. For example, an R_OpenChest visited at time 10 resolves at a moment from 10.01 to
		/// 10.1.
		/// </summary>
		void AddRequestResolve(IRequest request, Action callback) {
			float min = this.lagMin;
			float max = this.lagMax;

			KeyValuePair<float, float> lags;
			if (specificLagByType.TryGetValue(request.GetType(), out lags)) {
				min = lags.Key;
				max = lags.Value;
			}

			actionsByTime.Add(new KeyValuePair<float, Action>(time + UnityEngine.Random.Range(min, max), callback));
		}
		#endregion
	}
}
