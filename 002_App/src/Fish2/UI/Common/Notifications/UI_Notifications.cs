/*
 * Turns model events about achievements, missions, quests, alerts and banners into on-screen
 * notifications. Start subscribes to list-level events, and their handlers then subscribe to each
 * achievement rank, sub-mission and quest; the battle model feeds the same per-item handlers
 * directly. Achievement notifications are added at once, while missions, alerts, quests and
 * banners are gathered in hash sets and turned into notifications in Update, once per frame.
 * isInitializing is raised around each subscription block so that handlers ignore callbacks
 * arriving during it. OnDestroy unsubscribes from the model events and from each item in the
 * current achievement, mission and quest lists.
 */
using UnityEngine;
  using System.Collections;
  using System.Collections.Generic;
  using PathologicalGames;
  using UI.Model.Achievements;
  using System.Collections.ObjectModel;

  namespace Fish2.UI.Common.Notifications
  {
      public class UI_Notifications : UI_Announcer<Base.UI_Notification>
      {
          /// <summary>
          /// Caps only banners: Update adds a banner just while the announcer's Count is below this
          /// value.
          /// </summary>
          [SerializeField]
          private int maxQueueSize = 3;

          /// <summary>
          /// Hash sets collapse repeated reports of the same item within one frame into a single
          /// notification; Update empties them after each pass.
          /// </summary>
          HashSet<global::UI.Model.Missions.UI_ModelSubMission> missionsQueue = new HashSet<global::UI.Model.Missions.UI_ModelSubMission>();
          HashSet<global::UI.Model.Quests.UI_ModelQuest> questsQueue = new HashSet<global::UI.Model.Quests.UI_ModelQuest>();
          HashSet<ushort> bannersQueue = new HashSet<ushort>();
          HashSet<ushort> alertsQueue = new HashSet<ushort>();

          private bool isInitializing = false;

          private void Start()
          {
              // Kept true while subscribing, so any handler invoked during the subscriptions
              // returns without queuing anything.
              isInitializing = true;

              global::UI.Model.UI_Model.Achievements.WhenAchievementsChangeEvent += OnAchievementsChanged;
              global::UI.Model.UI_Model.Missions.WhenMissionsChangeEvent += OnMissionsChanged;
              global::UI.Model.UI_Model.Quests.WhenQuestsReadyEvent += OnQuestsChanged;
              global::UI.Model.UI_Model.Alerts.onAdded += OnAlertsChanged;
              global::UI.Model.UI_Model.Battle.OnAchievementRankStateChangedEvent += OnAchievementRankProgressChanged;
              global::UI.Model.UI_Model.Battle.OnSubMissionProgressChangedEvent += OnSubMissionProgressChanged;
              global::UI.Model.UI_Model.Battle.OnQuestStateChangedEvent += OnQuestProgressChanged;
              global::UI.Model.UI_Model.Battle.OnBannerAddedEvent += OnBannerAdded;

              isInitializing = false;
          }

          // Use this for initialization
          protected override void Awake()
          {
              base.Awake();
              instance = this;
          }

          protected override void OnDestroy()
          {
              instance = null;

              // Unsubscribes from the list events and from every rank, sub-mission and quest in
              // the current lists, mirroring the subscriptions made by the change handlers.
              global::UI.Model.UI_Model.Alerts.onAdded -= OnAlertsChanged;
              global::UI.Model.UI_Model.Achievements.WhenAchievementsChangeEvent -= OnAchievementsChanged;
              foreach (global::UI.Model.Achievements.UI_ModelAchievement achievement in global::UI.Model.UI_Model.Achievements.AchievementsList)
              {
                  foreach (global::UI.Model.Achievements.UI_ModelAchievementRank rank in achievement.Ranks)
                  {
                      rank.OnProgressStateChangeEvent -= OnAchievementRankProgressChanged;
                  }
              }

              global::UI.Model.UI_Model.Missions.WhenMissionsChangeEvent -= OnMissionsChanged;
              foreach (var item in global::UI.Model.UI_Model.Missions.MissionsContainer)
              {
                  foreach (var subMission in item.SubMissions)
                  {
                      subMission.OnProgressStateChangeEvent -= OnSubMissionProgressChanged;
                  }
              }

              global::UI.Model.UI_Model.Quests.WhenQuestsReadyEvent -= OnQuestsChanged;
              foreach (var item in global::UI.Model.UI_Model.Quests.Quests)
              {
                  item.OnStateChangedEvent -= OnQuestProgressChanged;
              }

              global::UI.Model.UI_Model.Battle.OnAchievementRankStateChangedEvent -= OnAchievementRankProgressChanged;
              global::UI.Model.UI_Model.Battle.OnSubMissionProgressChangedEvent -= OnSubMissionProgressChanged;
              global::UI.Model.UI_Model.Battle.OnQuestStateChangedEvent -= OnQuestProgressChanged;
              global::UI.Model.UI_Model.Battle.OnBannerAddedEvent -= OnBannerAdded;
          }

          // Update is called once per frame
          protected virtual void Update()
          {
              // The flush order is missions, alerts, quests, banners, which is also the order in
              // which their notifications are passed to Add within a frame.
              foreach (var item in missionsQueue)
              {
                  this.Add(Notifications.UI_NotificationMission.Create(this.transform, item));
              }
              missionsQueue.Clear();

              foreach (var item in alertsQueue)
              {
                  this.Add(Notifications.UI_NotificationAlert.Create(this.transform, item));
              }
              alertsQueue.Clear();

              foreach (var item in questsQueue)
              {
                  // Quests with a negative actuality index are dropped. A non-negative index
                  // becomes the day depth of the daily notification, so index 2 shows as day 3.
                  int index = global::UI.Model.UI_Model.Quests.GetQuestActualityIdx(item);
                  if (index >= 0)
                  {
                      this.Add(Notifications.UI_NotificationDaily.Create(this.transform, item, index));
                  }
              }
              questsQueue.Clear();

              foreach (var banner in bannersQueue)
              {
                  // Count is checked before each banner. With maxQueueSize 3 and Count already at
                  // 3, every banner queued this frame is discarded, because the set is cleared
                  // right after.
                  if (Count < maxQueueSize)
                  {
                      this.Add(Notifications.UI_NotificationBanner.Create(this.transform, banner));
                  }
              }
              bannersQueue.Clear();
          }

          void OnAchievementsChanged(ReadOnlyCollection<global::UI.Model.Achievements.UI_ModelAchievement> achievements)
          {
              isInitializing = true;
              foreach (var achievement in achievements)
              {
                  foreach (var rank in achievement.Ranks)
                  {
                      // Removing before adding keeps each rank subscribed only once, even when the
                      // achievement list is reported again.
                      rank.OnProgressStateChangeEvent -= OnAchievementRankProgressChanged;
                      rank.OnProgressStateChangeEvent += OnAchievementRankProgressChanged;
                  }
              }
              isInitializing = false;
          }

          void OnMissionsChanged(IList<global::UI.Model.Missions.UI_ModelMission> missions)
          {
              isInitializing = true;
              foreach (var mission in missions)
              {
                  foreach (var subMission in mission.SubMissions)
                  {
                      // The progress handler unsubscribes a sub-mission when it reports Completed
                      // or Rewarded, so each subscription yields at most one queued notification.
                      subMission.OnProgressStateChangeEvent += OnSubMissionProgressChanged;
                  }
              }
              isInitializing = false;
          }

          void OnAlertsChanged(ushort type)
          {
              // Ничего не делаем если это первичная инициализация UI_Model
              if (isInitializing) return;

              // Иначе показываем alert
              if (false == alertsQueue.Contains(type))
              {
                  alertsQueue.Add(type);
              }
          }

          void OnQuestsChanged(IList<global::UI.Model.Quests.UI_ModelQuest> quests)
          {
              isInitializing = true;

              foreach (var quest in quests)
              {
                  quest.OnStateChangedEvent += OnQuestProgressChanged;
              }

              isInitializing = false;
          }

          void OnAchievementRankProgressChanged(global::UI.Model.Achievements.UI_ModelAchievementRank rank, global::UI.Model.Tasks.eProgressState state)
          {
              if (isInitializing) return;

              // Completed and Rewarded both count. The rank is unsubscribed from its own event so
              // it cannot raise a second notification through it, and the notification is added at
              // once instead of waiting for Update.
              if (state == global::UI.Model.Tasks.eProgressState.Completed || state == global::UI.Model.Tasks.eProgressState.Rewarded)
              {
                  rank.OnProgressStateChangeEvent -= OnAchievementRankProgressChanged;
                  this.Add(Notifications.UI_NotificationAchievement.Create(this.transform, rank));
              }
          }

          void OnSubMissionProgressChanged(global::UI.Model.Missions.UI_ModelSubMission subMission, global::UI.Model.Tasks.eProgressState state)
          {
              if (isInitializing) return;

              if (state == global::UI.Model.Tasks.eProgressState.Completed || state == global::UI.Model.Tasks.eProgressState.Rewarded)
              {
                  subMission.OnProgressStateChangeEvent -= OnSubMissionProgressChanged;
                  missionsQueue.Add(subMission);
              }
          }

          void OnQuestProgressChanged(global::UI.Model.Quests.UI_ModelQuest model, global::UI.Model.Quests.eQuestState state)
          {
              if (isInitializing) return;

              // Quest handlers stay subscribed after completion. A quest that is Completed and
              // later RewardReady in a different frame is queued again; within one frame the hash
              // set keeps a single entry.
              if (state == global::UI.Model.Quests.eQuestState.Completed || state == global::UI.Model.Quests.eQuestState.RewardReady)
              {
                  questsQueue.Add(model);
              }
          }

          void OnBannerAdded(ushort type)
          {
              if (isInitializing) return;

              // Banners are queued even when the cap is reached; the cap is applied only when
              // Update drains the queue.
              bannersQueue.Add(type);
          }

          /// <summary>
          /// Set to this object in Awake and cleared in OnDestroy.
          /// </summary>
          private static UI_Notifications instance = null;
      }
  }
