/*
 * Connects the server-side Avatar entity to the battle UI and to client events. EntityUpdate
 * caches the entity as ServerAvatar. The arena enter and leave callbacks toggle InArena, and most
 * server callbacks below do nothing unless it is set. Player status changes, continue results and
 * command responses are passed on through C# events. Arena, time and continue payloads come in as
 * blobs, and the code parses them with the AccountCommands message parsers before pushing the
 * values into UI_Model.Battle.
 */
using App.Game.Requesting;
using App.Game.Model;
using App.Game.Requesting.Requests;
using Fish2.UI.Battle.Ingame.Tutorial;
using Fish2.UI.Common;
using Fish2.UI.Common.Elements.Tags;
using UI.Model;

namespace App.Game.Arena.Model
{
    public sealed class AvatarModel : EntityModelAbstract, AppModel.IAvatarExtension
    {
        /// <summary>
        /// Each event starts with a no-op handler, so the callbacks below can raise it without a
        /// null check.
        /// </summary>
        public event System.Action onServerBecamePlayer = () => { };
        public event System.Action onServerBecameNonPlayer = () => { };
        public event System.Action<ushort /*success*/, short /*sessionTimeLeft*/, short /*sessionTimeLimit*/>
            onServerContinueSuccess = (success, sessionTimeLeft, sessionTimeLimit) => { };

        public event System.Action<short /*reqid*/, AccountCommands.ERRORS /*result*/, BW.Types.Blob /*arg1*/,
                BW.Types.Blob /*arg2*/>
            onServerCommandResponse = (reqid, result, arg1, arg2) => { };

        public BW.Types.Vector3 MovementDirection { get; set; }

        #region Entity

        public override string Type => "Avatar";

        public override bool OwnerPlayer { get; set; }

        public AppModel.Avatar ServerAvatar { get; private set; }
        
        public bool IsPlayer { get; private set; }
        
        public bool InArena { get; private set; }

        public override bool HasView => false;

        /// <summary>
        /// Handlers are keyed by the exact server property name and receive ServerAvatar. The
        /// dictionary must be assigned before property changes arrive while in the arena, because
        /// onPropertyChange looks it up without a null check.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, System.Action<AppModel.Avatar>> OnPropertyChangedEvent
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike the base rule, readiness here depends only on the entity being the player with
        /// its cell part ready, not on the WorldIn flag.
        /// </summary>
        public override bool IsServerEntityReady => (entity != null && entity.isPlayer && entity.isCellPlayerReady);

        #endregion

        #region Entity callbacks

        public override void EntityUpdate(BW.Entity entity)
        {
            // The `as` cast leaves ServerAvatar null when the entity is not an AppModel.Avatar.
            ServerAvatar = entity as AppModel.Avatar;
            base.EntityUpdate(entity);
        }

        public override void ClientArenaEnter()
        {
            base.ClientArenaEnter();
            InArena = true;
        }

        public override void ClientArenaLeave()
        {
            // Calls the base leave, so the base arena removal runs here before the flag is
            // cleared.
            base.ClientArenaLeave();
            InArena = false;
        }

        #endregion

        #region Callback

        public override void onBecomePlayer()
        {
            // The base callback sets state.Player and IsPlayer is updated next, so subscribers of
            // onServerBecamePlayer already see both flags set.
            base.onBecomePlayer();
            IsPlayer = true;
            onServerBecamePlayer();
        }

        public override void onBecomeNonPlayer()
        {
            base.onBecomeNonPlayer();
            IsPlayer = false;
            onServerBecameNonPlayer();
        }

        public void onCmdResponse(short arg0, short arg1, BW.Types.Blob arg2)
        {
            // The raw short result is cast to AccountCommands.ERRORS, and Blob.Zero fills the
            // second argument so that this and the extended response share one event signature.
            onServerCommandResponse(arg0, (AccountCommands.ERRORS) arg1, arg2, BW.Types.Blob.Zero);
        }

        public void onCmdResponseExt(short arg0, short arg1, BW.Types.Blob arg2, BW.Types.Blob arg3)
        {
            onServerCommandResponse(arg0, (AccountCommands.ERRORS) arg1, arg2, arg3);
        }

        public void showNewAchievement(ushort achievementTypeID, ushort progress)
        {
            if (!InArena)
            {
                return;
            }

            // Only a progress of exactly 100 counts as completion, so a value of 99 or 101 raises
            // nothing.
            if (progress == 100)
            {
                UI_Model.Battle.RiseAchievementComplete(achievementTypeID);
            }
        }

        public void showCompletedMission(ushort missionTypeID, ushort progress)
        {
            if (!InArena)
            {
                return;
            }

            if (progress == 100)
            {
                UI_Model.Battle.RiseMissionComplete(missionTypeID);
            }
        }

