/*
 * Holds the name of the parent menu item the contributor creates.
 */
namespace Zalvotia.Ics.BaseGroup.Web.Menus;

public class BaseGroupMenus
{
    public const string Prefix = "BaseGroup";
}
