/*
 * Facebook lookup result that adds UserId, which only code inside this assembly can read.
 */
namespace BelteDex
{
	public class UserInfoFacebookResult:FacebookResult
	{
		internal string UserId{ get; private set; }
		public string ImageUrl{ get; private set; }

		internal UserInfoFacebookResult(bool success, int error, string userId): base(success, error)
		{
			this.UserId = userId;
		}

	}
}
