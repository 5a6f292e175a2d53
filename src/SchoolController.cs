using Zaltavan.School.Localization;
using Volo.Abp.AspNetCore.Mvc;

namespace Zaltavan.School.Controllers;

/// <summary>
/// Base for controllers that localize through SchoolResource; the controllers here derive from
/// AbpController instead and do not use it.
/// </summary>
public abstract class SchoolController : AbpControllerBase
{
    protected SchoolController()
    {
        LocalizationResource = typeof(SchoolResource);
    }
}
