// Stand-in for the ABP framework (Volo.Abp.*), which the package registry here does not serve:
// only the members that this module calls, written from its callers.
using System.Reflection;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.Routing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Hosting;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.BlobStoring;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp
{
    public class RemoteServiceAttribute : Attribute
    {
        public string Name { get; set; }
    }

    public class UserFriendlyException(string message) : Exception(message);
}

namespace Volo.Abp.Auditing
{
    public class DisableAuditingAttribute : Attribute;
}

namespace Volo.Abp.Domain.Entities
{
    public class EntityNotFoundException(Type entityType, object id)
        : Exception($"There is no such an entity. Entity type: {entityType.FullName}, id: {id}");
}

namespace Volo.Abp.Modularity
{
    public class ServiceConfigurationContext(IServiceCollection services)
    {
        public IServiceCollection Services { get; } = services;
        internal List<Delegate> PreConfigureActions { get; } = [];
    }

    public class DependsOnAttribute(params Type[] dependedTypes) : Attribute
    {
        public Type[] DependedTypes { get; } = dependedTypes;
    }

    public abstract class AbpModule
    {
        internal ServiceConfigurationContext Context { get; set; }

        public virtual void PreConfigureServices(ServiceConfigurationContext context) { }

        public virtual void ConfigureServices(ServiceConfigurationContext context) { }

        protected void PreConfigure<TOptions>(Action<TOptions> configureOptions) => Context.PreConfigureActions.Add(configureOptions);

        protected void Configure<TOptions>(Action<TOptions> configureOptions) where TOptions : class => Context.Services.Configure(configureOptions);
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpServiceCollectionExtensions
    {
        public static IServiceCollection AddApplication<TStartupModule>(this IServiceCollection services) where TStartupModule : AbpModule
        {
            var modules = new List<AbpModule>();
            AddModule(typeof(TStartupModule), modules);
            var context = new ServiceConfigurationContext(services);
            foreach (var module in modules)
            {
                module.Context = context;
                module.PreConfigureServices(context);
            }
            foreach (var module in modules)
            {
                module.ConfigureServices(context);
                AddApplicationServices(services, module.GetType().Assembly);
            }
            return services;
        }

        private static void AddModule(Type moduleType, List<AbpModule> modules)
        {
            if (modules.Any(m => m.GetType() == moduleType))
                return;
            foreach (var dependency in moduleType.GetCustomAttributes<DependsOnAttribute>().SelectMany(a => a.DependedTypes))
                AddModule(dependency, modules);
            modules.Add((AbpModule)Activator.CreateInstance(moduleType));
        }

        private static void AddApplicationServices(IServiceCollection services, Assembly assembly)
        {
            foreach (var type in assembly.GetTypes().Where(t => !t.IsAbstract && typeof(IApplicationService).IsAssignableFrom(t)))
                foreach (var serviceType in type.GetInterfaces().Where(i => type.Name.EndsWith(i.Name[1..])))
                    services.TryAddTransient(serviceType, type);
        }

        public static IMvcBuilder AddApplicationPartIfNotExists(this IMvcBuilder builder, Assembly assembly)
        {
            if (!builder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(p => p.Assembly == assembly))
                builder.AddApplicationPart(assembly);
            return builder;
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc
{
    public abstract class AbpController : Controller
    {
        protected Type LocalizationResource { get; set; }
    }

    public class AbpAspNetCoreMvcModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var mvcBuilder = context.Services.AddControllers(options =>
            {
                options.Conventions.Add(new AbpBodyBindingConvention());
                options.Filters.Add<AbpExceptionFilter>();
            });
            foreach (var action in context.PreConfigureActions.OfType<Action<IMvcBuilder>>())
                action(mvcBuilder);
            context.Services.AddTransient(typeof(IBlobContainer<>), typeof(FileSystemBlobContainer<>));
            context.Services.AddSingleton<IVirtualFileProvider, ContentRootVirtualFileProvider>();
        }
    }

    public class AbpBodyBindingConvention : IActionModelConvention
    {
        public void Apply(ActionModel action)
        {
            if (!action.Attributes.OfType<IActionHttpMethodProvider>().SelectMany(a => a.HttpMethods).Any(m => m is "POST" or "PUT"))
                return;
            foreach (var parameter in action.Parameters.Where(p => p.ParameterType.IsClass && p.ParameterType != typeof(string)))
                parameter.BindingInfo = new BindingInfo { BindingSource = BindingSource.Body };
        }
    }

    public class AbpExceptionFilter : IExceptionFilter
    {
        public void OnException(ExceptionContext context)
        {
            // Only these two exceptions get a response in this stub, whereas ABP's filter also
            // turns other exceptions into an error response with status 500.
            int? statusCode = context.Exception switch
            {
                UserFriendlyException => 403,
                EntityNotFoundException => 404,
                _ => null
            };
            if (statusCode != null)
                context.Result = new ObjectResult(new { error = new { message = context.Exception.Message } }) { StatusCode = statusCode };
        }
    }
}

namespace Volo.Abp.Localization
{
    public class AbpLocalizationOptions
    {
        public LocalizationResourceDictionary Resources { get; } = new();
    }

