// Stand-in for ABP's Volo.Abp.Ddd.Domain package: thrown when no entity has the given id.
using System;

namespace Volo.Abp.Domain.Entities;

public class EntityNotFoundException : Exception
{
    public EntityNotFoundException(Type entityType, object id)
        : base($"There is no such an entity. Entity type: {entityType.FullName}, id: {id}")
    {
    }
}
