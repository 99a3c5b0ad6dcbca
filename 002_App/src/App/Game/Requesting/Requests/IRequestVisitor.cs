/*
 * Visitor over the concrete request types, with one VisitRequest overload per type. The overload
 * is chosen at compile time from the argument's static type, so the caller must hold the concrete
 * request type, not just IRequest.
 */
namespace App.Game.Requesting.Requests
{
    /// <summary>
    /// There is no catch-all overload taking IRequest. Adding a request type therefore means adding
    /// an overload here and implementing it in every visitor, and any visitor left without it stops
    /// compiling.
    /// </summary>
    public interface IRequestVisitor
    {
        void VisitRequest(R_ActivateInviteCode request);

        void VisitRequest(R_CheckInvites request);

        void VisitRequest(R_MarketingConversionData request);

        void VisitRequest(R_MarketingConversionDataUpload request);

        void VisitRequest(R_MarketRated request);

        void VisitRequest(R_SetPushTokenFCM request);

        void VisitRequest(R_SocialNetworkFriendsInvite request);

        void VisitRequest(R_SocialNetworkFriendsLadder request);

        void VisitRequest(R_SocialNetworkLink request);

        void VisitRequest(R_SocialNetworkUnLink request);

        void VisitRequest(R_FacebookUnLink request);

        void VisitRequest(R_FacebookUnLinkWhenLinkFail request);

        void VisitRequest(R_GetAchievementReward request);

        void VisitRequest(R_PlayerNameChange request);

        void VisitRequest(R_GetProductRealPrice request);

        void VisitRequest(R_PaymentVerification request);

        void VisitRequest(R_RegionUpdate request);

        void VisitRequest(R_ExchangeSilver request);

        void VisitRequest(R_ExchangeTokens request);

        void VisitRequest(R_PurchaseInGame request);

        void VisitRequest(R_PurchaseRealPrice request);

        void VisitRequest(R_SkipSubMission request);

        void VisitRequest(R_OpenBlobSkill request);

        void VisitRequest(R_OpenBonusSkill request);

        /// <summary>
        /// These ads overloads name their parameter requestAds; parameter names don't affect
        /// overload resolution, but they matter to callers that use named arguments.
        /// </summary>
        void VisitRequest(R_AdsWatchingEnd requestAds);

        void VisitRequest(R_AdsWatchingStart requestAds);

        void VisitRequest(R_AdsWatching request);

        /// <summary>
        /// Arena requests start here; the order of overloads has no effect on dispatch.
        /// </summary>
        void VisitRequest(R_ArenaEnter request);

        void VisitRequest(R_ArenaLeave request);

        void VisitRequest(R_ArenaContinue request);

        void VisitRequest(R_GetBattleResults request);

        void VisitRequest(R_ArenaActivateAbility request);

        void VisitRequest(R_ArenaActivateConsumable request);

        void VisitRequest(R_GetConfigs request);

        void VisitRequest(R_RunRoulette request);

        void VisitRequest(R_OpenChest request);

        void VisitRequest(R_ReOpenedChest request);

        void VisitRequest(R_CollectQuestReward request);

        void VisitRequest(R_GetWeeklyRating request);

        void VisitRequest(R_SocialNetworkFriends request);

        void VisitRequest(R_SocialNetwokUserName request);

        void VisitRequest(R_SocialNetworkUserAvatar request);

        void VisitRequest(R_FacebookLink request);

        void VisitRequest(R_GetLastWeekReward request);

        void VisitRequest(R_TutorialCompleteStep request);

        void VisitRequest(R_ArenaGetTimeLimit request);
    }
}
