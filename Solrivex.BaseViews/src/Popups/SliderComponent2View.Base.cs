/*
 * Wraps SliderComponent2ViewBase's initialize and deinitialize with a trace entry written before
 * the Node base method runs, using the class-named logger that the static constructor obtains
 * once, before any instance logs.
 */
using Platform;
using MetroLog;
using Pulse;
using Pulse.Resources.Image;
using Pulse.Animations;
using Pulse.Scene;
using Pulse.Text;
using Pulse.Utils;
using System.Diagnostics;

namespace Solrivex.BaseViews.Popups
{
	public partial class SliderComponent2ViewBase : Node
	{
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");

			base.OnInitialize();
		} // OnInitialize

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
		} // OnDeinitialize

		static SliderComponent2ViewBase()
		{
			Log = LogManagerFactory.DefaultLogManager.GetLogger("SliderComponent2ViewBase");
		} // SliderComponent2ViewBase

	} // SliderComponent2ViewBase
} // Solrivex.BaseViews.Popups
