/*
 * Builds the web host, registers the ABP module tree from SchoolHttpApiHostModule, initializes it
 * against the built provider, then serves controllers.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Zaltavan.School;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddApplication<SchoolHttpApiHostModule>();
var app = builder.Build();
app.Services.GetRequiredService<IAbpApplicationWithExternalServiceProvider>().Initialize(app.Services);
app.MapControllers();
app.Run();
