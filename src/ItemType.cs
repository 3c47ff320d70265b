/*
 * Separates one-time in-app products from subscriptions for billing calls.
 */
namespace LorreNo
{
    public enum ItemType
    {
        InAppPurchase,
        Subscription
    }
}
