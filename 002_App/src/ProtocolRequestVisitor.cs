/*
 * Turns game request objects into server commands using a visitor. Each VisitRequest overload
 * takes one request type and does one of two things: it sends a numbered command through the base
 * or cell mailbox of the avatar or account, passing the request's Id first, or it completes the
 * request itself. Arena requests go through Avatar, and most other requests go through Account.
 * The property a handler uses must be set before that handler is visited, because neither is
 * null-checked. Most non-arena handlers first forward a Result already set on the request, then
 * cancel it when the model is not the player. Social and store requests call those services
 * instead of the server.
 */
using System;
using System.Text;
using BW.Types;
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using App.Net;
using App.Net.ProtocolBlackStars;
using App.Net.Social;
using App.Game.Requesting.Requests;
using App.Game.Requesting;
using App.Game.Arena.Model;
using App.Game.Model;
using BW;

/// <summary>
/// Each overload either hands the request to the server, the store or the social network without
/// completing it, or completes it here with Cancel, Success or its preset Result.
/// </summary>
public class ProtocolRequestVisitor : IRequestVisitor
{
    public ProtocolRequestVisitor()
    {
    }

    #region Arena

    /// <summary>
    /// Read by every arena handler and by the ad and tutorial fallbacks, so it must be assigned
    /// before those requests are visited.
    /// </summary>
    public AvatarModel Avatar { get ; set; }

    public void VisitRequest(R_ArenaActivateConsumable request)
    {
        // Arena handlers have no preset-Result check; a request is cancelled only when the avatar
        // is not the player, and otherwise is left open after the command is sent.
        if (Avatar.IsPlayer)
        {
            // The consumable id is narrowed to ushort to match the cell mailbox signature.
            Avatar.ServerAvatar.cellMB.activateConsumable((ushort)request.ConsumableId);
        }
        else
        {
            request.Complete(eRequestResult.Cancel);
        }
    }

    public void VisitRequest(R_ArenaActivateAbility request)
    {
        if (Avatar.IsPlayer)
        {
            // The second argument is always sent as 0; the input positions are passed through
            // unchanged.
            Avatar.ServerAvatar.cellMB.activateAbility(request.AbilityId, 0, request.InputPositions);
        }
        else
        {
            request.Complete(eRequestResult.Cancel);
        }
    }
    
    public void VisitRequest(R_ArenaLeave request)
    {
        if (Avatar.IsPlayer)
        {
            Avatar.ServerAvatar.baseMB.leaveArena();
        }
        else
        {
            request.Complete(eRequestResult.Cancel);
        }
    }

    public void VisitRequest(R_ArenaContinue request)
    {
        if (Avatar.IsPlayer)
        {
            // The ResType enum is sent as its integer value.
            Avatar.ServerAvatar.cellMB.continuePlaying((int)request.ResType);
        }
        else
        {
            request.Complete(eRequestResult.Cancel);
        }
    }

    public void VisitRequest(R_ArenaGetTimeLimit request)
    {
        if (Avatar.IsPlayer)
        {
            // Only the request id and command 41 are passed; no further integers are supplied.
            Avatar.ServerAvatar.baseMB.doCmdInt3(request.Id, 41);
        }
        else
        {
            request.Complete(eRequestResult.Cancel);
        }
    }
    #endregion
    
    #region Ads

    public void VisitRequest(R_AdsWatching request)
    {
    }

    #endregion

    #region Marketing

    /// <summary>
    /// Only a Result set before the visit is passed on here; a fresh request (None) sends nothing
    /// and is not completed.
    /// </summary>
    public void VisitRequest(R_MarketingConversionData request)
    {
        if (request.Result != eRequestResult.None)
        {
            request.Complete(request.Result);
        }
    }

    public void VisitRequest(R_MarketingConversionDataUpload request)
    {
        // Same order as the shared guard ValidateRequest: the preset Result wins over the player
        // check, and the return stops the command from also being sent.
        if (request.Result != eRequestResult.None)
        {
            request.Complete(request.Result);
            return;
        }
        if (Account.IsPlayer)
        {
            // The conversion data is wrapped in a Blob and sent as command 35.
            Account.ServerAccount.baseMB.doCmdBlob(request.Id, 35, new Blob(request.ConversationData));
        }
        else
        {
            request.Complete(eRequestResult.Cancel);
        }
    }
    #endregion

    #region MarketRated

