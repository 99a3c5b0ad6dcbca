/*
 * Runs Google Play Games sign-in as a Unity yield instruction. Creating it configures and
 * activates the Play Games platform and starts authentication. A coroutine that yields it resumes
 * when sign-in fails, when an ID token arrives, or when the token deadline passes. Token and
 * CompletedSuccess then report the outcome.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;

namespace App.Login
{
    public class GoogleLoginYiled : CustomYieldInstruction
    {
        /// <summary>
        /// Seconds allowed for the ID token to appear after a successful sign-in; it also serves as
        /// the deadline before any sign-in.
        /// </summary>
        const float MAX_TIME_TOKEN_FETCH = 10F;

        public GoogleLoginYiled()
        {
            Configurate();
        }

        /// <summary>
        /// Null while authentication is pending, false after it failed and true after it succeeded.
        /// </summary>
        private bool? Completed { get; set; }

        public string Token { get; private set; }

        /// <summary>
        /// Each poll made while Completed is true calls TokenFetchResult, which also refreshes
        /// Token.
        /// </summary>
        public override bool keepWaiting
        {
            // EN : While have not token.
            get { return (!Completed.HasValue || (Completed == true && !TokenFetchResult().HasValue)); }
        }

        /// <summary>
        /// Depends only on Token, so it is false after a timeout or a failed sign-in.
        /// </summary>
        public bool CompletedSuccess { get => !(string.IsNullOrEmpty(Token)); }
        // EN : Attempts to get a token until it receives or internal timer mature.
        private bool? TokenFetchResult()
        {
            // Example: a sign-in that succeeds at 3.0 s sets the deadline to 13.0 s, so any poll
            // after that returns false and ends the wait without a token.
            if (Time.realtimeSinceStartup > tokenFetchTime)
            {
                return false;
            }

            Token = (UnityEngine.Social.localUser as PlayGamesLocalUser).GetIdToken();
            if (string.IsNullOrEmpty(Token))
            {
                // Null keeps keepWaiting true, so the token is asked for again on the next poll.
                return null;
            }

            return true;
        }

        private void Configurate()
        {
            PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
                .RequestIdToken()
                .RequestEmail()
                .EnableHidePopups()
                .Build();

            PlayGamesPlatform.InitializeInstance(config);
            PlayGamesPlatform.DebugLogEnabled = true;
            PlayGamesPlatform.Activate();
            Authenticate();
        }

        public void Authenticate()
        {
            (UnityEngine.Social.localUser as PlayGamesLocalUser).Authenticate(OnAuthenticated, authenticateSilent);
        }

        public void OnAuthenticated(bool success, string data)
        {
            Debug.Log("[GoogleLoginYield] OnAuthenticated " + success + " , " + data);
            if (success == false)
            {
                // With the starting count of 1 this branch is skipped and the first failure ends
                // the wait; a higher count retries non-silently once per decrement.
                if (authenticateAttempts > 1)
                {
                    authenticateAttempts--;
                    authenticateSilent = false;
                    Authenticate();
                    return;
                }

                Completed = false;
                return;
            }

            // The deadline counts from the moment of success, not from construction.
            tokenFetchTime = Time.realtimeSinceStartup + MAX_TIME_TOKEN_FETCH;
            Completed = true;
        }
        bool authenticateSilent;
        int authenticateAttempts = 1;
        private float tokenFetchTime = MAX_TIME_TOKEN_FETCH;
    }
}
