/// <summary>
/// A charge store an element drains while its button is held and which refills on its own.
/// UseCharge must be called on every frame of use.
/// </summary>
public interface IChargeable
{
	bool IsEmpty { get; }

	void Reset();

	void UseCharge();
}
