// Stand-in for the settings value types and service-worker types of the web-view SDK,
// which the binding (004_ComTencentZenritro) names but does not hold. Java enums are bound as
// classes; plain types with no web core behind them; only what the binding uses.
using Android.Runtime;

namespace Com.Tencent.Zenritro.Export.External.Interfaces
{
	[Register ("com/tencent/zenritro/export/external/interfaces/IX5WebSettings$ZoomDensity", DoNotGenerateAcw = true)]
	public sealed partial class X5WebSettingsZoomDensity : Java.Lang.Object
	{
	}

	[Register ("com/tencent/zenritro/export/external/interfaces/IX5WebSettings$LayoutAlgorithm", DoNotGenerateAcw = true)]
	public sealed partial class X5WebSettingsLayoutAlgorithm : Java.Lang.Object
	{
	}

	[Register ("com/tencent/zenritro/export/external/interfaces/IX5WebSettings$PluginState", DoNotGenerateAcw = true)]
	public sealed partial class X5WebSettingsPluginState : Java.Lang.Object
	{
	}

	[Register ("com/tencent/zenritro/export/external/interfaces/IX5WebSettings$TextSize", DoNotGenerateAcw = true)]
	public sealed partial class X5WebSettingsTextSize : Java.Lang.Object
	{
	}

	[Register ("com/tencent/zenritro/export/external/interfaces/IX5WebSettings$RenderPriority", DoNotGenerateAcw = true)]
	public sealed partial class X5WebSettingsRenderPriority : Java.Lang.Object
	{
	}

	[Register ("com/tencent/zenritro/export/external/interfaces/ConsoleMessage$MessageLevel", DoNotGenerateAcw = true)]
	public sealed partial class ConsoleMessageMessageLevel : Java.Lang.Object
	{
	}

	[Register ("com/tencent/zenritro/export/external/interfaces/ServiceWorkerWebSettings", DoNotGenerateAcw = true)]
	public partial class ServiceWorkerWebSettings : Java.Lang.Object
	{
	}

	[Register ("com/tencent/zenritro/export/external/interfaces/ServiceWorkerClient", DoNotGenerateAcw = true)]
	public partial class ServiceWorkerClient : Java.Lang.Object
	{
	}
}
