/*
 * Lists the tags whose EntityType equals the given string, ordered by name in the query, then maps
 * them to DTOs with Mapster; no match gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace Zaltavan.School.Tags;

public class TagAppService(IServiceProvider services) : SchoolAppService(services), ITagAppService
{
    public async Task<List<EntityTypeTagDto>> GetAllEntityTypeTagsAsync(string entityType)
    {
        var tags = await Db.EntityTypeTags.Where(t => t.EntityType == entityType).OrderBy(t => t.Name).ToListAsync();
        return tags.Adapt<List<EntityTypeTagDto>>();
    }
}
