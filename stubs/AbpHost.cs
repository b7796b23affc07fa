// Stand-ins for the rest of ABP that the module uses, on ASP.NET Core's MVC.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;

namespace Volo.Abp.AspNetCore.Mvc.Localization
{
    public class AbpMvcDataAnnotationsLocalizationOptions
    {
        public Dictionary<Assembly, Type> AssemblyResources { get; } = new();

        public void AddAssemblyResource(Type resourceType, params Assembly[] assemblies) =>
            Array.ForEach(assemblies, assembly => AssemblyResources[assembly] = resourceType);
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpMvcBuilderExtensions
    {
        public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        {
            if (!mvcBuilder.PartManager.ApplicationParts.Any(part => part.Name == assembly.GetName().Name))
            {
                mvcBuilder.AddApplicationPart(assembly);
            }
        }
    }
}

namespace Volo.Abp.VirtualFileSystem
{
    public class AbpVirtualFileSystemOptions
    {
        public VirtualFileSetList FileSets { get; } = new();
    }

    public class VirtualFileSetList : List<IFileProvider>
    {
        /// <summary>
        /// Wraps the type's assembly in an EmbeddedFileProvider; ABP's AddEmbedded also takes an
        /// optional base namespace and base folder, and this one takes neither.
        /// </summary>
        public void AddEmbedded<T>() => Add(new EmbeddedFileProvider(typeof(T).Assembly));
    }
}

namespace Volo.Abp.AutoMapper { public class AbpAutoMapperModule : AbpModule; }

namespace Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared
{
    public class AbpAspNetCoreMvcUiThemeSharedModule : AbpModule
    {
        /// <summary>
        /// Registers only MenuManager and MVC with data-annotation localization, unlike ABP's
        /// shared theme module, which also configures bundling and other theme services.
        /// </summary>
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var services = context.Services.AddTransient<MenuManager>();
            var resources = services.ExecutePreConfiguredActions<AbpMvcDataAnnotationsLocalizationOptions>()
                .AssemblyResources;
            services.ExecutePreConfiguredActions(services.AddMvc().AddDataAnnotationsLocalization(options =>
                options.DataAnnotationLocalizerProvider = (type, factory) =>
                    factory.Create(resources.GetValueOrDefault(type.Assembly, type))));
        }
    }
}
