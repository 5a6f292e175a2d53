/*
 * Declares the HTTP API module for the school application. Its dependencies make ABP load the
 * application contracts and several framework and module HTTP APIs before this module. When
 * services are configured, it links the school localization resource to the ABP UI resource.
 */
using Localization.Resources.AbpUi;
using Microsoft.Extensions.DependencyInjection;
using Zaltavan.School.Localization;
using Volo.Abp.Account;
using Volo.Abp.FeatureManagement;
using Volo.Abp.Gdpr;
using Volo.Abp.Identity;
using Volo.Abp.LanguageManagement;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.OpenIddict;
using Volo.Abp.PermissionManagement.HttpApi;
using Volo.Abp.SettingManagement;
using Volo.Abp.AuditLogging;
using Volo.Saas.Host;
using Volo.Abp.TextTemplateManagement;
using EasyAbp.FileManagement;
using Zaltavan.FM;
using Volo.CmsKit;

namespace Zaltavan.School;

/// <summary>
/// ABP configures every listed module before this one. The second DependsOn attribute adds the file
/// management module to the same list.
/// </summary>
[DependsOn(typeof(SchoolApplicationContractsModule),
    typeof(AbpIdentityHttpApiModule),
    typeof(AbpPermissionManagementHttpApiModule),
    typeof(AbpFeatureManagementHttpApiModule),
    typeof(AbpSettingManagementHttpApiModule),
    typeof(AbpAuditLoggingHttpApiModule),
    typeof(AbpOpenIddictProHttpApiModule),
    typeof(AbpAccountAdminHttpApiModule),
    typeof(LanguageManagementHttpApiModule),
    typeof(SaasHostHttpApiModule),
    typeof(AbpAccountPublicHttpApiModule),
    typeof(AbpGdprHttpApiModule),
    typeof(TextTemplateManagementHttpApiModule),
    typeof(CmsKitProHttpApiModule),
    typeof(FMHttpApiModule)
    )]
[DependsOn(typeof(FileManagementHttpApiModule))]

public class SchoolHttpApiModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        ConfigureLocalization();
    }
    
    private void ConfigureLocalization()
    {
        // Looks up the SchoolResource entry already in options.Resources and gives it
        // AbpUiResource as a base type. Any text key not found in SchoolResource then falls back
        // to the ABP UI texts.
        Configure<AbpLocalizationOptions>(options =>
        {
            options.Resources
                .Get<SchoolResource>()
                .AddBaseTypes(typeof(AbpUiResource));
        });
    }
}
