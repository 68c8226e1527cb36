/*
 * Gives every activity service one shared implementation of CRUD, paging and Excel export. It uses
 * Mapster between DTOs and entities and the context's Set for the entity type. Filter builds the
 * query that both GetListAsync and ExportToExcelAsync read, so a filter selects the same rows for
 * a page as for an export. Subclasses choose the types and may change the filtered column.
 */
using Mapster;
using Microsoft.EntityFrameworkCore;
using MiniExcelLibs;
using Volo.Abp.BlobStoring;
using Volo.Abp.Domain.Entities;
using Zalvotia.Ics.SafetyActivities.FileManage;

namespace Zalvotia.Ics.SafetyActivities;

public abstract class SafetyActivitiesCrudAppService<TEntity, TDto, TGetListInput, TCreateInput, TUpdateInput>(SafetyActivitiesDbContext dbContext)
    : ICrudAppService<TDto, Guid, TGetListInput, TCreateInput, TUpdateInput>
    where TEntity : SafetyActivitiesEntity
    where TGetListInput : SafetyActivitiesGetListInput
{
    /// <summary>
    /// Names the string column that Filter searches. DiscsCategory overrides it to Name because it
    /// has no Title.
    /// </summary>
    protected virtual string FilterPropertyName => nameof(ActivityEntity.Title);

    public async Task<TDto> GetAsync(Guid id) =>
        (await FindAsync(id)).Adapt<TDto>();

    public async Task<TDto> CreateAsync(TCreateInput input)
    {
        // Create DTOs carry no Id, so the new entity keeps the Guid from its own initializer.
        var entity = input.Adapt<TEntity>();
        dbContext.Add(entity);
        await dbContext.SaveChangesAsync();
        return entity.Adapt<TDto>();
    }

    public async Task<TDto> UpdateAsync(Guid id, TUpdateInput input)
    {
        // Maps onto the tracked entity, so SaveChanges writes an update and the stored Id stays
        // unchanged.
        var entity = input.Adapt(await FindAsync(id));
        await dbContext.SaveChangesAsync();
        return entity.Adapt<TDto>();
    }

    public async Task DeleteAsync(Guid id)
    {
        dbContext.Remove(await FindAsync(id));
        await dbContext.SaveChangesAsync();
    }

    public async Task<ListResultDto<TDto>> GetAllListAsync() =>
        new ListResultDto<TDto>(await ToDtoListAsync(dbContext.Set<TEntity>().OrderBy(e => e.Id)));

    public async Task<PagedResultDto<TDto>> GetListAsync(TGetListInput input)
    {
        var query = Filter(input);
        // Counts before paging. With 25 matches, SkipCount 20 and MaxResultCount 10 give
        // TotalCount 25 and the last 5 rows.
        return new PagedResultDto<TDto>(await query.CountAsync(), await ToDtoListAsync(query.Skip(input.SkipCount).Take(input.MaxResultCount)));
    }

    public Task<PagedResultDto<TDto>> GetListNoPermissionAsync(TGetListInput input) =>
        GetListAsync(input);

    protected async Task<FileInfoModel> ExportToExcelAsync(TGetListInput input, string name, IBlobContainer<TempFileSystemBlobContainer> tempBlobContainer)
    {
        var file = new FileInfoModel(name + ".xlsx", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet");
        using var stream = new MemoryStream();
        // Writes every filtered row, ignoring SkipCount and MaxResultCount.
        await stream.SaveAsAsync(await ToDtoListAsync(Filter(input)));
        await tempBlobContainer.SaveAsync(file.FileToken, stream.ToArray());
        return file;
    }

    private IQueryable<TEntity> Filter(TGetListInput input)
    {
        var propertyName = FilterPropertyName;
        IQueryable<TEntity> query = dbContext.Set<TEntity>().OrderBy(e => e.Id);
        // A null or empty Filter returns all rows; otherwise it does a substring match on the
        // chosen column. Ordering by Id keeps the pages stable.
        return string.IsNullOrEmpty(input.Filter) ? query : query.Where(e => EF.Property<string>(e, propertyName).Contains(input.Filter));
    }

    private static async Task<List<TDto>> ToDtoListAsync(IQueryable<TEntity> query) =>
        (await query.ToListAsync()).Adapt<List<TDto>>();

    private async Task<TEntity> FindAsync(Guid id) =>
        await dbContext.Set<TEntity>().FindAsync(id) ?? throw new EntityNotFoundException(typeof(TEntity), id);
}
