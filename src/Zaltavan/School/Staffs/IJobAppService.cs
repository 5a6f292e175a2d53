/*
 * Job contracts: the service interface over the shared CRUD shape, the DTO, create and update
 * inputs that require Name, and a list input filtered by FilterText.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Staffs;

public interface IJobAppService : ISchoolCrudAppService<JobDto, JobDto, GetJobsInput, JobCreateDto, JobUpdateDto>
{
}

public class JobDto : EntityDto<Guid>
{
    public string Name { get; set; }
}

public class JobCreateDto
{
    [Required]
    public string Name { get; set; }
}

public class JobUpdateDto : JobCreateDto;

public class GetJobsInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }
}
