// Stand-in for ABP's navigation, which NuGet does not serve here.
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;

namespace Volo.Abp.UI.Navigation;

public static class StandardMenus
{
    public const string Main = "Main";
}

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public class AbpNavigationOptions
{
    public List<IMenuContributor> MenuContributors { get; } = new();
}

public class MenuConfigurationContext(ApplicationMenu menu, IStringLocalizerFactory localizerFactory)
{
    public ApplicationMenu Menu { get; } = menu;

    public IStringLocalizer GetLocalizer<T>() => localizerFactory.Create(typeof(T));
}

public class ApplicationMenu(string name)
{
    public string Name { get; } = name;

    public List<ApplicationMenuItem> Items { get; } = new();

    public void AddItem(ApplicationMenuItem item) => Items.Add(item);

    public ApplicationMenuItem GetMenuItemOrNull(string name) => Items.Find(item => item.Name == name);

    public bool TryRemoveMenuItem(string name) => Items.RemoveAll(item => item.Name == name) > 0;
}

public class ApplicationMenuItem : ApplicationMenu
{
    /// <summary>
    /// Icon and order are dropped, and GetAsync below never sorts, so items stay in insertion
    /// order; ABP keeps both and sorts menu items by order.
    /// </summary>
    public ApplicationMenuItem(string name, string displayName, string icon = null, int order = 1000) : base(name) =>
        DisplayName = displayName;

    public string DisplayName { get; }
}

public class MenuManager(IOptions<AbpNavigationOptions> options, IStringLocalizerFactory localizerFactory)
{
    public async Task<ApplicationMenu> GetAsync(string name)
    {
        var context = new MenuConfigurationContext(new ApplicationMenu(name), localizerFactory);
        foreach (var contributor in options.Value.MenuContributors)
        {
            await contributor.ConfigureMenuAsync(context);
        }
        return context.Menu;
    }
}
