using BaseAccount = AppModel.BaseMB.Account;
using BaseAvatar = AppModel.BaseMB.Avatar;

namespace App.Net.ProtocolBlackStars
{
    /// <summary>
    /// Short forms of the doCmdInt2/doCmdInt3 mailbox calls ProtocolRequestVisitor makes: the
    /// omitted trailing integer arguments are sent as 0.
    /// </summary>
    public static class ServerCommandExtensions
    {
        public static void doCmdInt2(this BaseAccount mb, short requestId, short command, long arg2)
        {
            mb.doCmdInt2(requestId, command, arg2, 0);
        }

        public static void doCmdInt2(this BaseAvatar mb, short requestId, short command, long arg2)
        {
            mb.doCmdInt2(requestId, command, arg2, 0);
        }

        public static void doCmdInt3(this BaseAccount mb, short requestId, short command, long arg2 = 0, long arg3 = 0)
        {
            mb.doCmdInt3(requestId, command, arg2, arg3, 0);
        }

        public static void doCmdInt3(this BaseAvatar mb, short requestId, short command, long arg2 = 0, long arg3 = 0)
        {
            mb.doCmdInt3(requestId, command, arg2, arg3, 0);
        }
    }
}
