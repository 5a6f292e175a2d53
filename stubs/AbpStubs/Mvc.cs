// Stands in for Volo.Abp.AspNetCore.Mvc, which no registry serves: the controller bases and the MVC
// set-up that the controllers expect (JSON bodies, error answers, files written as they are).
using System;
using System.ComponentModel;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.Routing;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Content;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc;

public abstract class AbpControllerBase : ControllerBase
{
    protected Type LocalizationResource { get; set; }
}

public abstract class AbpController : Controller;

public class AbpAspNetCoreMvcModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddControllers(options =>
        {
            options.Conventions.Add(new BodyParameterConvention());
            options.Filters.Add(new AbpMvcFilter());
        });
    }

    /// <summary>Complex parameters of POST and PUT actions are read from the JSON body.</summary>
    private class BodyParameterConvention : IActionModelConvention
    {
        public void Apply(ActionModel action)
        {
            var methods = action.Attributes.OfType<IActionHttpMethodProvider>().SelectMany(a => a.HttpMethods);
            if (!methods.Any(m => m is "POST" or "PUT")) return;
            foreach (var parameter in action.Parameters.Where(p => p.BindingInfo?.BindingSource == null &&
                         !TypeDescriptor.GetConverter(p.ParameterType).CanConvertFrom(typeof(string))))
            {
                parameter.BindingInfo = new BindingInfo { BindingSource = BindingSource.Body };
            }
        }
    }

    /// <summary>Answers invalid input and known exceptions with {"error":{"message":…}}, and writes
    /// an IRemoteStreamContent result as the file itself.</summary>
    private class AbpMvcFilter : IActionFilter, IExceptionFilter, IResultFilter
    {
        public void OnActionExecuting(ActionExecutingContext context)
        {
            if (context.ModelState.IsValid) return;
            // The message joins the model errors with spaces, where ABP gives a general
            // invalid-request message and lists each error under validationErrors.
            var message = string.Join(" ", context.ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage));
            context.Result = Error(400, message);
        }

        public void OnException(ExceptionContext context)
        {
            int? status = context.Exception switch
            {
                EntityNotFoundException => 404,
                UserFriendlyException => 403,
                _ => null
            };
            // Any other exception is left unhandled here and passes on through ASP.NET Core,
            // whereas ABP answers it with a 500 and its error object.
            if (status == null) return;
            context.Result = Error(status.Value, context.Exception.Message);
            context.ExceptionHandled = true;
        }

        public void OnResultExecuting(ResultExecutingContext context)
        {
            if (context.Result is ObjectResult { Value: IRemoteStreamContent file })
            {
                context.Result = new FileStreamResult(file.GetStream(), file.ContentType) { FileDownloadName = file.FileName };
            }
        }

        public void OnActionExecuted(ActionExecutedContext context) { }

        public void OnResultExecuted(ResultExecutedContext context) { }

        private static ObjectResult Error(int status, string message) =>
            new(new { error = new { message } }) { StatusCode = status };
    }
}
