/*
 * Account entity callbacks on top of the BW entity extension and state callbacks: command
 * responses, client diffs, kicks, arena join failure, notifications and property changes.
 */
using BW.Types;

namespace AppModel
{
    public interface IAccountExtension : BW.IEntityExtension, BW.IEntityStateCallbacks
    {
        void onCmdResponse(short arg0, short arg1, BW.Types.Blob arg2);

        /// <summary>
        /// Same as onCmdResponse plus a second Blob; IAvatarExtension declares the same pair.
        /// </summary>
        void onCmdResponseExt(short arg0, short arg1, BW.Types.Blob arg2, BW.Types.Blob arg3);

        void sendClientDiff(BW.Types.Blob pdata, ushort isFull, ushort isBattleResults);

        void onKickedFromServer(string arg0, ushort arg1, uint arg2);

        void onJoinArenaFailure();

        void onShowNotification(BW.Types.Blob notification);

        void onPropertyChange(string propertyName);
    }
}
