// Stand-ins for the ICS submodule web modules, each adding its menu item.
using System.Threading.Tasks;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics
{
    public abstract class SubmoduleWebModule(string menuItemName = null) : AbpModule, IMenuContributor
    {
        public override void ConfigureServices(ServiceConfigurationContext context) =>
            Configure<AbpNavigationOptions>(options => options.MenuContributors.Add(this));

        public Task ConfigureMenuAsync(MenuConfigurationContext context)
        {
            var name = menuItemName ?? GetType().Name.Replace("WebModule", "");
            context.Menu.AddItem(new ApplicationMenuItem(name, name));
            return Task.CompletedTask;
        }
    }

    namespace MessageCenter.Web { public class MessageCenterWebModule() : SubmoduleWebModule("Ics.MessageCenter"); }
    namespace OrganizationUnit.Web { public class OrganizationUnitWebModule : SubmoduleWebModule; }
    namespace Face.Web { public class FaceWebModule : SubmoduleWebModule; }
    namespace ProjectManagement.Web { public class ProjectManagementWebModule : SubmoduleWebModule; }
    namespace PrefabricationYard.Web { public class PrefabricationYardWebModule : SubmoduleWebModule; }
    namespace DeviceHealth.Web { public class DeviceHealthWebModule : SubmoduleWebModule; }
    namespace LedScreen.Web { public class LedScreenWebModule : SubmoduleWebModule; }
    namespace WeixinManagement.Web { public class WeixinManagementWebModule : SubmoduleWebModule; }
    namespace EasyFlow.Web { public class EasyFlowWebModule : SubmoduleWebModule; }
    namespace Attendance.Web { public class AttendanceWebModule : SubmoduleWebModule; }
    namespace Uwb.Web { public class UwbWebModule : SubmoduleWebModule; }
}
