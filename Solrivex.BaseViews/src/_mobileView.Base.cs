/*
 * Adds lifecycle tracing to _mobileViewBase: OnInitialize and OnDeinitialize log at trace level
 * before calling Node's versions, and the logger comes from the static constructor, keyed by the
 * class name.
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

namespace Solrivex.BaseViews
{
	public partial class _mobileViewBase : Node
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

		static _mobileViewBase()
		{
			Log = LogManagerFactory.DefaultLogManager.GetLogger("_mobileViewBase");
		} // _mobileViewBase

	} // _mobileViewBase
} // Solrivex.BaseViews
