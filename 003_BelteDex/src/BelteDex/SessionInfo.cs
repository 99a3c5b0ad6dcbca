namespace BelteDex {
	/// <summary>
	/// One session result of AuthenticateService. Valid when there is a session token and no error.
	/// </summary>
	internal class SessionInfo : ISessionInfo {
		public string SessionToken { get; private set; }
		public string DeviceToken { get; private set; }
		public ServiceErrorList.Error Error { get; private set; }

		public bool IsValidSessionToken { get { return Error == null && !string.IsNullOrEmpty(SessionToken); } }

		public SessionInfo(string sessionToken, string deviceToken, ServiceErrorList.Error error) {
			SessionToken = sessionToken ?? string.Empty;
			DeviceToken = deviceToken ?? string.Empty;
			Error = error;
		}
	}
}
