/*
 * Wraps Firebase initialization, authentication, messaging token delivery and analytics behind
 * static calls that all forward to one private instance. Each operation runs Start on the single
 * shared state observer, validates, launches an asynchronous Firebase call and returns that same
 * observer for the caller to yield on. The continuation later calls Complete. Because the observer
 * is shared, a sign-in, link, unlink or token refresh started while another tracked task is
 * pending fails validation. Each of them also requires Initialize to have succeeded. Sign-in
 * results feed UserCurrentRefresh, which maintains the logged-in flag, UserPrevious and
 * ProviderData, while PlayerPrefs records which kind of sign-in last succeeded.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Firebase;
using Firebase.Analytics;
using Firebase.Auth;
using Firebase.Messaging;
using UnityEngine;
using UnityEngine.Events;
using Facebook.Unity;

public class AppFirebase : IDisposable
{

	#region Constants

	private const string PROVIDER_FACEBOOK = "facebook.com";
	private const string PROVIDER_GOOGLE = "google.com";
	/// <summary>
	/// PlayerPrefs key that holds the last successful sign-in kind, or CREDENTIAL_NEED_REFRESH
	/// after CredentialNeedRefresh. The token refresh result handler reads it.
	/// </summary>
	private const string ID = "AppFirebase";
	private const string CREDENTIAL_NEED_REFRESH = "CREDENTIAL_NEED_REFRESH";
	private const string SIGN_WITH_CREDENTIAL_GOOGLE = "CREDENTIAL_GOOGLE";
	private const string SIGN_WITH_CREDENTIAL_FACEBOOK = "CREDENTIAL_FACEBOOK";
	private const string SIGN_WITH_CREDENTIAL_CUSTOM = "CREDENTIAL_CUSTOM";

	/// <summary>
	/// Eagerly created singleton read by every static member. Its stateObserver is the object
	/// returned by each operation.
	/// </summary>
	static AppFirebase instance = new AppFirebase();
	public static App.AppFirebaseStateObserver State
	{
		get
		{
			return instance.stateObserver;
		}
	}
	#endregion

	#region Private Variables 

	object[] LoginArgs { get; set; }
	private string DeviceId { get; set; }
	private bool isLogged;
	private bool isInitialized;
	/// <summary>
	/// Set true when a token refresh finishes, whether it succeeded or failed. Cleared whenever
	/// AuthToken is set to null or empty.
	/// </summary>
	private bool authtokenrefreshed;
	/// <summary>
	/// Forces UserCurrentRefresh to rebuild ProviderData after a link or unlink, even if the
	/// returned user equals UserPrevious.
	/// </summary>
	private bool providerDataStale;
	private string tokenFacebook;
	private App.AppFirebaseStateObserver stateObserver = new App.AppFirebaseStateObserver();
	private string authtoken = string.Empty;
	private string devicetoken = string.Empty;

	#endregion

	#region Private Properties

	FirebaseAuth Auth { get { return Firebase.Auth.FirebaseAuth.DefaultInstance; } }
	FirebaseApp App { get { return Firebase.FirebaseApp.DefaultInstance; } }
	/// <summary>
	/// Re-read from Auth on every access, so it reflects sign-ins and sign-outs immediately.
	/// </summary>
	FirebaseUser UserCurrent { get { return Auth != null ? Auth.CurrentUser : null; } }
	FirebaseUser UserPrevious { get; set; }
	Dictionary<string, IUserInfo> ProviderData { get; set; }
	#endregion


	#region Public Properties

	public static bool IsInitialized { get { return instance.isInitialized; } }
	public static bool IsLogged { get { return instance.isLogged; } }

	public static string AuthToken
	{
		get
		{
			return instance.authtoken;
		}
		// Each sign-in sets the token to null. That also clears the refreshed flag, which stays
		// false until a token refresh finishes.
		private set
		{
			if (string.IsNullOrEmpty(value))
			{
				instance.authtokenrefreshed = false;
			}
			instance.authtoken = value;
		}
	}

	public static event Action <string> WhenDeviceToken
	{
		// A late subscriber is called at once with the cached token if one has already arrived, so
		// it does not miss an earlier token.
		add
		{
			instance.onDeviceToken += value;
			if (!string.IsNullOrEmpty(instance.devicetoken) && value != null)
			{
				value.Invoke(instance.devicetoken);
			}
		}
		remove
		{
			instance.onDeviceToken -= value;
		}
	}

	event Action <string> onDeviceToken; 

	public static bool IsRefreshedAuthToken
	{
		get
		{
			return instance.authtokenrefreshed;
		}
		private set
		{
			instance.authtokenrefreshed = value;
		}
	}

	public static string UserId
	{
		get { return instance.UserCurrent != null ? instance.UserCurrent.UserId : string.Empty; }
	}

	#endregion

	#region Constructors
	public AppFirebase()
	{
	}

	#endregion 
	#region Static

	public static App.Game.IAppFirebaseYield Initialize(string deviceId = "")
	{
		// Any exception thrown while starting initialization is swallowed and null is returned
		// instead of the observer. Callers must check for null before yielding on the result.
		try
		{
			return instance.InitializeInternal(deviceId);
		}
		catch
		{
			return null;
		}
	}

	public static App.Game.IAppFirebaseYield TokenRefresh()
	{
		return instance.TokenRefreshInternal();
	}

	public static App.Game.IAppFirebaseYield LoginWithCustomToken(string token, params object [] args)
	{
		return instance.LoginWithCustomTokenInternal(token, args);
	}

	static public App.Game.IAppFirebaseYield UnLinkFacebook()
	{
		return instance.UnLink(PROVIDER_FACEBOOK);
	}

	static public App.Game.IAppFirebaseYield UnLinkGoogle()
	{
		return instance.UnLink(PROVIDER_GOOGLE);
	}

	public static App.Game.IAppFirebaseYield LoginWithCredentialFacebook(string token)
	{
		return instance.LoginWithCredentialFacebookInternal(token);
	}

	public static App.Game.IAppFirebaseYield LoginWithCredentialGoogle(string token, string tokenAccess = null)
	{
		return instance.LoginWithCredentialGoogleInternal(token, tokenAccess);
	}

	public static App.Game.IAppFirebaseYield LinkWithCredentialFacebook(string token)
	{
		return instance.LinkWithCredentialFacebookInternal(token);
	}

	#endregion

	#region ARuntime

	private bool IsValidState(out string error)
	{
		// Checks run in order and the first failure wins: not initialized, no Auth instance, then
		// a previous task still open. Start must already have run so that TaskPrevious names the
		// open task. Example: Start("A") then Start("B") with no Complete gives
		// "not_completed_state_previous: A".
		error = string.Empty;
		if (!IsInitialized)
		{
			error = "not_initialized";
			return false;
		}
		if (Auth == null)
		{
			error = "auth_is_null";
			return false;
		}
		if (stateObserver.HasNotCompletedTaskPrevious)
		{
			error = "not_completed_state_previous: " + stateObserver.TaskPrevious;
			return false;
		}
		return true;
	}

	/// <summary>
	/// Adds a non-empty token check after the general state checks.
	/// </summary>
	bool IsValidState(string token, out string error)
	{
		if (IsValidState(out error))
		{
			if (string.IsNullOrEmpty(token))
			{
				error = "token_is_null";
				return false;
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Adds the requirement of a signed-in user after the general state checks.
	/// </summary>
	private bool IsValidCurrentUserState(out string error)
	{
		if (IsValidState(out error))
		{
			if (UserCurrent == null)
			{
				error = "user_is_null";
				return false;
			}
			return true;
		}
		return false;
	}


	/// <summary>
	/// Returns true only for a non-null task that was neither canceled nor faulted. A fault records
	/// every inner exception of type FirebaseException in the observer; other inner exceptions are
	/// only logged.
	/// </summary>
	private bool TaskResult(Task task)
	{
		if (task == null)
		{
			stateObserver.Error = "result task completed is null";
			return false;
		}
		if (task.IsCanceled)
		{
			stateObserver.Error = "result task completed was canceled";
			return false;
		}
		if (task.IsFaulted)
		{
			stateObserver.Error = "result task encountered an error " + stateObserver.Task;
			if (task.Exception != null)
			{
				stateObserver.Log = "result task handle exception\n" + task.Exception.ToString();
				foreach (Exception exception in task.Exception.InnerExceptions)
				{
					FirebaseException firebaseEx = exception as FirebaseException;
					if (firebaseEx != null)
					{
						stateObserver.Exceptions = firebaseEx;
					}
				}
			}
			return false;
		}
		// A task that is neither canceled nor faulted counts as success only once it has finished.
		// A task that is still running yields false.
		return task.IsCompleted;

	}


	private App.Game.IAppFirebaseYield InitializeInternal(string deviceId = "")
	{
		DeviceId = deviceId;
		stateObserver.Start("intialization");
		// If dependencies are missing, FixDependenciesAsync runs and the status is rechecked in a
		// continuation given no scheduler. Otherwise initialization completes synchronously,
		// before the observer is returned.
		if (FirebaseApp.CheckDependencies() != DependencyStatus.Available)
		{
			FirebaseApp.FixDependenciesAsync().ContinueWith(task => {
				DependencyStatus dependencyStatus = FirebaseApp.CheckDependencies();
				OnInitialized(dependencyStatus == DependencyStatus.Available);


			});
		}
		else
		{
			OnInitialized(true);
		}
		return stateObserver;
	}

	void OnInitialized(bool result)
	{
		stateObserver.Log = "OnInitialized " + result;
		if (result)
		{
			stateObserver.Log = "CheckValidSessionInternal";
			// Called once directly so that a user already signed in is picked up before
			// StateChanged is subscribed.
			AuthStateChanged(this, null);
			RegisterEvents();
			FirebaseAnalytics.SetAnalyticsCollectionEnabled(true);

		}
		// Set before Complete, so code reacting to completion already sees IsInitialized updated.
		isInitialized = result;
		stateObserver.Complete(result);
	}


	// Track state changes of the Auth object.
	void AuthStateChanged(object sender, System.EventArgs eventArgs)
	{
		stateObserver.Log = "AuthStateChanged";
		UserCurrentRefresh(Auth.CurrentUser);

	}

	/// <summary>
	/// A non-null user counts as a login only when there was no previous user. ProviderData is
	/// rebuilt only when the user differs from UserPrevious or providerDataStale is set. A null
	/// user goes to the logout path.
	/// </summary>
	void UserCurrentRefresh(FirebaseUser user)
	{
		stateObserver.Log = "UserCurrentRefresh " + (user != null);
		if (user != null)
		{


			if (UserPrevious == null)
			{
				OnUserLogin();
			}
			if (user != UserPrevious || providerDataStale)
			{
				providerDataStale = false;
				stateObserver.Log = string.Format("User Refresh Data NAME[{0}] USER ID[{1}] PROVIDER[{2}] EMAIL[{3}] IsEmailVerified [{4}]",
					UserCurrent.DisplayName, UserCurrent.UserId, UserCurrent.ProviderId, UserCurrent.Email, UserCurrent.IsEmailVerified);




				stateObserver.Log = "PROVIDER DATA:";
				// Keyed by provider id, such as facebook.com, so link and unlink can test
				// membership. Add throws if two entries share a provider id.
				ProviderData = new Dictionary<string, IUserInfo>(3);
				foreach (IUserInfo userInfoData in UserCurrent.ProviderData)
				{
					ProviderData.Add(userInfoData.ProviderId, userInfoData);
					stateObserver.Log = string.Format("NAME [{0}] USER ID[{1}] PROVIDER[{2}] EMAIL[{3}]", userInfoData.DisplayName, userInfoData.UserId, userInfoData.ProviderId, userInfoData.Email);
				}
			}

			UserPrevious = UserCurrent;

		}
		else
		{
			OnUserLogout();
		}
	}

	private void RegisterEvents()
	{
		if (Auth != null)
		{
			Auth.StateChanged += this.AuthStateChanged;
			FirebaseMessaging.TokenReceived += OnDeviceTokenReceived;
		}
	}

	 
	/// <summary>
	/// Caches the messaging token so later WhenDeviceToken subscribers receive it, then notifies
	/// current subscribers. The Android notifications class takes its device token from here.
	/// </summary>
	public void OnDeviceTokenReceived(object sender, TokenReceivedEventArgs token)
	{
		Debug.LogWarning("[Firebase ] OnTokenReceived" + token.Token);
		stateObserver.Log = "Received Registration Token: " + token.Token;
		devicetoken = token.Token;
		if (onDeviceToken != null)
		{
			onDeviceToken(devicetoken);
		}
	}

	private void UnRegisterEvents()
	{
		if (Auth != null)
		{
			Auth.StateChanged -= AuthStateChanged;
			FirebaseMessaging.TokenReceived -= OnDeviceTokenReceived;
		}
	}

	private void OnUserLogin()
	{
		stateObserver.Log = "User Login";
		isLogged = true;
	}


	private void OnUserLogout()
	{


		// Only a previously seen user counts as logging out, so a null user at startup leaves
		// isLogged unchanged. The previous user object is disposed.
		if (UserPrevious != null)
		{
			stateObserver.Log = "User Logout";
			isLogged = false;
			UserPrevious.Dispose();
			UserPrevious = null;
		}



	}

	private App.AppFirebaseStateObserver LoginWithCustomTokenInternal(string token, params object[] args)
	{
		stateObserver.Start("LoginWithCustomToken");
		// Kept for the follow-up profile update, where a non-empty string in the first slot
		// becomes the display name.
		LoginArgs = args;
		string error = null;
		stateObserver.Log = token;
		if (IsValidState(token, out error))

		{
			stateObserver.Log = "processing..";
			AuthToken = null;
			// The continuation runs on the calling synchronization context, so the result is
			// handled on the thread that started the sign-in.
			Auth.SignInWithCustomTokenAsync(token)
				.ContinueWith(OnLoginWithCustomTokenResult, TaskScheduler.FromCurrentSynchronizationContext());
		}
		else
		{
			stateObserver.Complete(false, error);
		}
		return stateObserver;
	}


	void OnLoginWithCustomTokenResult(Task<FirebaseUser> task)
	{
		stateObserver.Log = "OnLoginWithCustomTokenResult";
		bool success = TaskResult(task);
		if (success)
		{

			// Records the custom sign-in kind, so a later token refresh keeps its token instead of
			// discarding it.
			PlayerPrefs.SetString(ID, SIGN_WITH_CREDENTIAL_CUSTOM);
			PlayerPrefs.Save();


			UserCurrentRefresh(task.Result);
			// A user with no email, when a DeviceId was given, gets an email built from DeviceId.
			// Completion then waits for that update instead of happening here.
			if (string.IsNullOrEmpty(UserCurrent.Email) && !string.IsNullOrEmpty(DeviceId))
			{
				stateObserver.Log = "UpdateEmail";
				UserCurrent.UpdateEmailAsync(DeviceId + "@players.example")
					.ContinueWith(OnLoginWithCustomTokenUpdateEmailResult);
			}
			else
			{
				stateObserver.Complete(success);
			}
		}
		else
		{
			stateObserver.Complete(success);
		}
	}


	void OnLoginWithCustomTokenUpdateEmailResult(Task task)
	{
		bool success = TaskResult(task);
		// The observer completes on the email result alone. The display name update that may
		// follow only logs its outcome, and the observer ignores any later Complete anyway.
		stateObserver.Complete(success);
		if (success && LoginArgs != null && LoginArgs.Length > 0)
		{
			string value = LoginArgs[0] as string;
			if (!string.IsNullOrEmpty(value))
			{
				UserCurrent.UpdateUserProfileAsync(new UserProfile { DisplayName = value }).ContinueWith(OnLoginWithCustomTokenUpdateUserNameResult);
			}
		}
	}


	void OnLoginWithCustomTokenUpdateUserNameResult(Task task)
	{
		TaskResult(task);
	}



	private App.AppFirebaseStateObserver LoginWithCredentialFacebookInternal(string token)
	{
		stateObserver.Start("LoginWithCredentialFacebook");
		string error = null;
		if (IsValidState(token, out error))

		{
			stateObserver.Log = "processing..";
			AuthToken = null;
			Credential credential = FacebookAuthProvider.GetCredential(token);
			Auth.SignInWithCredentialAsync(credential)
				.ContinueWith(OnLoginWithCredentialFacebookResult, TaskScheduler.FromCurrentSynchronizationContext());
		}
		else
		{
			stateObserver.Complete(false, error);
		}
		return stateObserver;

	}


	void OnLoginWithCredentialFacebookResult(Task<FirebaseUser> task)
	{
		stateObserver.Log = "OnLoginWithCredentialFacebookResult";
		bool success = TaskResult(task);
		if (success)
		{

			PlayerPrefs.SetString(ID, SIGN_WITH_CREDENTIAL_FACEBOOK);
			PlayerPrefs.Save();



			UserCurrentRefresh(task.Result);
		}
		// Complete runs for both outcomes. On failure, TaskResult has already logged the error and
		// stored any Firebase exceptions.
		stateObserver.Complete(success);
	}





	#region ARuntime LoginWithCredentialGoogle

	private App.AppFirebaseStateObserver LoginWithCredentialGoogleInternal(string token, string tokenAccess = null)
	{
		stateObserver.Start("LoginWithCredentialGoogleInternal");
		string error = null;
		if (IsValidState(token, out error))

		{
			stateObserver.Log = "processing..";
			AuthToken = null;
			Credential credential = GoogleAuthProvider.GetCredential(token, tokenAccess);
			Auth.SignInWithCredentialAsync(credential)
				.ContinueWith(OnLoginWithCredentialGoogleResult, TaskScheduler.FromCurrentSynchronizationContext());
		}
		else
		{
			stateObserver.Complete(false, error);
		}
		return stateObserver;

	}


	void OnLoginWithCredentialGoogleResult(Task<FirebaseUser> task)
	{
		stateObserver.Log = "OnLoginWithCredentialGoogleResult";
		bool success = TaskResult(task);
		if (success)
		{

			PlayerPrefs.SetString(ID, SIGN_WITH_CREDENTIAL_GOOGLE);
			PlayerPrefs.Save();
			UserCurrentRefresh(task.Result);
		}
		stateObserver.Complete(success);
	}


	#endregion



#region ARuntime LinkWithCredentialFacebook


	App.AppFirebaseStateObserver LinkWithCredentialFacebookInternal(string token)
	{
		tokenFacebook = token;
		stateObserver.Start("LinkWithCredentialFacebookInternal");
		string error = null;
		if (!IsValidCurrentUserState(out error))
		{
			stateObserver.Complete(false, error);
			return stateObserver;
		}
		// A user already linked to Facebook is reported as success without calling Firebase.
		if (ProviderData.ContainsKey(PROVIDER_FACEBOOK))
		{
			stateObserver.Complete(true, "already_linked_current_user");
			return stateObserver;
		}

		stateObserver.Log = "processing..";
		Credential credential = FacebookAuthProvider.GetCredential(token);


		// No scheduler is passed here, so the continuation runs on the default task scheduler
		// rather than the calling context.
		Auth.CurrentUser.LinkWithCredentialAsync(credential).ContinueWith(OnLinkWithCredentialFacebookResult);


		return stateObserver;
	}


	void OnLinkWithCredentialFacebookResult(Task<FirebaseUser> task)
	{
		bool success = TaskResult(task);
		if (success)
		{
			// The stale flag forces ProviderData to be rebuilt even if the returned user equals
			// UserPrevious.
			providerDataStale = true;
			UserCurrentRefresh(task.Result);

		}
		stateObserver.Complete(success);
	}




	#endregion ARuntime LinkWithCredentialFacebook



#region ARuntime UNLINK


	private App.AppFirebaseStateObserver UnLink(string provider)
	{
		stateObserver.Start("UnLink_" + provider);
		string error = null;
		if (!IsValidCurrentUserState(out error))
		{
			stateObserver.Complete(false, error);
			return stateObserver;
		}
		// Unlinking a provider the user does not have counts as success and makes no Firebase
		// call.
		if (!ProviderData.ContainsKey(provider))
		{
			stateObserver.Complete(true, "not_linked_current_user");
			return stateObserver;
		}

		stateObserver.Log = "processing..";




		UserCurrent.UnlinkAsync(provider)
			.ContinueWith(OnUnlinkResult);



		return stateObserver;
	}

	void OnUnlinkResult(Task<FirebaseUser> task)
	{
		bool success = TaskResult(task);

		if (success)
		{
			providerDataStale = true;
			UserCurrentRefresh(task.Result);

		}

		stateObserver.Complete(success);
	}

	#endregion ARuntime UNLINK


	/// <summary>
	/// Marks the stored sign-in kind so the next successful token refresh discards its token. A
	/// later successful sign-in overwrites the mark.
	/// </summary>
	public static void CredentialNeedRefresh()
	{

		PlayerPrefs.SetString(ID, CREDENTIAL_NEED_REFRESH);
		PlayerPrefs.Save();

	}


#region ARuntime TokenRefresh




	App.AppFirebaseStateObserver TokenRefreshInternal()
	{
		stateObserver.Start("TokenRefresh");
		AuthToken = null;
		string error = null;
		// A failed validation still goes through OnUserTokenResult, so IsRefreshedAuthToken
		// becomes true even though no token was fetched.
		if (!IsValidCurrentUserState(out error))
		{
			OnUserTokenResult(error);
			return stateObserver;
		}


		stateObserver.Log = "processing..";
		// Passing true asks Firebase for a freshly issued token rather than a cached one.
		UserCurrent.TokenAsync(true).ContinueWith(task => OnUserTokenResult(task), TaskScheduler.FromCurrentSynchronizationContext());
		return stateObserver;
	}

	void OnUserTokenResult(string error)
	{
		IsRefreshedAuthToken = true;
		stateObserver.Complete(false, error);


	}

	void OnUserTokenResult(Task<string> task)
	{
		bool success = TaskResult(task);
		if (success)
		{
			AuthToken = task.Result;

			// With no stored sign-in kind, or after CredentialNeedRefresh, the fetched token is
			// dropped. Setting it to null clears the refreshed flag, which the next line sets
			// again, leaving IsRefreshedAuthToken true and AuthToken null.
			if (!PlayerPrefs.HasKey(ID) || PlayerPrefs.GetString(ID) == CREDENTIAL_NEED_REFRESH)
			{
				Debug.LogWarning("!!!!!!!!!!FIREBASE CREDENTIAL_NEED_REFRESH");
				AuthToken = null;
			}
		}
		IsRefreshedAuthToken = true;
		stateObserver.Complete(success);
	}


#endregion ARuntime TokenRefresh









	#endregion 

	public static void Quit()
	{
		// Tears down the singleton's Firebase objects and subscriptions.
		instance.Dispose();
	}

		#region IDisposable implementation

		public void Dispose ()
		{
		// Releases the current and previous users, unsubscribes from Auth and messaging events,
		// then disposes Auth and the app.
		stateObserver.Log = "DISPOSE!!!!!";
			if (UserCurrent != null)
			{
			UserCurrent.Dispose();
			}
		if (UserPrevious != null)
		{
			UserPrevious.Dispose();
			UserPrevious = null;
		}

		if (Auth != null)
		{
			UnRegisterEvents();
			Auth.Dispose();

		}

		if (App != null)
		{
			App.Dispose();
		}
		}

		#endregion
	}
