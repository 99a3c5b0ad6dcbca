// Stand-in for Unity IAP's receipt validation (UnityEngine.Purchasing.Security; not the package) and for
// the obfuscated store keys its obfuscator generates (GooglePlayTangle, AppleTangle): no store key is
// made, so the tangles hold none, and the validator refuses every receipt.
using System;

namespace UnityEngine.Purchasing.Security
{
    public class IAPSecurityException : Exception
    {
        public IAPSecurityException(string message) : base(message) { }
    }

    public interface IPurchaseReceipt
    {
        string productID { get; }
        DateTime purchaseDate { get; }
        string transactionID { get; }
    }

    public enum GooglePurchaseState { Purchased, Cancelled, Refunded }

    public class GooglePlayReceipt : IPurchaseReceipt
    {
        GooglePlayReceipt() { }
        public string productID { get; private set; }
        public DateTime purchaseDate { get; private set; }
        public string transactionID { get; private set; }
        public string purchaseToken { get; private set; }
        public GooglePurchaseState purchaseState { get; private set; }
    }

    public class CrossPlatformValidator
    {
        public CrossPlatformValidator(byte[] googlePublicKey, byte[] appleRootCert, string appBundleId) { }

        /// <summary>Always refuses: there is no store key to check a signature against.</summary>
        public IPurchaseReceipt[] Validate(string unityIAPReceipt)
        {
            throw new IAPSecurityException("receipt refused: no store key");
        }
    }

    public class GooglePlayTangle
    {
        public static byte[] Data() { return new byte[0]; }
    }

    public class AppleTangle
    {
        public static byte[] Data() { return new byte[0]; }
    }
}
