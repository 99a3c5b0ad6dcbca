/*
 * Protobuf enum naming the operations that log entries record, numbered 0 to 22 with no gaps.
 * OriginalName keeps each schema spelling for reflection, and because the numbers are the wire
 * form, existing entries keep their numbers and new ones go after 22.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace ConfigLogs {

  #region Enums
  public enum LogOperations {
    /// <summary>
    /// just reserve this value
    /// </summary>
    [pbr::OriginalName("OPERATION_RESERVED")] OperationReserved = 0,
    /// <summary>
    /// Real operations start at 1, so an unset field, which decodes to the proto3 default 0, reads
    /// as OperationReserved and not as OperationBattle.
    /// </summary>
    [pbr::OriginalName("OPERATION_BATTLE")] OperationBattle = 1,
    [pbr::OriginalName("OPERATION_BATTLE_CONTINUE_PLAYING")] OperationBattleContinuePlaying = 2,
    [pbr::OriginalName("OPERATION_BUY_GOLD")] OperationBuyGold = 3,
    [pbr::OriginalName("OPERATION_BUY_BLOB")] OperationBuyBlob = 4,
    [pbr::OriginalName("OPERATION_CONVERT_GOLD")] OperationConvertGold = 5,
    [pbr::OriginalName("OPERATION_RUN_ROULETTE")] OperationRunRoulette = 6,
    [pbr::OriginalName("OPERATION_OPEN_BLOB_SKILL")] OperationOpenBlobSkill = 7,
    [pbr::OriginalName("OPERATION_OPEN_ACCOUNT_SKILL")] OperationOpenAccountSkill = 8,
    [pbr::OriginalName("OPERATION_BUY_TOKENS")] OperationBuyTokens = 9,
    /// <summary>
    /// OperationMakePurchaseIngame 10 and OperationMakePurchase 11 are separate values, so a switch
    /// on this enum has to handle each one on its own.
    /// </summary>
    [pbr::OriginalName("OPERATION_MAKE_PURCHASE_INGAME")] OperationMakePurchaseIngame = 10,
    [pbr::OriginalName("OPERATION_MAKE_PURCHASE")] OperationMakePurchase = 11,
    [pbr::OriginalName("OPERATION_GET_MISSION_REWARD")] OperationGetMissionReward = 12,
    [pbr::OriginalName("OPERATION_SKIP_SUB_MISSION")] OperationSkipSubMission = 13,
    [pbr::OriginalName("OPERATION_GET_ACHIEVEMENT_REWARD")] OperationGetAchievementReward = 14,
    [pbr::OriginalName("OPERATION_ADS_WATCHED")] OperationAdsWatched = 15,
    [pbr::OriginalName("OPERATION_OPEN_CHEST")] OperationOpenChest = 16,
    [pbr::OriginalName("OPERATION_REOPEN_CHEST")] OperationReopenChest = 17,
    [pbr::OriginalName("OPERATION_GET_QUEST_REWARD")] OperationGetQuestReward = 18,
    [pbr::OriginalName("OPERATION_ACCEPT_WEEKLY_RATING")] OperationAcceptWeeklyRating = 19,
    [pbr::OriginalName("OPERATION_TESTING")] OperationTesting = 20,
    [pbr::OriginalName("OPERATION_TUTORIAL")] OperationTutorial = 21,
    /// <summary>
    /// OperationInvites 22 is the highest value, so a switch covering 0 to 22 handles every
    /// declared operation.
    /// </summary>
    [pbr::OriginalName("OPERATION_INVITES")] OperationInvites = 22,
  }

  #endregion

}

#endregion Designer generated code
