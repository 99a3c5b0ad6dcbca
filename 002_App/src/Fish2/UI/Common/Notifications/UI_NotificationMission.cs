/*
 * Builds a pooled notification for a completed sub-mission. Create spawns the prefab from the "UI
 * DefaultPool" pool under a target and calls MountModel, which sets the caption, the description
 * and the multiplier score from the model. GetTweensShowProgress tweens the progress property to
 * missionStepProgress. From step 2 on, it also appends the base progress tweens and swaps the
 * description text when they start.
 */
using UnityEngine;
  using PathologicalGames;
  using UI.Model.Missions;
  using UI.Model.Rewards;

  namespace Fish2.UI.Common.Notifications
  {
      public class UI_NotificationMission : Base.UI_NotificationWithProgress<Helpers.UI_ProgressStar>
      {
          public new const string PrefabName = "UI.Notification.Mission";

          [SerializeField]
          private Helpers.UI_ProgressStar[] stars;

          [SerializeField]
          private UILabel score;

          // Indexed starts with 0
          private int missionStepProgress;

          protected override void Validate()
          {
              base.Validate();
          }

          protected override void InitialPrepare()
          {
              base.InitialPrepare();

              AttachElements(stars);
          }

          public void MountModel(UI_ModelSubMission model)
          {
              caption.text = Language.Get("M_CAPTION_MISSION"); // Задача выполнена
              // When the task tracks progress, its ProgressGoal fills the format's first slot;
              // otherwise that slot gets an empty string.
              if (model.Task.Progress.IsHaveProgress)
              {
                  description.text = string.Format(Language.Get(model.Description), model.Task.Progress.ProgressGoal);
              }
              else
              {
                  description.text = string.Format(Language.Get(model.Description), string.Empty);
              }
              // The score comes from the parent mission's first reward, read as an income
              // multiplier and rounded to the nearest whole number, so 3.0 shows as x3 and 1.6 as
              // x2.
              UI_ModelRewardIncomeMultiplier reward = model.ParentMission.Rewards.Rewards[0] as UI_ModelRewardIncomeMultiplier;
              score.text = string.Format("x{0}", Mathf.RoundToInt(reward.IncomeMultiplier));
          }

          public override AbstractGoTweenCollection GetTweensShowProgress()
          {
              GoTweenChain sequence = new GoTweenChain().append(
                  new GoTween(this, step * 2.0f, new GoTweenConfig()
                  .intProp(cTweenPropertyName, missionStepProgress)
                  .setEaseType(GoEaseType.Linear)));

              // Анимацию прогресса выводим только в том случае, если соответствующий пункт прогресса был выполнен ранее.
              if (missionStepProgress >= 2)
              {
                  var seq = base.GetTweensShowProgress();

                  // The base progress tweens follow a fixed three-second pause rather than a
                  // step-based delay like the first tween.
                  sequence
                      .appendDelay(3.0f)
                      .append(seq);
                  // The completed-missions text replaces the mission description only at the
                  // moment the base progress tweens begin, not when the chain is built.
                  seq.setOnBeginHandler(x =>
                  {
                      description.text = Language.Get("NOTIFICATION_MISSIONS_COMPLETED");
                  });
              }

              return sequence;
          }

          public static UI_NotificationMission Create(Transform targetDestination, global::UI.Model.Missions.UI_ModelSubMission model)
          {
              SpawnPool pool = PoolManager.Pools["UI DefaultPool"];
              UI_NotificationMission notification = pool.Spawn(PrefabName, targetDestination).GetComponent<UI_NotificationMission>();
              notification.MountModel(model);
              return notification;
          }
      }
  }
