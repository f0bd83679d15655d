/*
 * Wraps a loaded node tree in a view node by looking up a days count, a booster count and a
 * duration text node, throwing ViewVerificationException when one is missing. It has no buttons,
 * events or Dispose override, so nothing is subscribed or released.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
	public class XPBoosterSubscribeViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("XPBoosterSubscribeViewBase");

		protected Node _root;
		protected BitmapTextNode _daysCount;
		protected BitmapTextNode _xPBoostersCount;
		protected Node _xPBoosterDurationStates;
		protected BitmapTextNode _xPBoosterDuration;

		public XPBoosterSubscribeViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;
			AddChild(root);

			InitializeComponent(root);
		}

		override protected void OnInitialize()
		{
			Log.Trace("OnInitialize");

			base.OnInitialize();
		}

		override protected void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
		}

		/// <summary>
		/// XPBoosterDuration is searched under XPBoosterDurationStates, so that parent is found
		/// first.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			#pragma warning disable 162

			_daysCount = _root.BfSearch<BitmapTextNode>("DaysCount");
			if(_daysCount == null)
			{
				throw new ViewVerificationException("Can not find field _daysCount");
			}

			_xPBoostersCount = _root.BfSearch<BitmapTextNode>("XPBoostersCount");
			if(_xPBoostersCount == null)
			{
				throw new ViewVerificationException("Can not find field _xPBoostersCount");
			}

			_xPBoosterDurationStates = _root.BfSearch<Node>("XPBoosterDurationStates");
			if(_xPBoosterDurationStates == null)
			{
				throw new ViewVerificationException("Can not find field _xPBoosterDurationStates");
			}

			_xPBoosterDuration = _xPBoosterDurationStates.BfSearch<BitmapTextNode>("XPBoosterDuration");
			if(_xPBoosterDuration == null)
			{
				throw new ViewVerificationException("Can not find field _xPBoosterDuration");
			}

			#pragma warning restore 162
		}
	}
}
