/// <summary>
/// Payment contract covering init, config readiness, product readiness, buying an item with a
/// payload, checking interrupted transactions, product-list callbacks and access to the
/// PaymentModel.
/// </summary>
public interface IPaymentService
{

    void BuyItem(string itemId, string payload);

    void OnInit();

    void OnConfigReady();

    bool IsProductsAlready();

    bool IsInterruptedTransaction(string transactionId);

    void OnProductListReceived(EventDelegate eventDelegate);

    void OnUserVariablesUpdated();
    PaymentModel GetPaymentModel();
}
