/*
 * Checks three things about the web module: that starting it builds the expected main menu, that
 * its menu contributor leaves other menus alone and adds no empty parent, and that its MVC
 * application part, data-annotation localizer and embedded file set are registered.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.DataAnnotations;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp;
using Volo.Abp.UI.Navigation;
using Volo.Abp.VirtualFileSystem;
using Xunit;
using Zalvotia.Ics.BaseGroup.Web.Menus;

namespace Zalvotia.Ics.BaseGroup.Web.Tests;

public class BaseGroupWebModuleTests
{
    /// <summary>
    /// xUnit constructs this class once per test, so every test gets its own newly created
    /// application.
    /// </summary>
    private readonly IAbpApplicationWithInternalServiceProvider application = AbpApplicationFactory.Create<BaseGroupWebModule>();

    /// <summary>
    /// Initialize has to run before ServiceProvider is used, so Get below only works after the
    /// constructor has finished.
    /// </summary>
    public BaseGroupWebModuleTests() => application.Initialize();

    private T Get<T>() => application.ServiceProvider.GetRequiredService<T>();

    [Fact]
    public async Task Start_GathersSubmoduleItemsUnderBaseGroup()
    {
        var items = (await Get<MenuManager>().GetAsync(StandardMenus.Main)).Items;
        // Of the eleven submodule items, only WeixinManagement stays at the top level, and the
        // other ten become children of one BaseGroup item, in the order asserted below.
        Assert.Equal(new[] { "WeixinManagement", "BaseGroup" }, items.Select(item => item.Name));
        Assert.Equal("Base group", items[1].DisplayName);
        Assert.Equal(
            "OrganizationUnit EasyFlow Attendance Face ProjectManagement PrefabricationYard DeviceHealth Ics.MessageCenter LedScreen Uwb",
            string.Join(" ", items[1].Items.Select(item => item.Name)));
    }

    [Fact]
    public async Task MenuContributor_LeavesOtherMenusAndAddsNoEmptyParent()
    {
        // Each of the eleven submodule stubs adds one item to a menu of any name, so a count of 11
        // shows that nothing was moved or added for a menu other than Main.
        Assert.Equal(11, (await Get<MenuManager>().GetAsync("Other")).Items.Count);
        var menu = new ApplicationMenu(StandardMenus.Main);
        // Run alone on an empty main menu, the contributor must add nothing, not even a BaseGroup
        // parent with no children.
        await new BaseGroupMenuContributor().ConfigureMenuAsync(new MenuConfigurationContext(menu, Get<IStringLocalizerFactory>()));
        Assert.Empty(menu.Items);
    }

    [Fact]
    public void HostRegistrations_TakeEffect()
    {
        // Single also fails if the web assembly was added as an application part twice.
        Assert.Single(Get<ApplicationPartManager>().ApplicationParts, part => part.Name == "Zalvotia.Ics.BaseGroup.Web");
        // The provider picks a localizer from the type's assembly, so this checks that the
        // localizer for a type in the web assembly translates the key to the text "Base group".
        Assert.Equal("Base group", Get<IOptions<MvcDataAnnotationsLocalizationOptions>>().Value
            .DataAnnotationLocalizerProvider(typeof(BaseGroupWebModule), Get<IStringLocalizerFactory>())["Menu:BaseGroup"]);
        Assert.Single(Get<IOptions<AbpVirtualFileSystemOptions>>().Value.FileSets);
    }
}
