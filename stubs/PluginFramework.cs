// Stand-in for Weikio.PluginFramework.Abstractions, which the package registry does not serve:
// only the type that the modules receive.
namespace Weikio.PluginFramework.Abstractions;

/// <summary>
/// Empty here, unlike the library interface, which declares Initialize and GetPlugins.
/// </summary>
public interface IPluginCatalog
{
}
