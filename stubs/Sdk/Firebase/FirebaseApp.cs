// Stand-in for the Firebase Unity SDK's app and auth parts (Firebase, Firebase.Auth; not the SDK): no
// Google servers, so nobody is signed in, and every sign-in, link, unlink, profile or token call fails.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Firebase
{
    public enum DependencyStatus { Available, UnavailableOther }

    public class FirebaseException : Exception
    {
        public FirebaseException(int errorCode, string message) : base(message) { ErrorCode = errorCode; }
        public int ErrorCode { get; private set; }
    }

    public sealed class FirebaseApp : IDisposable
    {
        public static FirebaseApp DefaultInstance { get; } = new FirebaseApp();
        public static DependencyStatus CheckDependencies() { return DependencyStatus.Available; }
        public static Task<DependencyStatus> FixDependenciesAsync() { return Task.FromResult(CheckDependencies()); }
        public void Dispose() { }
    }
}

namespace Firebase.Auth
{
    public interface IUserInfo
    {
        string DisplayName { get; }
        string Email { get; }
        string ProviderId { get; }
        string UserId { get; }
    }

    public sealed class Credential { }

    public static class FacebookAuthProvider
    {
        public static Credential GetCredential(string accessToken) { return new Credential(); }
    }

    public static class GoogleAuthProvider
    {
        public static Credential GetCredential(string idToken, string accessToken) { return new Credential(); }
    }

    public sealed class UserProfile
    {
        public string DisplayName { get; set; }
    }

    // Nobody signs in, so no user is ever made.
    public sealed class FirebaseUser : IUserInfo, IDisposable
    {
        FirebaseUser() { }
        public string UserId { get; private set; }
        public string Email { get; private set; }
        public string DisplayName { get; private set; }
        public string ProviderId { get; private set; }
        public bool IsEmailVerified { get; private set; }
        public IEnumerable<IUserInfo> ProviderData { get { return new IUserInfo[0]; } }
        public Task<string> TokenAsync(bool forceRefresh) { return FirebaseAuth.Fail<string>(); }
        public Task<FirebaseUser> LinkWithCredentialAsync(Credential credential) { return FirebaseAuth.Fail<FirebaseUser>(); }
        public Task<FirebaseUser> UnlinkAsync(string provider) { return FirebaseAuth.Fail<FirebaseUser>(); }
        public Task UpdateEmailAsync(string email) { return FirebaseAuth.Fail<bool>(); }
        public Task UpdateUserProfileAsync(UserProfile profile) { return FirebaseAuth.Fail<bool>(); }
        public void Dispose() { }
    }

    public sealed class FirebaseAuth : IDisposable
    {
        public static FirebaseAuth DefaultInstance { get; } = new FirebaseAuth();
        public FirebaseUser CurrentUser { get { return null; } }
        public event EventHandler StateChanged;
        public Task<FirebaseUser> SignInWithCustomTokenAsync(string token) { return Fail<FirebaseUser>(); }
        public Task<FirebaseUser> SignInWithCredentialAsync(Credential credential) { return Fail<FirebaseUser>(); }
        public void Dispose() { }

        internal static Task<T> Fail<T>()
        {
            return Task.FromException<T>(new FirebaseException(1, "no Firebase servers (stand-in)"));
        }
    }
}
