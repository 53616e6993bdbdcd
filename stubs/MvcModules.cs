// Stand-in for the portal framework GALREVAN.Framework.MvcModules, which the portal host brings:
// only the members that the modules call.
namespace GALREVAN.Framework.MvcModules;

public interface IPortalSettingService
{
    Task<Dictionary<string, string>> GetSettingsAsync(string tenantId);
}

public class TenantSettings
{
    public string TenantId { get; set; } = "";
}
