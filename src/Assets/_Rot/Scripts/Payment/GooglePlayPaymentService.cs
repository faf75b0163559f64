// Billing stand-in (Google Play in-app billing): no store is reached. It answers as a store with no products
// that takes no payment: the product list comes back empty once the game's config is ready, and every
// BuyItem ends unpaid through the game's own not-paid path (OnIAPValidationFailSignal), so nothing is delivered.
using System.Collections.Generic;
using UnityEngine;

public class GooglePlayPaymentService : IPaymentService
{
	readonly PaymentModel model = new PaymentModel();
	readonly List<EventDelegate> productListListeners = new List<EventDelegate>();
	bool initialized;
	bool productsReady;

	[Inject]
	public rot.main.shopsignals.OnIAPValidationFailSignal validationFailSignal { get; set; }

	public void OnInit()
	{
		initialized = true;
	}

	public void OnConfigReady()
	{
		if (!initialized)
		{
			return;
		}
		productsReady = true;
		EventDelegate.Execute(productListListeners);
		productListListeners.Clear();
	}

	public bool IsProductsAlready()
	{
		return productsReady;
	}

	public void OnProductListReceived(EventDelegate eventDelegate)
	{
		if (eventDelegate == null)
		{
			return;
		}
		if (productsReady)
		{
			eventDelegate.Execute();
		}
		else
		{
			productListListeners.Add(eventDelegate);
		}
	}

	public void BuyItem(string itemId, string payload)
	{
		Debug.Log("GooglePlayPaymentService: " + itemId + " not paid (billing stand-in)");
		validationFailSignal.Dispatch(new core.drataTo.Network.RecPurchaseValidationResult(payload, StatusCode.INVALID_ACTION));
	}

	public bool IsInterruptedTransaction(string transactionId)
	{
		return false;
	}

	public void OnUserVariablesUpdated()
	{
	}

	public PaymentModel GetPaymentModel()
	{
		return model;
	}
}
