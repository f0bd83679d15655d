/*
 * Wraps a loaded scene subtree as a popup view, adopting it as a child and binding two text nodes,
 * multiplier and durationInSeconds, so callers can reach them through the properties. Construction
 * fails with ViewVerificationException if either node is missing.
 */
#region Using Statements


using MetroLog;
using Pulse.Scene;

using Solrivex.Common;
using Solrivex.Common.View;

#endregion

namespace Solrivex.BaseViews.Popups
{
	public class PopupsPiggyBankPopupbuzzer_booster_configViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPiggyBankPopupbuzzer_booster_configViewBase");

		protected Pulse.Scene.Node _root;
		protected BitmapTextNode _multiplier;
		protected BitmapTextNode _durationInSeconds;

		public Pulse.Scene.Node SceneRoot { get { return _root; } }

		public BitmapTextNode Multiplier { get { return _multiplier; } }
		public BitmapTextNode DurationInSeconds { get { return _durationInSeconds; } }

		/// <summary>
		/// The base node reuses the root's Game and ContentManager, and the root is added as a
		/// child before the lookups run. A failed lookup therefore throws after the root is already
		/// attached, and a null root throws on reading root.Game.
		/// </summary>
		public PopupsPiggyBankPopupbuzzer_booster_configViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}



		private void InitializeComponent(Pulse.Scene.Node root)
		{

			_root = root;
			_multiplier = _root.BfSearch<Pulse.Scene.BitmapTextNode>("multiplier");
			if (_multiplier == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplier"); }


			_durationInSeconds = _root.BfSearch<Pulse.Scene.BitmapTextNode>("durationInSeconds");
			if (_durationInSeconds == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _durationInSeconds"); }




		}
	}

}
