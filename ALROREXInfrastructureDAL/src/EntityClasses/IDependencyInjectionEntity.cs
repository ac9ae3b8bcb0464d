namespace ALROREX.Infrastructure.DAL.EntityClasses
{
	/// <summary>Marks the entity classes which take part in dependency injection (PerformDependencyInjection, run when an entity is initialized).</summary>
	public interface IDependencyInjectionEntity
	{
	}
}
