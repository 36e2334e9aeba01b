/// <summary>
/// A store's purchase system as BillingController drives it. Init reports each product's state
/// through the callback as the store learns it.
/// </summary>
public interface IBillingSystem
{
	void Init(string[] ids, System.Action<string, bool> onPurchaseStateUpdated);

	void Purchase(string id);

	bool IsPurchased(string id);
}
