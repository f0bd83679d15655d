/*
 * Logs the start of each lifecycle step for GenericLoaderViewBase, writing a trace entry in
 * OnInitialize and OnDeinitialize before the Node base runs, with the logger created once by the
 * static constructor.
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
	public partial class GenericLoaderViewBase : Node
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

		static GenericLoaderViewBase()
		{
			Log = LogManagerFactory.DefaultLogManager.GetLogger("GenericLoaderViewBase");
		} // GenericLoaderViewBase

	} // GenericLoaderViewBase
} // Solrivex.BaseViews
