// Stand-in for the Artemis entity system: the component marker and the entity template contract (working replacement).
namespace Artemis.Interface
{
	public interface IComponent
	{
	}

	public interface IEntityTemplate
	{
		Entity BuildEntity(Entity entity, EntityWorld entityWorld, params object[] args);
	}
}
