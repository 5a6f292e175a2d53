/*
 * Contract listing the tags of one entity type, with a DTO of the entity's three fields.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zaltavan.School.Tags;

public interface ITagAppService
{
    Task<List<EntityTypeTagDto>> GetAllEntityTypeTagsAsync(string entityType);
}

public class EntityTypeTagDto
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    public string EntityType { get; set; }
}
