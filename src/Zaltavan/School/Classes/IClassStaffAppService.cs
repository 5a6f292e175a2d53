/*
 * Declares the class-staff CRUD contract with flat DTOs that hold only the two keys; the listing
 * input offers optional class and staff ids beside the filter text.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zaltavan.School.Shared;

namespace Zaltavan.School.Classes;

public interface IClassStaffAppService : ISchoolCrudAppService<ClassStaffDto, ClassStaffDto, GetClassStaffsInput, ClassStaffCreateDto, ClassStaffUpdateDto>
{
}

public class ClassStaffDto : EntityDto<Guid>
{
    public Guid ClassId { get; set; }

    public Guid StaffId { get; set; }
}

public class ClassStaffCreateDto
{
    public Guid ClassId { get; set; }

    public Guid StaffId { get; set; }
}

public class ClassStaffUpdateDto : ClassStaffCreateDto;

public class GetClassStaffsInput : PagedAndSortedResultRequestDto
{
    public string FilterText { get; set; }

    public Guid? ClassId { get; set; }

    public Guid? StaffId { get; set; }
}
