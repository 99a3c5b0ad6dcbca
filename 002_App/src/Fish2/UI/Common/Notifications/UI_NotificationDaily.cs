/*
 * Builds a pooled daily-quest notification. Create spawns the prefab from the "UI DefaultPool"
 * pool under a target transform and then calls MountModel. MountModel stores the zero-based day
 * index and fills the caption and description from the quest model. GetTweensShowProgress reads
 * that stored index, so MountModel has to run before the tween chain is built.
 */
using UnityEngine;
  using PathologicalGames;

  namespace Fish2.UI.Common.Notifications
  {
      public class UI_NotificationDaily : Base.UI_NotificationWithProgress<Helpers.UI_ProgressStar>
      {
          public new const string PrefabName = "UI.Notification.Daily";

          [SerializeField]
          private Helpers.UI_ProgressStar[] stars;

          // Indexed starts with 0
          private int weekProgressDepth;

          protected override void Validate()
          {
              base.Validate();
          }

          protected override void InitialPrepare()
          {
              base.InitialPrepare();

              AttachElements(stars);
          }

          public void MountModel(global::UI.Model.Quests.UI_ModelQuest model, int depth)
          {
              // Stored here because GetTweensShowProgress reads it later; a depth of 0 is shown as
              // day 1 in the caption.
              weekProgressDepth = depth;
              caption.text = string.Format(Language.Get("M_DAILY_DAY"), weekProgressDepth + 1);

              // Only quests that support progress get their Threshold inserted into the localized
              // description format; other quests use the localized text as is.
              if (model.IsSupportProgress)
              {
                  description.text = string.Format(Language.Get(model.StaticData.UiData.UiDescription), model.StaticData.Threshold);
              }
              else
              {
                  description.text = Language.Get(model.StaticData.UiData.UiDescription);
              }
          }

          public override AbstractGoTweenCollection GetTweensShowProgress()
          {
              // Tweens the named int property to the day index over two steps, waits another two
              // steps, and then plays the base progress tweens.
              GoTweenChain sequence = new GoTweenChain().append(
                  new GoTween(this, step * 2.0f, new GoTweenConfig()
                  .intProp(cTweenPropertyName, weekProgressDepth)
                  .setEaseType(GoEaseType.Linear)))
                  .appendDelay(step * 2.0f)
                  .append(base.GetTweensShowProgress())
                  ;
              return sequence;
          }

          public static UI_NotificationDaily Create(Transform targetDestination, global::UI.Model.Quests.UI_ModelQuest model, int depth)
          {
              SpawnPool pool = PoolManager.Pools["UI DefaultPool"];
              UI_NotificationDaily notification = pool.Spawn(PrefabName, targetDestination).GetComponent<UI_NotificationDaily>();
              notification.MountModel(model, depth);
              return notification;
          }
      }
  }