    public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
    {
        /// <summary>
        /// A missing resource is added empty in this stub, unlike ABP, which throws when the type
        /// was never added.
        /// </summary>
        public LocalizationResource Get<TResource>() => TryGetValue(typeof(TResource), out var resource) ? resource : this[typeof(TResource)] = [];
    }

    public class LocalizationResource : List<Type>
    {
        public LocalizationResource AddBaseTypes(params Type[] types)
        {
            AddRange(types);
            return this;
        }
    }
}

namespace Localization.Resources.AbpUi
{
    public class AbpUiResource;
}

namespace Volo.Abp.Application.Dtos
{
    /// <summary>
    /// A null list stays null in this stub, unlike ABP, whose Items getter returns an empty list.
    /// </summary>
    public class ListResultDto<T>(IReadOnlyList<T> items)
    {
        public IReadOnlyList<T> Items { get; set; } = items;
    }

    public class PagedResultDto<T>(long totalCount, IReadOnlyList<T> items) : ListResultDto<T>(items)
    {
        public long TotalCount { get; set; } = totalCount;
    }

    public class PagedResultRequestDto
    {
        public int SkipCount { get; set; }
        /// <summary>
        /// No upper bound is checked in this stub, unlike ABP, which rejects a MaxResultCount above
        /// its default limit of 1000.
        /// </summary>
        public int MaxResultCount { get; set; } = 10;
    }
}

namespace Volo.Abp.Application.Services
{
    public interface IApplicationService;

    public interface ICrudAppService<TDto, TKey, TGetListInput, TCreateInput, TUpdateInput> : IApplicationService
    {
        Task<TDto> GetAsync(TKey id);
        Task<PagedResultDto<TDto>> GetListAsync(TGetListInput input);
        Task<TDto> CreateAsync(TCreateInput input);
        Task<TDto> UpdateAsync(TKey id, TUpdateInput input);
        Task DeleteAsync(TKey id);
    }
}

namespace Volo.Abp.BlobStoring
{
    public interface IBlobContainer<TContainer>
    {
        Task SaveAsync(string name, byte[] bytes);
        Task<byte[]> GetAllBytesAsync(string name);
        Task DeleteAsync(string name);
    }

    public class FileSystemBlobContainer<TContainer>(IHostEnvironment environment) : IBlobContainer<TContainer>
    {
        private readonly string _folder = Path.Combine(environment.ContentRootPath, "blobs", typeof(TContainer).Name);

        public Task SaveAsync(string name, byte[] bytes)
        {
            Directory.CreateDirectory(_folder);
            // Overwrites an existing file in this stub, unlike ABP, whose SaveAsync throws when
            // the blob exists unless overwrite is requested.
            return File.WriteAllBytesAsync(Path.Combine(_folder, name), bytes);
        }

        public async Task<byte[]> GetAllBytesAsync(string name)
        {
            var path = Path.Combine(_folder, name);
            // A missing file gives null in this stub, unlike ABP's GetAllBytesAsync, which throws;
            // ABP uses GetAllBytesOrNullAsync for the null case.
            return File.Exists(path) ? await File.ReadAllBytesAsync(path) : null;
        }

        public Task DeleteAsync(string name)
        {
            File.Delete(Path.Combine(_folder, name));
            return Task.CompletedTask;
        }
    }
}

namespace Volo.Abp.VirtualFileSystem
{
    public interface IVirtualFileProvider : IFileProvider;

    public class ContentRootVirtualFileProvider(IHostEnvironment environment)
        : PhysicalFileProvider(environment.ContentRootPath), IVirtualFileProvider;
}

namespace System.IO
{
    public static class AbpStreamExtensions
    {
        public static byte[] GetAllBytes(this Stream stream)
        {
            using var memoryStream = new MemoryStream();
            stream.CopyTo(memoryStream);
            return memoryStream.ToArray();
        }

        public static async Task<byte[]> GetAllBytesAsync(this Stream stream)
        {
            using var memoryStream = new MemoryStream();
            await stream.CopyToAsync(memoryStream);
            return memoryStream.ToArray();
        }
    }
}