    public void VisitRequest(R_MarketRated request)
    {
        if (request.Result != eRequestResult.None)
        {
            request.Complete(request.Result);
            return;
        }
        if (Account.IsPlayer)
        {
            // Rated is the first integer argument, and the second is fixed at 0.
            Account.ServerAccount.baseMB.doCmdInt2(request.Id, 38, request.Rated, 0);
        }
        else
        {
            request.Complete(eRequestResult.Cancel);
        }
    }
    #endregion

    #region SetPushTokenFCM

    public void VisitRequest(R_SetPushTokenFCM request)
    {
        if (request.Result != eRequestResult.None)
        {
            request.Complete(request.Result);
            return;
        }
        if (Account.IsPlayer)
        {
            Account.ServerAccount.baseMB.doCmdBlob(request.Id, 37, new Blob(request.Token));
        }
        else
        {
            request.Complete(eRequestResult.Cancel);
        }
    }

    #endregion

    #region AdsWatchingEnd

    public void VisitRequest(R_AdsWatchingEnd requestAds)
    {
        // Forwarding a preset Result and returning keeps an already-decided request from reaching
        // the server.
        if (requestAds.Result != eRequestResult.None)
        {
            requestAds.Complete(requestAds.Result);
            return;
        }

        if (Account.IsPlayer)
        {
            // The account is tried before the avatar. IsWatched picks the command code: true sends
            // 19 and false sends 36, with the same ad type, status and transaction id either way.
            Account.ServerAccount.baseMB.doCmdInt2Str(requestAds.Id, requestAds.IsWatched ? (short)19 : (short)36, 
                (int)requestAds.AdType, (int)requestAds.Status, requestAds.TransactionId);
        }
        else if (Avatar.IsPlayer)
        {
            Avatar.ServerAvatar.baseMB.doCmdInt2Str(requestAds.Id, requestAds.IsWatched ? (short)19 : (short)36, 
                (int)requestAds.AdType, (int)requestAds.Status, requestAds.TransactionId);
        }
        else
        {
            requestAds.Complete(eRequestResult.Cancel);
        }
    }

    #endregion

    #region AdsWatchingStart

    public void VisitRequest(R_AdsWatchingStart requestAds)
    {
        if (requestAds.Result != eRequestResult.None)
        {
            requestAds.Complete(requestAds.Result);
            return;
        }

        // Both branches use command 21, but their arguments differ: the account branch also sends
        // TransactionId as a string, while the avatar branch sends only the two integers.
        if (Account.IsPlayer)
        {
            Account.ServerAccount.baseMB.doCmdInt2Str(requestAds.Id, 21, 
                (int)requestAds.AdType, (int)requestAds.AdsResult, requestAds.TransactionId);
        }
        else if (Avatar.IsPlayer)
        {
            Avatar.ServerAvatar.baseMB.doCmdInt3(requestAds.Id, 21, 
                (int)requestAds.AdType, (int)requestAds.AdsResult);
        }
        else
        {
            requestAds.Complete(eRequestResult.Cancel);
        }
    }

    #endregion
    
    #region Tutorial

    public void VisitRequest(R_TutorialCompleteStep request)
    {
        if (request.Result != eRequestResult.None)
        {
            request.Complete(request.Result);
            return;
        }
        // Tries the account before the avatar, so when both are the player only the account
        // receives command 32.
        if (Account.IsPlayer)
        {
            Account.ServerAccount.baseMB.doCmdInt2(request.Id, 32, request.StepId);
        }
        else if (Avatar.IsPlayer)
        {
            Avatar.ServerAvatar.baseMB.doCmdInt2(request.Id, 32, request.StepId);
        }
        else
        {
            request.Complete(eRequestResult.Cancel);
        }
    }
    #endregion

    #region Account
    /// <summary>
    /// Read by ValidateRequest and by every account command, so it must be set before any of those
    /// requests are visited.
    /// </summary>
    public AccountModel Account { get; set; }

    /// <summary>
    /// Shared guard for account commands. A request that already has a Result (set before the
    /// visit, e.g. Failure) is completed with it; a fresh one (None) is cancelled when the account
    /// is not the player. Returns true only when the caller may send.
    /// </summary>
    private bool ValidateRequest(IRequest request)
    {
        if (request.Result != eRequestResult.None)
        {
            request.Complete(request.Result);
            return false;
        }
        if (!Account.IsPlayer)
        {
            request.Complete(eRequestResult.Cancel);
            return false;
        }
        return true;
    }
    
