namespace BelteDex {
	/// <summary>
	/// Tokens that outlive a session, kept in the Gizmo storage: the user id and device token the
	/// server gave this device, and the link token of a linked Facebook account.
	/// </summary>
	public class TokenData {
		const string USER_ID_KEY = "MSUserId";
		const string DEVICE_TOKEN_KEY = "MSDeviceToken";
		const string FACEBOOK_LINK_TOKEN_KEY = "MSFacebookLinkToken";

		readonly IStorage storage;

		public string UserID { get; private set; }
		public string DeviceToken { get; private set; }
		public string FacebookLinkToken { get; private set; }

		internal TokenData(IStorage storage) {
			this.storage = storage;
			UserID = Read(USER_ID_KEY);
			DeviceToken = Read(DEVICE_TOKEN_KEY);
			FacebookLinkToken = Read(FACEBOOK_LINK_TOKEN_KEY);
		}

		/// <summary>
		/// An empty device token keeps the stored one.
		/// </summary>
		internal void Update(string userId, string deviceToken) {
			UserID = Write(USER_ID_KEY, userId);
			if (!string.IsNullOrEmpty(deviceToken)) DeviceToken = Write(DEVICE_TOKEN_KEY, deviceToken);
		}

		public void UpdateFacebookLinkToken(string token) {
			FacebookLinkToken = Write(FACEBOOK_LINK_TOKEN_KEY, token);
		}

		public void ResetFacebookLinkToken() {
			FacebookLinkToken = string.Empty;
			if (storage != null) storage.Remove(FACEBOOK_LINK_TOKEN_KEY);
		}

		string Read(string key) {
			return storage != null ? storage.Get(key, string.Empty) : string.Empty;
		}

		string Write(string key, string value) {
			value = value ?? string.Empty;
			if (storage != null) storage.Add(key, value);
			return value;
		}
	}
}
