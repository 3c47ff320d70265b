/*
 * Declares an asynchronous check of signed purchase data against its signature, returning whether
 * it verifies.
 */
using Android.Runtime;
using System.Threading.Tasks;

namespace LorreNo
{
    [Preserve(AllMembers = true)]
    public interface IInAppBillingVerifyPurchase
    {
        Task<bool> VerifyPurchase(string signedData, string signature, string productId = null, string transactionId = null);
    }
}
