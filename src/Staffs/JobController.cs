/*
 * Serves job records over HTTP under api/school/jobs. Each action is forwarded unchanged to an
 * injected IJobAppService. The controller implements that same interface, so its list, get,
 * create, update and delete actions match the service one to one. It holds no state beyond the
 * service reference.
 */
using System;

using System.Threading.Tasks;
using Asp.Versioning;
using Zaltavan.School.Staffs;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;

namespace Zaltavan.School.Controllers.Staffs;

[RemoteService(Name = "School")]
[Area("school")]
[ControllerName("Job")]
[Route("api/school/jobs")]
public class JobController : AbpController, IJobAppService
{
    /// <summary>
    /// The service that every action delegates to; it is set once in the constructor.
    /// </summary>
    private readonly IJobAppService _jobAppService;

    public JobController(IJobAppService jobAppService)
    {
        _jobAppService = jobAppService;
    }

    /// <summary>
    /// Hands back the service's task without awaiting it, so results and faults come straight from
    /// the service.
    /// </summary>
    [HttpGet]
    public virtual Task<PagedResultDto<JobDto>> GetListAsync(GetJobsInput input)
    {
        return _jobAppService.GetListAsync(input);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<JobDto> GetAsync(Guid id)
    {
        return _jobAppService.GetAsync(id);
    }

    [HttpPost]
    public virtual Task<JobDto> CreateAsync(JobCreateDto input)
    {
        return _jobAppService.CreateAsync(input);
    }

    [HttpPut]
    [Route("{id}")]
    public virtual Task<JobDto> UpdateAsync(Guid id, JobUpdateDto input)
    {
        return _jobAppService.UpdateAsync(id, input);
    }

    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        return _jobAppService.DeleteAsync(id);
    }
}
