/*
 * ABP module that adds SchoolResource to the localization options so that its texts resolve
 * through ABP localization.
 */
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Zaltavan.School.Localization;

namespace Zaltavan.School;

public class SchoolApplicationContractsModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options => options.Resources.Add<SchoolResource>());
    }
}
