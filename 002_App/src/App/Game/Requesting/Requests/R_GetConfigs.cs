/*
 * Single-instance config request with 20 repeats at a period of 5. When FullUpdate is true it
 * sends an empty CRC list, otherwise the CRCs of the configs GameConfigurator already holds. The
 * first successful reply with arguments carries a number as UTF-8 text, stored in WaitingCount.
 */
using System.Text;
using BW;
using BW.Types;

namespace App.Game.Requesting.Requests
{
    public class R_GetConfigs : RequestBase
    {
        public bool FullUpdate { get; private set; }
        public int WaitingCount { get; private set; }

        public override bool IsSingle
        {
            get { return true; }
        }

        public StringList ListCrc
        {
            get { return this.FullUpdate ? new StringList() : ScriptableSingleton<GameConfigurator>.Instance.ConfigsCRCStringList(); }
        }

        public override float TimeLife
        {
            get { return 5f; }
        }

        public override bool LoggingCompleteNotSuccessEnabled
        {
            get { return true; }
        }

        public override RequestBase Init(params object[] args)
        {
            base.Init(args);
            this.FullUpdate = (bool)args[0];
            this.RepeatingCount = 20;
            this.RepeatingPeriodTime = 5;
            // -1 marks WaitingCount as not yet received; Complete parses only while it is still
            // -1.
            this.WaitingCount = -1;

            return this;
        }

        public override void Complete(eRequestResult result, params object[] args)
        {
            if (result == eRequestResult.Success && this.WaitingCount == -1 && args != null && args.Length > 0)
            {
                byte[] raw = (byte[])args[0];
                // For example, the bytes of "12" give 12; text that is not an integer makes
                // int.Parse throw FormatException.
                this.WaitingCount = int.Parse(Encoding.UTF8.GetString(raw));
            }

            base.Complete(result, args);
        }

        public override void AcceptVisitor(IRequestVisitor visitor)
        {
            this.RepeatingTime = 0;
            visitor.VisitRequest(this);
        }
    }
}
