/*
 * Supplies one overridable createForEntity per entity type, each returning null, so no extension
 * is attached unless a subclass overrides the overload for that type. Entities such as Wave call
 * the overload for their own type from createExtension and store a non-null result in this
 * factory's slot. getForEntity reads back what sits in that slot on a given entity.
 */
using UnityEngine;
namespace AppModel
{
public class EntityExtensionFactory: BW.EntityExtensionFactoryBase
{
	public virtual BW.IEntityExtension createForEntity(Account entity)
	{
		return null;
	}

	public virtual BW.IEntityExtension createForEntity(Avatar entity)
	{
		return null;
	}

	public virtual BW.IEntityExtension createForEntity(Blob entity)
	{
		return null;
	}

	public virtual BW.IEntityExtension createForEntity(Bullet entity)
	{
		return null;
	}

	public virtual BW.IEntityExtension createForEntity(Login entity)
	{
		return null;
	}

	public virtual BW.IEntityExtension createForEntity(Mine entity)
	{
		return null;
	}

	public virtual BW.IEntityExtension createForEntity(MovingBody entity)
	{
		return null;
	}

	public virtual BW.IEntityExtension createForEntity(Portal entity)
	{
		return null;
	}

	public virtual BW.IEntityExtension createForEntity(SeedController entity)
	{
		return null;
	}

	public virtual BW.IEntityExtension createForEntity(Vortex entity)
	{
		return null;
	}

	public virtual BW.IEntityExtension createForEntity(Wall entity)
	{
		return null;
	}

	public virtual BW.IEntityExtension createForEntity(Wave entity)
	{
		return null;
	}

	public BW.IEntityExtension getForEntity(BW.Entity entity)
	{
		// Returns whatever the entity holds in this factory's slot, which is the extension
		// attached through createExtension.
		return entity.extensionInSlot(this.slot);
	}
}
}
