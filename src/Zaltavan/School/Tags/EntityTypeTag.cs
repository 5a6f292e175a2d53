/*
 * Tag entity: a name kept under the entity type string it belongs to.
 */
using System;

namespace Zaltavan.School.Tags;

public class EntityTypeTag
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    public string EntityType { get; set; }
}
