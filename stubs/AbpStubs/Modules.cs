// Empty stand-ins for the HTTP API modules that SchoolHttpApiModule depends on; no registry serves
// them, and their endpoints are not part of this back end.
using Volo.Abp.Modularity;

namespace Volo.Abp.Identity { public class AbpIdentityHttpApiModule : AbpModule; }
namespace Volo.Abp.PermissionManagement.HttpApi { public class AbpPermissionManagementHttpApiModule : AbpModule; }
namespace Volo.Abp.FeatureManagement { public class AbpFeatureManagementHttpApiModule : AbpModule; }
namespace Volo.Abp.SettingManagement { public class AbpSettingManagementHttpApiModule : AbpModule; }
namespace Volo.Abp.AuditLogging { public class AbpAuditLoggingHttpApiModule : AbpModule; }
namespace Volo.Abp.OpenIddict { public class AbpOpenIddictProHttpApiModule : AbpModule; }
namespace Volo.Abp.Account
{
    /// <summary>
    /// Both are empty here, unlike ABP's account modules, which register their controllers and
    /// depend on further modules.
    /// </summary>
    public class AbpAccountAdminHttpApiModule : AbpModule;
    public class AbpAccountPublicHttpApiModule : AbpModule;
}
namespace Volo.Abp.LanguageManagement { public class LanguageManagementHttpApiModule : AbpModule; }
namespace Volo.Saas.Host { public class SaasHostHttpApiModule : AbpModule; }
namespace Volo.Abp.Gdpr { public class AbpGdprHttpApiModule : AbpModule; }
namespace Volo.Abp.TextTemplateManagement { public class TextTemplateManagementHttpApiModule : AbpModule; }
namespace Volo.CmsKit { public class CmsKitProHttpApiModule : AbpModule; }
namespace EasyAbp.FileManagement { public class FileManagementHttpApiModule : AbpModule; }
namespace Zaltavan.FM { public class FMHttpApiModule : AbpModule; }
