/*
 * Moves the feature modules' top-level items in the main menu under one parent item, ordered 1000,
 * in the order of the name list below.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.BaseGroup.Localization;
using Zalvotia.Ics.Attendance.Web;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.BaseGroup.Web.Menus;

public class BaseGroupMenuContributor : IMenuContributor
{
    public async Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        // Other menus are left untouched.
        if (context.Menu.Name == StandardMenus.Main)
        {
            await ConfigureMainMenuAsync(context);
        }
    }

    private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
    {
        var l = context.GetLocalizer<BaseGroupResource>();

        var baseGroupMenu = new ApplicationMenuItem(
            BaseGroupMenus.Prefix,
            displayName: l["Menu:BaseGroup"],
            icon: null,
            order: 1000
        );

        // A name must exactly match the item name a module registered; a missing name is skipped.
        foreach(var menuName in new[] {"OrganizationUnit", "EasyFlow", "Attendance", "Face", 
        "ProjectManagement", "PrefabricationYard", "DeviceHealth", "Ics.MessageCenter", "LedScreen", "Uwb",})
        {
            var item = context.Menu.GetMenuItemOrNull(menuName);
            if (item != null)
            {
                // Removing the item first keeps it from appearing both at the top level and in the
                // group.
                context.Menu.TryRemoveMenuItem(menuName);
                baseGroupMenu.AddItem(item);
            }
        }

        // With no items found, no empty parent item is added.
        if(baseGroupMenu.Items.Count > 0)
        {
            context.Menu.AddItem(baseGroupMenu);
        }   
    }
}
