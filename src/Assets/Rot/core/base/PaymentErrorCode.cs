/*
 * Purchase result codes: OK is 0, and the explicit values 1 to 6 mark each other outcome, up to
 * pending.
 */
namespace rot.core.base_logic.payment
{
    public enum PaymentErrorCode
    {
        OK = 0,
        PurchaseNetworkError = 1,
        PurchaseDuplicateTransactionId = 2,
        PurchaseFailedEvent = 3,
        PurchaseCancelledEvent = 4,
        PurchaseErrorPayload = 5,
        PurchasePending = 6
    }
}
