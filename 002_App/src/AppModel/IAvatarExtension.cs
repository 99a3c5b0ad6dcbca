/*
 * Avatar entity callbacks: command responses, arena and joint updates, pong, banners, earnings,
 * continue prompts, emotions, achievement, mission and quest notices, time updates and property
 * changes.
 */
using BW;
using BW.Types;

namespace AppModel
{
    public interface IAvatarExtension : IEntityExtension, IEntityStateCallbacks
    {
        void onCmdResponse(short arg0, short arg1, BW.Types.Blob arg2);

        void onCmdResponseExt(short arg0, short arg1, BW.Types.Blob arg2, BW.Types.Blob arg3);

        void onLowPlayersCount();

        void updateJointInfo(short jointIdx, ushort direction);

        void updateArena(BW.Types.Blob message);

        void pong();

        void showBanner(ushort bannerTypeID);

        /// <summary>
        /// Vector2 resolves to BW.Types.Vector2, because UnityEngine is not imported.
        /// </summary>
        void showEarnings(Vector2 position, StreamList<Earning> earnings);

        void askForContinue(BW.Types.Blob request);

        /// <summary>
        /// Success arrives as a ushort rather than a bool, and the two shorts carry the session
        /// time left and the maximum time limit.
        /// </summary>
        void continuePlayingRes(ushort success, short sessionTimeLeft, short maxTimeLimit);

        void showEmotion(int avatarID, ushort emotionTypeID);

        void showNewAchievement(ushort achievementTypeID, ushort percents);

        void showCompletedMission(ushort missionTypeID, ushort percents);

        void showCompletedQuest(ushort questTypeID, ushort percents);

        void updateLeftTime(BW.Types.Blob message);

        void onPropertyChange(string propertyName);
    }
}
