// What a payment service knows of the store, handed out by IPaymentService.GetPaymentModel. No caller reads
// a member of it yet, and the billing stand-in knows no products and no paid purchase.
public class PaymentModel
{
}
