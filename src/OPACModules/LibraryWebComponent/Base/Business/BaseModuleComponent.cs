/*
 * Serves as the base for module view components: Process layers a module's JSON settings over its
 * tenant's portal settings, and GetViewPath turns the merged Theme into a view path under ~/Views.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Threading.Tasks;
using GALREVAN.Framework.MvcModules;
using Microsoft.AspNetCore.Mvc;
using Weikio.PluginFramework.Abstractions;

namespace GALREVAN.PortalModules.Base.Business;
public abstract class BaseModuleComponent : ViewComponent
{
    protected readonly IServiceProvider ServiceProvider;
    protected readonly IPluginCatalog PluginCatalog;
    protected readonly IPortalSettingService PortalSettingService;
    protected readonly TenantSettings TenantSetting;

    protected BaseModuleComponent(IServiceProvider serviceProvider, IPluginCatalog pluginCatalog,
        IPortalSettingService portalSettingService, TenantSettings tenantSetting)
    {
        ServiceProvider = serviceProvider;
        PluginCatalog = pluginCatalog;
        PortalSettingService = portalSettingService;
        TenantSetting = tenantSetting;
    }

    public abstract Task<IViewComponentResult> InvokeAsync(string moduleViewModel);

    protected async Task<Dictionary<string, string>> Process(string moduleViewModel)
    {
        // Copies the portal settings so the overrides leave the service's dictionary unchanged; a
        // portal Theme "Default" plus module {"Theme":"Other"} yields "Other".
        var parameters = new Dictionary<string, string>(await PortalSettingService.GetSettingsAsync(TenantSetting.TenantId));
        // JSON strings become their text, while numbers, objects and arrays keep their raw JSON.
        foreach (var (key, value) in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(moduleViewModel)!)
            parameters[key] = value.ToString();
        return parameters;
    }

    protected string GetViewPath(Dictionary<string, string> parameters, string folder, string viewName)
    {
        // Throws KeyNotFoundException if neither source sets Theme, and the check below keeps the
        // theme to a single folder under ~/Views.
        var theme = parameters["Theme"];
        if (theme is "." or ".." || theme.IndexOfAny(['/', '\\']) >= 0)
            throw new ArgumentException($"Theme '{theme}' is not a single folder name.", nameof(parameters));
        return $"~/Views/{theme}/{folder}/{viewName}";
    }
}
