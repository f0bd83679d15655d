/*
 * Reports clicks on the treasure box's root node as the RootClicked event of
 * TreasureBoxForMaskViewBase: OnRootClicked logs and raises the event when it has subscribers, and
 * Dispose unhooks that handler from _root, if set, before Node's disposal.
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
	public partial class TreasureBoxForMaskViewBase : Node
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

		protected virtual void OnRootClicked()
		{
			Log.Info("RootClicked");

			if (RootClicked != null)
			{
				RootClicked();
			}
		} // OnRootClicked

		/// <summary>
		/// Here the click source is _root itself rather than a button, so the null check guards the
		/// root field.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			if (_root != null)
			{
				_root.Clicked -= OnRootClicked;
			}

			base.Dispose(disposing);
		} // Dispose

		static TreasureBoxForMaskViewBase()
		{
			Log = LogManagerFactory.DefaultLogManager.GetLogger("TreasureBoxForMaskViewBase");
		} // TreasureBoxForMaskViewBase

	} // TreasureBoxForMaskViewBase
} // Solrivex.BaseViews
