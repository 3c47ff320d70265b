// Stand-in for the in-app billing plugins (Plugin.InAppBilling, Plugin.XFInAppBilling) and Plugin.CurrentActivity:
// billing connects and answers unpaid; only a test's own call sets a purchase (CrossInAppBilling.Paid).
using System;
using System.Threading.Tasks;

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Android.App.Activity Activity { get; set; }
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivity();

        sealed class CurrentActivity : ICurrentActivity
        {
            public Android.App.Activity Activity { get; set; }
        }
    }
}

namespace Plugin.InAppBilling.Abstractions
{
    public class InAppBillingPurchase
    {
        public string ProductId { get; set; }
    }

    /// <summary>The item type is the caller's own enum (one-time purchase or subscription).</summary>
    public interface IInAppBilling : IDisposable
    {
        Task<bool> ConnectAsync(Enum itemType);
        Task<InAppBillingPurchase> PurchaseAsync(string productId, Enum itemType, string payload);
        Task DisconnectAsync();
    }
}

namespace Plugin.InAppBilling
{
    using Plugin.InAppBilling.Abstractions;

    public static class CrossInAppBilling
    {
        /// <summary>Set by a test's own call only: then a purchase succeeds; else it returns null (unpaid).</summary>
        public static bool Paid { get; set; }

        public static IInAppBilling Current { get; } = new InAppBilling();

        sealed class InAppBilling : IInAppBilling
        {
            public Task<bool> ConnectAsync(Enum itemType) => Task.FromResult(true);

            public Task<InAppBillingPurchase> PurchaseAsync(string productId, Enum itemType, string payload)
                => Task.FromResult(Paid ? new InAppBillingPurchase { ProductId = productId } : null);

            public Task DisconnectAsync() => Task.CompletedTask;
            public void Dispose() { }
        }
    }
}

namespace Plugin.XFInAppBilling
{
    public enum PurchaseError
    {
        BillingUnavailable, DeveloperError, ItemUnavailable, GeneralError, UserCancelled, AppStoreUnavailable,
        PaymentNotAllowed, PaymentInvalid, InvalidProduct, ProductRequestFailed, RestoreFailed, ServiceUnavailable
    }

    public class InAppBillingPurchaseException : Exception
    {
        public InAppBillingPurchaseException(PurchaseError error) : base(error.ToString()) { PurchaseError = error; }
        public PurchaseError PurchaseError { get; }
    }
}
