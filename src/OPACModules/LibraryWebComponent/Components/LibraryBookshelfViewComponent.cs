/*
 * Renders one portal module as a view component. InvokeAsync awaits the inherited Process on the
 * raw module string, then uses that result twice: to pick the view path and as the view's model.
 */
using System;
using Microsoft.AspNetCore.Mvc;
using GALREVAN.Framework.MvcModules;
using System.Threading.Tasks;
using Weikio.PluginFramework.Abstractions;

namespace GALREVAN.PortalModules.LibraryWebComponents.Components;
public class LibraryBookshelfViewComponent : GALREVAN.PortalModules.Base.Business.BaseModuleComponent
{
    public LibraryBookshelfViewComponent(IServiceProvider serviceProvider, IPluginCatalog pluginCatalog,
        IPortalSettingService portalSettingService, TenantSettings tenantSetting)
        : base(serviceProvider, pluginCatalog, portalSettingService, tenantSetting)
    {
    }

    public override async Task<IViewComponentResult> InvokeAsync(string moduleViewModel)
    {
        var parameters = await Process(moduleViewModel);
        // These two literals are the only thing that sets which view this component renders, so a
        // renamed view file must be matched here.
        var viewPath = GetViewPath(parameters, "LibraryBookshelf", "LibraryBookshelf.cshtml");
        return View(viewPath, parameters);
    }
}
