/*
 * Uploads the token passed as the first Init argument through the request visitor, using retry
 * settings of 10 repeats and a period of 60.
 */
using BW;

namespace App.Game.Requesting.Requests
{
    public class R_DeviceTokenUpload : RequestBase
    {
        public R_DeviceTokenUpload() { }

        public string Token { get; private set; }

        public override bool IsSingle
        {
            get
            {
                return true;
            }
        }

        public override bool LoggingCompleteNotSuccessEnabled
        {
            get
            {
                return true;
            }
        }

        public override RequestBase Init(params object[] args)
        {
            base.Init(args);

            Token = args[0] as string;

            RepeatingCount = 10;
            RepeatingPeriodTime = 60;

            return this;
        }

        public override void AcceptVisitor(IRequestVisitor visitor)
        {
            // RepeatingTime is set to zero on every visit, before the visitor handles the request.
            RepeatingTime = 0f;

            visitor.VisitRequest(this);
        }
    }
}
