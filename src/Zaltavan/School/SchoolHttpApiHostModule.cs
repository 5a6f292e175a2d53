/*
 * Host module that wires the infrastructure: SQLite through SchoolDbContext, an in-memory
 * distributed cache for temp files, and IHttpClientFactory for outbound calls. On startup it
 * creates the database schema if it is missing.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Modularity;
using Zaltavan.School.EntityFrameworkCore;

namespace Zaltavan.School;

[DependsOn(typeof(SchoolHttpApiModule), typeof(AbpAspNetCoreMvcModule))]
public class SchoolHttpApiHostModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddDbContext<SchoolDbContext>((provider, options) =>
            options.UseSqlite(provider.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
        context.Services.AddDistributedMemoryCache();
        context.Services.AddHttpClient();
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        using var scope = context.ServiceProvider.CreateScope();
        // EnsureCreated builds the schema only when the database does not exist; an existing
        // database is left as it is and is not migrated.
        scope.ServiceProvider.GetRequiredService<SchoolDbContext>().Database.EnsureCreated();
    }
}
