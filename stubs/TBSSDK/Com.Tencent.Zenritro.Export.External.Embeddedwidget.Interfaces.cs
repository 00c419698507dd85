// Stand-in for the embedded-widget event type (Java IEmbeddedWidget$EventResponseType, an enum) of
// the web-view SDK, which the binding (004_ComTencentZenritro) names but does not hold.
using Android.Runtime;

namespace Com.Tencent.Zenritro.Export.External.Embeddedwidget.Interfaces
{
	[Register ("com/tencent/zenritro/export/external/embeddedwidget/interfaces/IEmbeddedWidget$EventResponseType", DoNotGenerateAcw = true)]
	public sealed partial class EmbeddedWidgetEventResponseType : Java.Lang.Object
	{
	}
}
