// Carries the stats of a source ability set onto a target: the subclasses say how each kind of value is combined.
public abstract class AbsTransferDataParameter
{
	public AbsAbilities source { get; private set; }
	public EntityAbilities target { get; private set; }

	protected AbsTransferDataParameter(AbsAbilities source, EntityAbilities target)
	{
		this.source = source;
		this.target = target;
	}

	public abstract object Plus(object vSource, object vTarget);

	public abstract object Minus(object vSource, object vTarget);

	public abstract object PlusPercent(object vSource, object vTarget);

	public abstract object MinusPercent(object vSource, object vTarget);
}
