#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace AccountCommands {

  #region Enums
    /// <summary>
    /// Command codes. In C#, default(COMMANDS) is 0, so an unassigned value reads as
    /// CmdEnqueueBattleId rather than as no command.
    /// </summary>
    public enum COMMANDS {
      [pbr::OriginalName("CMD_ENQUEUE_BATTLE_ID")] CmdEnqueueBattleId = 0,
      [pbr::OriginalName("CMD_UPDATE_USER_NAME")] CmdUpdateUserName = 1,
      [pbr::OriginalName("CMD_MOUNT_EQS")] CmdMountEqs = 2,
      [pbr::OriginalName("CMD_DISMOUNT_EQS")] CmdDismountEqs = 3,
      [pbr::OriginalName("CMD_OPEN_BLOB_SKILL")] CmdOpenBlobSkill = 4,
      [pbr::OriginalName("CMD_OPEN_ACCOUNT_SKILL")] CmdOpenAccountSkill = 5,
      [pbr::OriginalName("CMD_MAKE_PURCHASE_REAL")] CmdMakePurchaseReal = 6,
      [pbr::OriginalName("CMD_MAKE_PURCHASE_INGAME")] CmdMakePurchaseIngame = 7,
      [pbr::OriginalName("CMD_GET_ACHIEVEMENT_REWARD")] CmdGetAchievementReward = 8,
      [pbr::OriginalName("CMD_RESERVED")] CmdReserved = 9,
      [pbr::OriginalName("CMD_SKIP_SUB_MISSION")] CmdSkipSubMission = 10,
      [pbr::OriginalName("CMD_ADD_SOCIAL_NETWORK")] CmdAddSocialNetwork = 11,
      [pbr::OriginalName("CMD_SOCIAL_NETWORK_GET_FRIENDS_LADDER")] CmdSocialNetworkGetFriendsLadder = 12,
      [pbr::OriginalName("CMD_GET_GLOBAL_LEADER_BOARD")] CmdGetGlobalLeaderBoard = 13,
      [pbr::OriginalName("CMD_GET_WEEKLY_LEADER_BOARD")] CmdGetWeeklyLeaderBoard = 14,
      [pbr::OriginalName("CMD_GET_CONFIGS")] CmdGetConfigs = 15,
      [pbr::OriginalName("CMD_GET_QUEST_REWARD")] CmdGetQuestReward = 16,
      [pbr::OriginalName("CMD_RUN_ROULETTE")] CmdRunRoulette = 17,
      [pbr::OriginalName("CMD_OPEN_CHEST")] CmdOpenChest = 18,
      [pbr::OriginalName("CMD_ADS_WATCHED")] CmdAdsWatched = 19,
      [pbr::OriginalName("CMD_REOPEN_CHEST")] CmdReopenChest = 20,
      [pbr::OriginalName("CMD_ADS_START_WATCHING")] CmdAdsStartWatching = 21,
      [pbr::OriginalName("CMD_UPDATE_REGION")] CmdUpdateRegion = 22,
      [pbr::OriginalName("CMD_CONVERT_GOLD_TO_SILVER")] CmdConvertGoldToSilver = 23,
      [pbr::OriginalName("CMD_BUY_TOKENS")] CmdBuyTokens = 24,
      [pbr::OriginalName("CMD_ACCEPT_WEEKLY_RATING")] CmdAcceptWeeklyRating = 25,
      [pbr::OriginalName("CMD_GET_BATTLE_RESULTS")] CmdGetBattleResults = 26,
      [pbr::OriginalName("CMD_DELETE_SOCIAL_NETWORK")] CmdDeleteSocialNetwork = 27,
      [pbr::OriginalName("CMD_GET_LAST_SYS_MESSAGES")] CmdGetLastSysMessages = 28,
      [pbr::OriginalName("CMD_GET_LAST_USER_MESSAGES")] CmdGetLastUserMessages = 29,
      [pbr::OriginalName("CMD_SET_LAST_VIEW_SYS_MSG_ID")] CmdSetLastViewSysMsgId = 30,
      [pbr::OriginalName("CMD_SET_LAST_VIEW_USER_MSG_ID")] CmdSetLastViewUserMsgId = 31,
      [pbr::OriginalName("CMD_COMPLETE_TUTORIAL")] CmdCompleteTutorial = 32,
      [pbr::OriginalName("CMD_CLEAR_TUTORIAL")] CmdClearTutorial = 33,
      [pbr::OriginalName("CMD_SEND_LOG_INFO")] CmdSendLogInfo = 34,
      [pbr::OriginalName("CMD_SEND_MARKETING_CONVERSION_DATA")] CmdSendMarketingConversionData = 35,
      [pbr::OriginalName("CMD_ADS_NOT_WATCHED")] CmdAdsNotWatched = 36,
      [pbr::OriginalName("CMD_UPDATE_PUSH_TOKEN")] CmdUpdatePushToken = 37,
      [pbr::OriginalName("CMD_SEND_MARKET_RATED")] CmdSendMarketRated = 38,
      [pbr::OriginalName("CMD_ACTIVATE_INVITE")] CmdActivateInvite = 39,
      [pbr::OriginalName("CMD_CHECK_INVITES")] CmdCheckInvites = 40,
      /// <summary>
      /// The highest code is 41, so a new command takes 42. Reusing an existing number would give
      /// two meanings to one wire value.
      /// </summary>
      [pbr::OriginalName("CMD_GET_SESSION_TIME_LEFT")] CmdGetSessionTimeLeft = 41,
    }

    /// <summary>
    /// Result codes. Zero is ResSuccess, so an uninitialised C# ERRORS value looks successful.
    /// Every other code signals failure, bad arguments, a conflict, or a need to retry or update
    /// configs.
    /// </summary>
    public enum ERRORS {
      [pbr::OriginalName("RES_SUCCESS")] ResSuccess = 0,
      [pbr::OriginalName("RES_FAILURE")] ResFailure = 1,
      [pbr::OriginalName("RES_WRONG_ARGS")] ResWrongArgs = 2,
      [pbr::OriginalName("RES_NON_PLAYER")] ResNonPlayer = 3,
      [pbr::OriginalName("RES_NEED_UPDATE_CONFIGS")] ResNeedUpdateConfigs = 4,
      [pbr::OriginalName("RES_SOCIAL_NETWORK_CONFLICT")] ResSocialNetworkConflict = 5,
      [pbr::OriginalName("RES_NEED_RETRY")] ResNeedRetry = 6,
    }

    /// <summary>
    /// Resurrection choices, sent as 0 to 4. default(ResurectionType) is RtUseLeave.
    /// </summary>
    public enum ResurectionType {
      [pbr::OriginalName("RT_USE_LEAVE")] RtUseLeave = 0,
      [pbr::OriginalName("RT_USE_GOLD")] RtUseGold = 1,
      [pbr::OriginalName("RT_USE_ADS")] RtUseAds = 2,
      [pbr::OriginalName("RT_USE_FREE_RESPAWN")] RtUseFreeRespawn = 3,
      [pbr::OriginalName("RT_USE_LOW_SILVER")] RtUseLowSilver = 4,
    }

    /// <summary>
    /// Reasons a battle ended, sent as 0 to 2. default(BattleEndTypes) is TypeSelf.
    /// </summary>
    public enum BattleEndTypes {
      [pbr::OriginalName("TYPE_SELF")] TypeSelf = 0,
      [pbr::OriginalName("TYPE_PLAYER_KILLED")] TypePlayerKilled = 1,
      [pbr::OriginalName("TYPE_TIME_ENDED")] TypeTimeEnded = 2,
    }
  #endregion

}

#endregion Designer generated code
