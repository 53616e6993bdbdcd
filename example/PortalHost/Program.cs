// Example host standing in for the portal: it registers what the portal hands to the modules
// and renders one module per request.
using GALREVAN.Framework.MvcModules;
using Microsoft.AspNetCore.Mvc;
using Weikio.PluginFramework.Abstractions;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllersWithViews();
builder.Services.AddSingleton<IPluginCatalog, PluginCatalog>();
builder.Services.AddSingleton<IPortalSettingService, PortalSettingService>();
// One TenantId, read at startup, serves every request.
builder.Services.AddSingleton(builder.Configuration.GetSection("Tenant").Get<TenantSettings>()!);

var app = builder.Build();
app.MapControllers();
app.Run();

class PluginCatalog : IPluginCatalog
{
}

class PortalSettingService(IConfiguration configuration) : IPortalSettingService
{
    /// <summary>
    /// A tenant without a Portals section gets an empty dictionary, so the module JSON alone must
    /// then supply Theme.
    /// </summary>
    public Task<Dictionary<string, string>> GetSettingsAsync(string tenantId) =>
        Task.FromResult(configuration.GetSection($"Portals:{tenantId}").Get<Dictionary<string, string>>() ?? new());
}

public class ModulesController : Controller
{
    [HttpGet("modules/{name}")]
    public IActionResult Render(string name, string moduleViewModel) => ViewComponent(name, new { moduleViewModel });
}
