// Stands in for the parts of Volo.Abp.Ddd.Domain and Volo.Abp.Localization
// that the code uses; no registry serves them.
using System;
using System.Collections.Generic;

namespace Volo.Abp.Domain.Entities
{
    public class EntityNotFoundException(Type entityType, object id)
        : Exception($"There is no such an entity. Entity type: {entityType.Name}, id: {id}");
}

namespace Volo.Abp.Localization
{
    public class AbpLocalizationOptions
    {
        public LocalizationResourceDictionary Resources { get; } = new();
    }

    public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
    {
        /// <summary>
        /// Adding the same resource type again replaces its entry in this stub, while ABP throws
        /// because the resource was already added.
        /// </summary>
        public LocalizationResource Add<TResource>() => this[typeof(TResource)] = new LocalizationResource(typeof(TResource));

        public LocalizationResource Get<TResource>() => this[typeof(TResource)];
    }

    public class LocalizationResource(Type resourceType)
    {
        public Type ResourceType { get; } = resourceType;

        public List<Type> BaseResourceTypes { get; } = [];

        public LocalizationResource AddBaseTypes(params Type[] types)
        {
            BaseResourceTypes.AddRange(types);
            return this;
        }
    }
}

namespace Localization.Resources.AbpUi
{
    public class AbpUiResource;
}