    public void VisitRequest(R_SocialNetworkFriends request)
    {
        if (!ValidateRequest(request))
            return;

        // The linked state is read from the global UI model, not from Account.Data.Stats as the
        // link and unlink handlers do; an unlinked account has the request cancelled.
        if (!UI.Model.UI_Model.Account.Stats.IsSocialLinked)
        {
            request.Complete(eRequestResult.Cancel);
            return;
        }

        // No server command is sent; the result reaches the request through its OnNativeResult
        // callback.
        SocialNetwork.Friends(request.OnNativeResult);
    }
    
    public void VisitRequest(R_ActivateInviteCode request)
    {
        if (!ValidateRequest(request))
            return;
        
        // Sends command 39 with an empty integer list and a string list holding the session token
        // at index 0 and the client version at index 1.
        Account.ServerAccount.baseMB.doCmdIntArrStrArr(request.Id, 39, new StreamList<long>(), new StringList()
        {
            request.SessionToken,
            request.VersionClient
        });
    }
    
    public void VisitRequest(R_CheckInvites request)
    {
        if (!ValidateRequest(request))
            return;
        
        // The argument layout is identical to the invite-code activation, but the command code is
        // 40.
        Account.ServerAccount.baseMB.doCmdIntArrStrArr(request.Id, 40, new StreamList<long>(), new StringList()
        {
            request.SessionToken,
            request.VersionClient
        });
    }
    
    public void VisitRequest(R_PurchaseRealPrice request)
    {
        // Skips ValidateRequest and goes straight to the store, so it runs whatever Account holds
        // and is not completed here.
        App.Game.Store.BuyProductID(request.ProductID);
    }

    public void VisitRequest(R_FacebookLink request)
    {
        if (!ValidateRequest(request))
            return;
    }

    public void VisitRequest(R_FacebookUnLink request)
    {
        if (!ValidateRequest(request))
            return;
    }

    public void VisitRequest(R_FacebookUnLinkWhenLinkFail request)
    {
        if (!ValidateRequest(request))
            return;
    }

    public void VisitRequest(R_SocialNetwokUserName request)
    {
        // No guard runs and Account is never read, so this works even when Account is unset or not
        // the player.
        SocialNetwork.UserInfo(request.UserId, request.OnNativeResult);
    }

    public void VisitRequest(R_SocialNetworkUserAvatar request)
    {
        // Uses the same UserInfo call and callback as the user-name request.
        SocialNetwork.UserInfo(request.UserId, request.OnNativeResult);
    }

    public void VisitRequest(R_SocialNetworkFriendsInvite request)
    {
        if (!ValidateRequest(request))
            return;
        
        if (!UI.Model.UI_Model.Account.Stats.IsSocialLinked)
        {
            request.Complete(eRequestResult.Cancel);
            return;
        }

        // The same linked check as the friends list applies; the invite flow then answers through
        // OnNativeResult.
        SocialNetwork.FriendsInvite(request.OnNativeResult);
    }

    public void VisitRequest(R_RegionUpdate request)
    {
        if (!ValidateRequest(request))
            return;
        
        // The request's Blob is sent as it is, as command 22.
        Account.ServerAccount.baseMB.doCmdBlob(request.Id, 22, request.Blob);
    }

    public void VisitRequest(R_GetBattleResults request)
    {
        if (!ValidateRequest(request))
            return;
        
        // Both integer arguments are fixed at 0.
        Account.ServerAccount.baseMB.doCmdInt2(request.Id, 26, 0, 0);
    }
    public void VisitRequest(R_GetProductRealPrice request)
    {
        if (!ValidateRequest(request))
            return;
        
        // Answers locally from the store's product metadata without contacting the server.
        UnityEngine.Purchasing.ProductMetadata meta = App.Game.Store.GetProductMeta(request.ProductID);
        // When the store returns null, nothing completes the request here.
        if (meta != null)
        {
            request.Complete(eRequestResult.Success, meta);
        }
    }

    public void VisitRequest(R_GetAchievementReward request)
    {
        if (!ValidateRequest(request))
            return;
        
        // Commands tied to a config table send that table's CRC. Here the CRC comes from the
        // Achievements table and follows the achievement id.
        int crc = App.Game.GameConfigurator.Instance.ConfigCRC(ConfigInitialData.InitialDataID.Achievements);
        Account.ServerAccount.baseMB.doCmdInt3(request.Id, 8, request.AchievementId, crc);
        
    }

    public void VisitRequest(R_ExchangeSilver request)
    {
        if (!ValidateRequest(request))
            return;

        int crc = App.Game.GameConfigurator.Instance.ConfigCRC(ConfigInitialData.InitialDataID.ConfigGame);
        // Gold and SilverNeed come before the CRC of the game config.
        Account.ServerAccount.baseMB.doCmdInt3(request.Id, 23, request.Gold, request.SilverNeed, crc);
    }

