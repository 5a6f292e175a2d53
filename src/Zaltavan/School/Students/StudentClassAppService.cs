/*
 * Placement service that runs one duplicate check before the base create and update, refusing a
 * second row for the same student and class.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp;

namespace Zaltavan.School.Students;

public class StudentClassAppService(IServiceProvider services)
    : SchoolAppService<StudentClass, StudentClassDto, StudentClassDto, GetStudentClassesInput, StudentClassCreateDto, StudentClassUpdateDto>(services), IStudentClassAppService
{
    public override async Task<StudentClassDto> CreateAsync(StudentClassCreateDto input)
    {
        await CheckNotPlacedAsync(null, input);
        return await base.CreateAsync(input);
    }

    public override async Task<StudentClassDto> UpdateAsync(Guid id, StudentClassUpdateDto input)
    {
        await CheckNotPlacedAsync(id, input);
        return await base.UpdateAsync(id, input);
    }

    private async Task CheckNotPlacedAsync(Guid? id, StudentClassCreateDto input)
    {
        // On create id is null, so p.Id != id holds for every row and any existing pair blocks; on
        // update the edited row itself is skipped, so saving it again unchanged passes.
        if (await Db.StudentClasses.AnyAsync(p => p.Id != id && p.StudentId == input.StudentId && p.ClassId == input.ClassId))
        {
            throw new UserFriendlyException("The student is already placed in this class.");
        }
    }
}
