/*
 * Login token update is a no-op here, and its completion check always returns None.
 */
namespace App.Net
{
	public class AppProtocolDefault : AppProtocol
	{
		public AppProtocolDefault()
		{
		}

		protected override void LoginTokenUpdate() {}

		protected override LoginTokenUpdateResult LoginTokenUpdateCheckCompleted()
		{
			return LoginTokenUpdateResult.None;
		}
	}
}
