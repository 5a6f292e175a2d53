/*
 * Adds to the shared grade CRUD a query that finds a tenant's grade whose date range covers the
 * current local day.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace Zaltavan.School.Grades;

public class GradeAppService(IServiceProvider services)
    : SchoolAppService<Grade, GradeDto, GradeDto, GetGradesInput, GradeCreateDto, GradeUpdateDto>(services), IGradeAppService
{
    public async Task<GradeDto> GetOnGoingGradeAsync(Guid? tenantId)
    {
        var today = DateTime.Today;
        // today is midnight, so a grade that ends later today still matches but one that starts
        // later today does not match until tomorrow. A null tenantId matches only grades with no
        // tenant. With no ordering, when grades overlap the first row returned wins.
        var grade = await Db.Grades.FirstOrDefaultAsync(g => g.TenantId == tenantId && g.StartDate <= today && g.EndDate >= today);
        return grade?.Adapt<GradeDto>();
    }
}