        public void continuePlayingRes(ushort success, short sessionTimeLeft, short maxTimeLimit)
        {
            onServerContinueSuccess(success, sessionTimeLeft, maxTimeLimit);
        }

        public void updateArena(BW.Types.Blob message)
        {
            if (!InArena)
            {
                return;
            }

            // The blob buffer holds a serialized UpdateArenaMessage, which supplies kills, ladder
            // masses, score and silver in a single update.
            var arenaMessage = AccountCommands.UpdateArenaMessage.Parser.ParseFrom(message.buffer);

            UI_Model.Battle.UpdateKills(arenaMessage.Kills);
            UI_Model.Battle.UpdateArena(arenaMessage.LadderMass, arenaMessage.Score, arenaMessage.Silver);
            UI_Model.Battle.ScoreMultiplier = (int) ServerAvatar.scoreMultiplier;

            // Looks up this avatar's own ladder entry by comparing AvatarID with the model ID. The
            // current frenzy mass always takes the new value, while the highest only rises. For
            // example, with a highest of 500, a new value of 450 leaves 500 and a value of 600
            // replaces it. With no matching entry, neither rank is touched.
            var yourResult = arenaMessage.LadderMass.Find(x => x.AvatarID == ID);

            if (yourResult != null)
            {
                UI_Model.Battle.CurrentFrenzyRank.Mass= yourResult.Value;

                if (UI_Model.Battle.HighestFrenzyRank.Mass < yourResult.Value)
                {
                    UI_Model.Battle.HighestFrenzyRank.Mass = yourResult.Value;
                }
            }
        }

        public void updateLeftTime(BW.Types.Blob message)
        {
            if (!InArena)
            {
                return;
            }

            var arenaMessage = AccountCommands.UpdateLeftTimeMessage.Parser.ParseFrom(message.buffer);

            UI_Model.Battle.UpdateTimeLeft(arenaMessage.AteBlobID, arenaMessage.LeftTime);
        }

        public void pong()
        {
            if (!InArena)
            {
                return;
            }

            App.Net.Pinger.Pong();
        }

        public void showBanner(ushort bannerTypeID)
        {
            if (!InArena)
            {
                return;
            }

            UI_Model.Battle.RiseBanner(bannerTypeID);
        }

        public override void onPropertyChange(string propertyName)
        {
            // The base handler runs before the arena check, so it sees every change even outside
            // the arena.
            base.onPropertyChange(propertyName);

            if (!InArena)
            {
                return;
            }

            if (OnPropertyChangedEvent.ContainsKey(propertyName))
            {
                OnPropertyChangedEvent[propertyName](ServerAvatar);
            }

            if (propertyName == "incompleteTutorial")
            {
                UI_Model.Tutorial.UpdateArenaIncompleteSteps(ServerAvatar.incompleteTutorial);
            }
        }

        public void showEarnings(BW.Types.Vector2 position, BW.StreamList<AppModel.Earning> earnings)
        {
            if (!InArena)
            {
                return;
            }
        }

        /// <summary>
        /// This path is not gated by InArena. It always plays the death sound and then either shows
        /// the exit screen or asks for a continue.
        /// </summary>
        public void askForContinue(BW.Types.Blob request)
        {
            var continueMsg = AccountCommands.AskForContinueMessage.Parser.ParseFrom(request.buffer);

            AudioController.Play("a_was_killed");

            // Without a low-silver respawn, the exit-arena UI opens with the battle end type and
            // the parsed message. Otherwise a continue request using low silver is queued, and the
            // auto-respawn text shows for 5 seconds.
            if (!continueMsg.LowSilverRespawn)
            {
                UI_TagTree.Open(UI_Tag.BattleExitArena, continueMsg.BattleEndTypeID, continueMsg);
            }
            else
            {
                var request1 = Requester.Add<R_ArenaContinue>(AccountCommands.ResurectionType.RtUseLowSilver);
                UI_SceneSingleInstancer<UI_IngameTutorialManager>.Instance.ShowStatusText(Language.Get("ARENA_AUTO_RESPAWN_TEXT"), 5f);
            }
        }

        public void showCompletedQuest(ushort questTypeID, ushort progress)
        {
            if (!InArena)
            {
                return;
            }

            if (progress == 100)
            {
                UI_Model.Battle.RiseQuestComplete(questTypeID);
            }
        }

        public void onLowPlayersCount()
        {
            if (!InArena)
            {
                return;
            }

            UI_Model.Battle.RiseLowPlayersCount();
        }

        public void updateJointInfo(short idx, ushort direction)
        {
        }

        public void showEmotion(int avatarID, ushort emotionTypeID)
        {
        }

        #endregion
    }
}
