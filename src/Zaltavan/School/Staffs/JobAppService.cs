/*
 * Job service built wholly from the generic base.
 */
using System;

namespace Zaltavan.School.Staffs;

public class JobAppService(IServiceProvider services)
    : SchoolAppService<Job, JobDto, JobDto, GetJobsInput, JobCreateDto, JobUpdateDto>(services), IJobAppService
{
}
