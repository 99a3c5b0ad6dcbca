namespace MSAuth {
	/// <summary>
	/// An auth answer carries the account's user id and tokens, so it is handed on as the token
	/// result (FacebookService: response.ConvertTo&lt;ITokenResult&gt;()).
	/// </summary>
	public sealed partial class AuthResponse : BelteDex.ITokenResult {
	}
}
