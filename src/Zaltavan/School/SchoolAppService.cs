/*
 * Base classes for the entity services. The non-generic class resolves the database context and
 * the distributed cache from the injected provider at each use. It holds reflection-driven
 * helpers: find by Guid Id, filter a query from an input object's properties, page a lookup, sum
 * decimals, write rows as xlsx and keep bytes in the cache under a token. The generic class builds
 * CRUD, the paged list and the Excel export on these helpers, and CreateFilteredQuery is the
 * single starting point for listing, export and the subclasses' summaries. Entities are assumed to
 * have a Guid property named Id, and all DTO mapping uses Mapster's Adapt.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Distributed;
using Microsoft.Extensions.DependencyInjection;
using MiniExcelLibs;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Entities;
using Zaltavan.School.Attachments;
using Zaltavan.School.EntityFrameworkCore;
using Zaltavan.School.Shared;

namespace Zaltavan.School;

/// <summary>
/// The work that every application service shares: finding records, filtered and paged lists,
/// lookups, and exports kept as temp files.
/// </summary>
public abstract class SchoolAppService(IServiceProvider services) : ITransientDependency
{
    /// <summary>
    /// A cache key is this prefix plus the token returned in FileDto.FileToken, so any code that
    /// reads a temp file back must add the same prefix.
    /// </summary>
    protected const string TempFilePrefix = "TempFile:";
    protected const string ExcelFileType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";

    protected IServiceProvider ServiceProvider { get; } = services;

    /// <summary>
    /// UpdateAsync, CopyAsync and similar methods load through one Db access and save through
    /// another, so they rely on both returning the same instance, which the scoped registration
    /// from AddDbContext gives within one scope.
    /// </summary>
    protected SchoolDbContext Db => ServiceProvider.GetRequiredService<SchoolDbContext>();

    protected IDistributedCache Cache => ServiceProvider.GetRequiredService<IDistributedCache>();

    protected async Task<T> FindAsync<T>(Guid id) where T : class
    {
        // EF.Property reads the key by name, so any entity with a Guid Id column works without a
        // shared base type. The returned entity is tracked, and a missing row throws
        // EntityNotFoundException instead of returning null.
        return await Db.Set<T>().FirstOrDefaultAsync(e => EF.Property<Guid>(e, "Id") == id)
               ?? throw new EntityNotFoundException(typeof(T), id);
    }

    /// <summary>
    /// FilterText matches any text field; every other filter of the input that the entity also has
    /// (its foreign keys) must be equal when it is given.
    /// </summary>
    protected static IQueryable<T> Filter<T>(IQueryable<T> query, object input)
    {
        // Only properties declared by types in this assembly are used, which leaves out SkipCount,
        // MaxResultCount and Sorting inherited from the ABP request DTO.
        foreach (var filter in input.GetType().GetProperties().Where(p => p.DeclaringType.Assembly == typeof(SchoolAppService).Assembly))
        {
            var value = filter.GetValue(input);
            var target = typeof(T).GetProperty(filter.Name);
            if (filter.Name == "FilterText")
            {
                query = query.Where(Matches<T>(typeof(T).GetProperties().Where(p => p.PropertyType == typeof(string)), (string)value));
            }
            else if (value != null && target != null)
            {
                var entity = Expression.Parameter(typeof(T));
                // Parameter converts the boxed value to the entity property's type; for example, a
                // GetStaffAnnualCostsInput.StaffId of type Guid? becomes a Guid to compare with
                // StaffAnnualCost.StaffId.
                var body = Expression.Equal(Expression.Property(entity, target), Parameter(value, target.PropertyType));
                query = query.Where(Expression.Lambda<Func<T, bool>>(body, entity));
            }
        }
        return query;
    }

    protected async Task<PagedResultDto<LookupDto<TKey>>> LookupAsync<T, TKey>(LookupRequestDto input) where T : class
    {
        // The display text is the first string property that reflection returns; First throws
        // InvalidOperationException when T has no string property.
        var display = typeof(T).GetProperties().First(p => p.PropertyType == typeof(string));
        var id = typeof(T).GetProperty("Id");
        // IgnoreAutoIncludes keeps navigations out of the lookup query. The filter checks only the
        // display property, ignoring case, and a blank Filter keeps every row.
        var query = Db.Set<T>().IgnoreAutoIncludes().Where(Matches<T>([display], input.Filter));
        var items = await query.PageBy(input.SkipCount, input.MaxResultCount).ToListAsync();
        // TotalCount is counted on the unpaged query, so a Filter with 25 matches and
        // MaxResultCount 10 returns 10 items and a TotalCount of 25.
        return new PagedResultDto<LookupDto<TKey>>
        {
            TotalCount = await query.CountAsync(),
            Items = items.Select(e => new LookupDto<TKey> { Id = (TKey)id.GetValue(e), DisplayName = (string)display.GetValue(e) }).ToList()
        };
    }

    /// <summary>SQLite cannot sum decimals, so the amounts are summed once loaded.</summary>
    protected static async Task<decimal> SumAsync(IQueryable<decimal> amounts) => (await amounts.ToListAsync()).Sum();

    protected async Task<FileDto> SaveTempFileAsync(byte[] bytes, string fileName, string fileType)
    {
        var token = Guid.NewGuid().ToString("N");
        // Entries expire 30 minutes after saving no matter how often they are read.
        await Cache.SetAsync(TempFilePrefix + token, bytes,
            new DistributedCacheEntryOptions { AbsoluteExpirationRelativeToNow = TimeSpan.FromMinutes(30) });
        return new FileDto { FileName = fileName, FileType = fileType, FileToken = token };
    }

    protected static byte[] ToExcel<TRow>(IEnumerable<TRow> rows)
    {
        using var stream = new MemoryStream();
        stream.SaveAs(rows);
        return stream.ToArray();
    }

    protected async Task<List<AttachmentDto>> CreateAttachmentsAsync(AttachmentCreateBulkDto input, string entityType)
    {
        var attachments = input.Attachments.Select(a => a.Adapt<Attachment>()).ToList();
        attachments.ForEach(a => (a.EntityId, a.EntityType) = (input.EntityId, entityType));
        Db.AddRange(attachments);
        await Db.SaveChangesAsync();
        return attachments.Adapt<List<AttachmentDto>>();
    }

    private static Expression<Func<T, bool>> Matches<T>(IEnumerable<PropertyInfo> properties, string text)
    {
        var entity = Expression.Parameter(typeof(T));
        // The seed is true when text is blank, so the predicate matches every row; otherwise the
        // seed is false and each property can only add matches through OrElse.
        Expression body = Expression.Constant(string.IsNullOrWhiteSpace(text));
        if (!string.IsNullOrWhiteSpace(text))
        {
            var contains = typeof(string).GetMethod(nameof(string.Contains), [typeof(string)]);
            var toLower = typeof(string).GetMethod(nameof(string.ToLower), Type.EmptyTypes);
            // For text "Li" with properties Name and PhoneNumber, the body becomes false ||
            // Name.ToLower().Contains("li") || PhoneNumber.ToLower().Contains("li"). When text is
            // given but there are no string properties, the body stays false and matches nothing.
            body = properties.Aggregate(body, (current, p) => Expression.OrElse(current,
                Expression.Call(Expression.Call(Expression.Property(entity, p), toLower), contains, Parameter(text.ToLower(), typeof(string)))));
        }
        return Expression.Lambda<Func<T, bool>>(body, entity);
    }

    /// <summary>A value read through a field, so that the query sends it as a parameter.</summary>
    private static Expression Parameter(object value, Type type)
    {
        return Expression.Convert(Expression.Field(Expression.Constant(new StrongBox<object>(value)), "Value"), type);
    }
}

/// <summary>
/// Create, read, update, delete and the filtered list of one entity; TListItemDto is either the
/// entity's DTO or its with-navigation-properties DTO.
/// </summary>
public abstract class SchoolAppService<TEntity, TDto, TListItemDto, TGetListInput, TCreateDto, TUpdateDto>(IServiceProvider services)
    : SchoolAppService(services)
    where TEntity : class
    where TGetListInput : PagedAndSortedResultRequestDto
{
    /// <summary>
    /// Listing, export and the subclasses' summaries all start here, so overriding this method
    /// changes all of them at once.
    /// </summary>
    protected virtual IQueryable<TEntity> CreateFilteredQuery(TGetListInput input) => Filter(Db.Set<TEntity>(), input);

    public virtual async Task<PagedResultDto<TListItemDto>> GetListAsync(TGetListInput input)
    {
        var query = CreateFilteredQuery(input);
        // Sorting is a Dynamic LINQ string such as "Name desc"; when it is blank, ordering is left
        // to the database.
        var sorted = string.IsNullOrWhiteSpace(input.Sorting) ? query : query.OrderBy(input.Sorting);
        var items = await sorted.PageBy(input.SkipCount, input.MaxResultCount).ToListAsync();
        return new PagedResultDto<TListItemDto> { TotalCount = await query.CountAsync(), Items = items.Select(MapToListItem).ToList() };
    }

    public virtual async Task<TListItemDto> GetWithNavigationPropertiesAsync(Guid id) => MapToListItem(await FindAsync<TEntity>(id));

    public virtual async Task<TDto> GetAsync(Guid id) => (await FindAsync<TEntity>(id)).Adapt<TDto>();

    public virtual async Task<TDto> CreateAsync(TCreateDto input)
    {
        var entity = input.Adapt<TEntity>();
        Db.Add(entity);
        await Db.SaveChangesAsync();
        return entity.Adapt<TDto>();
    }

    public virtual async Task<TDto> UpdateAsync(Guid id, TUpdateDto input)
    {
        // Adapt with a destination copies the DTO onto the tracked entity, so change tracking sees
        // the new values and the following save writes them.
        var entity = input.Adapt(await FindAsync<TEntity>(id));
        await Db.SaveChangesAsync();
        return entity.Adapt<TDto>();
    }

    public virtual async Task DeleteAsync(Guid id)
    {
        Db.Remove(await FindAsync<TEntity>(id));
        await Db.SaveChangesAsync();
    }

    /// <summary>The rows that the same filter lists, as an xlsx temp file.</summary>
    public virtual async Task<FileDto> GetListToExcelAsync(TGetListInput input)
    {
        var rows = (await CreateFilteredQuery(input).ToListAsync()).Adapt<List<TDto>>();
        // The file name is the entity name plus "s": Staff gives Staffs.xlsx and Salary gives
        // Salarys.xlsx.
        return await SaveTempFileAsync(ToExcel(rows), typeof(TEntity).Name + "s.xlsx", ExcelFileType);
    }

    /// <summary>A with-navigation-properties DTO takes its navigations by name and the entity itself
    /// under the entity's name.</summary>
    protected TListItemDto MapToListItem(TEntity entity)
    {
        var item = entity.Adapt<TListItemDto>();
        // For a with-navigation-properties DTO, Mapster fills navigations by name (Staff.Job goes
        // into Job), and this line puts the entity's own DTO into the property named after the
        // entity, such as StaffWithNavigationPropertiesDto.Staff. When TListItemDto is the plain
        // DTO, as for Job, no such property exists and ?. skips the assignment.
        typeof(TListItemDto).GetProperty(typeof(TEntity).Name)?.SetValue(item, entity.Adapt<TDto>());
        return item;
    }
}
