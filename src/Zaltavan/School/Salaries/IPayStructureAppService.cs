/*
 * Declares the pay structure contract and its DTOs. It offers the shared CRUD plus CopyAsync on
 * one structure id, which returns no result. The DTOs are a read DTO for both list and detail,
 * create and identical update DTOs that require a non-blank Name, and a paged free-text filter.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Salaries;

public interface IPayStructureAppService : ISchoolCrudAppService<PayStructureDto, PayStructureDto, GetPayStructuresInput, PayStructureCreateDto, PayStructureUpdateDto>
{
    Task CopyAsync(Guid id);
}

public class PayStructureDto : EntityDto<Guid>
{
    public string Name { get; set; }
}

public class PayStructureCreateDto
{
    [Required]
    public string Name { get; set; }
}

public class PayStructureUpdateDto : PayStructureCreateDto;

public class GetPayStructuresInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }
}
