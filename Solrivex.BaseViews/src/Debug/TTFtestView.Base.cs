/*
 * Gives TTFtestViewBase lifecycle tracing: initializing and deinitializing each log a trace entry
 * through the class logger before deferring to Node's own handling, and the static constructor
 * obtains that logger once.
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

namespace Solrivex.BaseViews.Debug
{
	public partial class TTFtestViewBase : Node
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

		static TTFtestViewBase()
		{
			Log = LogManagerFactory.DefaultLogManager.GetLogger("TTFtestViewBase");
		} // TTFtestViewBase

	} // TTFtestViewBase
} // Solrivex.BaseViews.Debug
