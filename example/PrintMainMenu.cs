/*
 * Builds the web module's application, initializes it, then prints each top-level main menu item's
 * display name with its children's names indented four spaces below it.
 */
#:project ../src/Zalvotia.Ics.BaseGroup.Web.csproj
using System;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.BaseGroup.Web;

using var application = AbpApplicationFactory.Create<BaseGroupWebModule>();
application.Initialize();
foreach (var item in (await application.ServiceProvider.GetRequiredService<MenuManager>().GetAsync(StandardMenus.Main)).Items)
{
    Console.WriteLine(item.DisplayName);
    item.Items.ForEach(child => Console.WriteLine("    " + child.DisplayName));
}