    public void VisitRequest(R_ExchangeTokens request)
    {
        if (!ValidateRequest(request))
            return;

        int crc = App.Game.GameConfigurator.Instance.ConfigCRC(ConfigInitialData.InitialDataID.Tokens);
        // Unlike the Int3 calls, the CRC comes first here, then Count, then TokenTypeID as the
        // string argument.
        Account.ServerAccount.baseMB.doCmdInt2Str(request.Id, 24, crc, request.Count, request.TokenTypeID);
    }

    public void VisitRequest(R_PurchaseInGame request)
    {
        if (!ValidateRequest(request))
            return;
        
        int crc = App.Game.GameConfigurator.Instance.ConfigCRC(ConfigInitialData.InitialDataID.InternalLots);
        // The integer order is CRC then 0, with the product id sent as the string.
        Account.ServerAccount.baseMB.doCmdInt2Str(request.Id, 7, crc, 0, request.ProductID);
    }

    public void VisitRequest(R_PaymentVerification request)
    {
        if (!ValidateRequest(request))
            return;
        
        int crc = App.Game.GameConfigurator.Instance.ConfigCRC(ConfigInitialData.InitialDataID.ExternalLots);
        Debug.Log("crc32 " + crc);
        
        // The integer list carries the CRC of the external lots at index 0 and IsRestoring at
        // index 1; request.List supplies the strings.
        StreamList<long> args = new StreamList<long>(){crc, request.IsRestoring};
        Account.ServerAccount.baseMB.doCmdIntArrStrArr(request.Id, 6, args, request.List);
    }
    
    public void VisitRequest(R_SocialNetworkLink request)
    {
        if (!ValidateRequest(request))
            return;
        
        // An account that is already linked gets Success at once, with an empty string, a message
        // and ResSuccess, and no command is sent.
        if (Account.Data.Stats.IsLinkedToSocialNetwork)
        {
            request.Complete(eRequestResult.Success, string.Empty, "already linked state", AccountCommands.ERRORS.ResSuccess);
        }
        else
        {
            // TypeLink is passed as the integer list and request.List as the strings, as command
            // 11.
            Account.ServerAccount.baseMB.doCmdIntArrStrArr(request.Id, 11, request.TypeLink, request.List);
        }
    }

    public void VisitRequest(R_SocialNetworkUnLink request)
    {
        if (!ValidateRequest(request))
            return;
        
        // Mirror of linking: an account that is not linked gets Success with null payloads and no
        // server call.
        if (!Account.Data.Stats.IsLinkedToSocialNetwork)
        {
            request.Complete(eRequestResult.Success, null, null, AccountCommands.ERRORS.ResSuccess);
        }
        else
        {
            // The integer list is empty and only request.List is sent, as command 27.
            Account.ServerAccount.baseMB.doCmdIntArrStrArr(request.Id, 27, new StreamList<long>(), request.List);
        }
    }

    public void VisitRequest(R_SocialNetworkFriendsLadder request)
    {
        if (!ValidateRequest(request))
            return;
        
        // Command 12 with an empty integer list and request.List as the strings.
        Account.ServerAccount.baseMB.doCmdIntArrStrArr(request.Id, 12, new StreamList<long>(), request.List);
    }

    public void VisitRequest(R_SkipSubMission request)
    {
        if (!ValidateRequest(request))
            return;
        
        int crc = App.Game.GameConfigurator.Instance.ConfigCRC(ConfigInitialData.InitialDataID.Missions);
        // The sub-mission type id is followed by the CRC of the Missions table.
        Account.ServerAccount.baseMB.doCmdInt3(request.Id, 10, request.SubMissionTypeID, crc);
    }

    public void VisitRequest(R_OpenBlobSkill request)
    {
        if (!ValidateRequest(request))
            return;
        
        int crc = App.Game.GameConfigurator.Instance.ConfigCRC(ConfigInitialData.InitialDataID.Skills);
        // The blob type and skill id are followed by the CRC of the Skills table.
        Account.ServerAccount.baseMB.doCmdInt3(request.Id, 4, request.BlobTypeID, request.SkillID, crc);
    }

    public void VisitRequest(R_OpenBonusSkill request)
    {
        if (!ValidateRequest(request))
            return;
        
        int crc = App.Game.GameConfigurator.Instance.ConfigCRC(ConfigInitialData.InitialDataID.Skills);
        // Unlike the blob skill, this uses Int2 with the skill id and the Skills CRC, as command
        // 5.
        Account.ServerAccount.baseMB.doCmdInt2(request.Id, 5, request.SkillID, crc);
    }

