/*
 * Registers this assembly's web UI with the ABP module system. The DependsOn list makes the
 * feature web modules load first. PreConfigureServices adds localization for data annotations and
 * registers the assembly with MVC. ConfigureServices then adds the menu contributor that regroups
 * those modules' menu items, and exposes the embedded files.
 */
using System.Reflection;
using Zalvotia.Ics.Attendance.Web;
using Zalvotia.Ics.BaseGroup.Localization;
using Zalvotia.Ics.BaseGroup.Web.Menus;
using Volo.Abp.Modularity;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.UI.Navigation;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Theme.Shared;
using Volo.Abp.AutoMapper;
using Volo.Abp.VirtualFileSystem;
using Zalvotia.Ics.EasyFlow.Web;
using Zalvotia.Ics.Face.Web;
using Zalvotia.Ics.ProjectManagement.Web;
using Zalvotia.Ics.PrefabricationYard.Web;
using Zalvotia.Ics.DeviceHealth.Web;
using Zalvotia.Ics.MessageCenter.Web;
using Zalvotia.Ics.OrganizationUnit.Web;
using Zalvotia.Ics.LedScreen.Web;
using Zalvotia.Ics.WeixinManagement.Web;
using Zalvotia.Ics.Uwb.Web;

namespace Zalvotia.Ics.BaseGroup.Web;

/// <summary>
/// The feature modules listed here are configured before this one, so their menu contributors come
/// earlier in the list and their items already exist when BaseGroupMenuContributor regroups them.
/// </summary>
[DependsOn(typeof(MessageCenterWebModule))]
[DependsOn(typeof(OrganizationUnitWebModule))]
[DependsOn(typeof(FaceWebModule))]
[DependsOn(typeof(ProjectManagementWebModule))]
[DependsOn(typeof(PrefabricationYardWebModule))]
[DependsOn(typeof(DeviceHealthWebModule))]
[DependsOn(typeof(LedScreenWebModule))]
[DependsOn(typeof(WeixinManagementWebModule))]
[DependsOn(typeof(EasyFlowWebModule))]
[DependsOn(typeof(AttendanceWebModule))]
[DependsOn(typeof(UwbWebModule))]
[DependsOn(typeof(BaseGroupApplicationContractsModule))]
[DependsOn(typeof(AbpAspNetCoreMvcUiThemeSharedModule))]
[DependsOn(typeof(AbpAutoMapperModule))]
public class BaseGroupWebModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        // Data-annotation display names and validation messages in this assembly are looked up in
        // BaseGroupResource.
        PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
        {
            options.AddAssemblyResource(
                typeof(BaseGroupResource),
                typeof(BaseGroupWebModule).Assembly
            );
        });

        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // Lets MVC find this assembly's controllers and pages, without adding a duplicate part
            // when it is already registered.
            mvcBuilder.AddApplicationPartIfNotExists( typeof(BaseGroupWebModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpNavigationOptions>(options =>
        {
            options.MenuContributors.Add(new BaseGroupMenuContributor());
        });

        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            // Makes files embedded in this assembly readable through the virtual file system.
            options.FileSets.AddEmbedded<BaseGroupWebModule>();
        });
    }

    
}
