/*
 * Declares asynchronous purchase and ownership checks for a product sku of a given item type.
 */
using System.Threading.Tasks;

namespace LorreNo.InAppBilling
{
    public interface IBillingService
    {
        Task<bool> MakePurchase(string sku, ItemType itemType);
        Task<bool> UserOwnsProduct(string sku, ItemType itemType);
    }
}