    public void VisitRequest(R_ArenaEnter request)
    {
        if (!ValidateRequest(request))
            return;

        // The battle type comes from the global game config, not from the request, and is sent as
        // an int.
        Account.ServerAccount.baseMB.doCmdInt3(request.Id, 0, request.BlobTypeId, (int)App.Game.GameConfigurator.Instance.GlobalConfigGame.BattleType);
    }

    public void VisitRequest(R_RunRoulette request)
    {
        if (!ValidateRequest(request))
            return;
        
        // Only the command code 17 is sent; the roulette request carries no arguments.
        Account.ServerAccount.baseMB.doCmdInt3(request.Id, 17);
    }

    public void VisitRequest(R_PlayerNameChange request)
    {
        if (!ValidateRequest(request))
            return;

        Blob b = new Blob();
        // The name is encoded as UTF-8 into the blob buffer; Encoding.UTF8.GetBytes throws
        // ArgumentNullException if PlayerName is null.
        b.buffer = Encoding.UTF8.GetBytes(request.PlayerName);
        Account.ServerAccount.baseMB.doCmdBlob(request.Id, 1, b);
    }

    public void VisitRequest(R_GetConfigs request)
    {
        if (!ValidateRequest(request))
            return;
        
        // The CRC list is sent as strings, with an empty integer list.
        Account.ServerAccount.baseMB.doCmdIntArrStrArr(request.Id, 15, new StreamList<long>(), request.ListCrc);
    }

    public void VisitRequest(R_OpenChest request)
    {
        // The same guard as the other account handlers, called through this.
        if (!this.ValidateRequest(request))
            return;
        
        // The chest type is the only argument after command code 18.
        Account.ServerAccount.baseMB.doCmdInt3(request.Id, 18, request.ChestTypeID);
    }

    public void VisitRequest(R_ReOpenedChest request)
    {
        if (!this.ValidateRequest(request))
            return;
        
        // Sends command 20 with no arguments beyond the request id.
        Account.ServerAccount.baseMB.doCmdInt3(request.Id, 20);
    }

    public void VisitRequest(R_CollectQuestReward request)
    {
        if (!ValidateRequest(request))
            return;
        
        // Command 16 with no further arguments.
        Account.ServerAccount.baseMB.doCmdInt3(request.Id, 16);
    }

    public void VisitRequest(R_GetWeeklyRating request)
    {
        if (!ValidateRequest(request))
            return;
        
        // Also sent, with request id 0, by WeeklyRatingGet.
        Account.ServerAccount.baseMB.doCmdInt3(request.Id, 14);
    }

    public void VisitRequest(R_GetLastWeekReward request)
    {
        if (!ValidateRequest(request))
            return;
        // Command 25 with no further arguments.
        Account.ServerAccount.baseMB.doCmdInt3(request.Id, 25);
    }
    #endregion

    #region Additional

    private void EquipmentBuy(uint equipmentId)
    {
    }

    /// <summary>
    /// Sends the same command 4 and argument layout as the blob-skill request, but with request id
    /// 0 and without ValidateRequest, so Account must already be the player.
    /// </summary>
    private void SkillBuy(int blobTypeId, int skillId)
    {
        int crc = App.Game.GameConfigurator.Instance.ConfigCRC(ConfigInitialData.InitialDataID.Skills);
        Account.ServerAccount.baseMB.doCmdInt3(0, 4, blobTypeId, skillId, crc);
    }

    private void EquipmentMount(int blobTypeId, int equipmentId)
    {
        // Mount and dismount share an argument layout and differ only in command code (2 and 3),
        // both with request id 0.
        Account.ServerAccount.baseMB.doCmdInt3(0, 2, blobTypeId, equipmentId);
    }

    private void EquipmentDismount(int blobTypeId, int equipmentId)
    {
        Account.ServerAccount.baseMB.doCmdInt3(0, 3, blobTypeId, equipmentId);
    }

    private void WeeklyRatingGet()
    {
        // Same command 14 as R_GetWeeklyRating, sent with request id 0 and without the guard.
        Account.ServerAccount.baseMB.doCmdInt3(0, 14);
    }

    #endregion

    #region Global

    public void SocialFriendsUpdate()
    {
    }

    public void SocialLogin(bool success)
    {
        if (success)
        {
        }
    }

    #endregion
}
