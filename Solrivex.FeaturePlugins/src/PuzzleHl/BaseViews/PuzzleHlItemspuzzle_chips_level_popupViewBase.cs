/*
 * Wraps a prebuilt scene node as a view and exposes its text node named "amount" through Amount.
 * The constructor adopts the root as a child, and a missing "amount" node makes construction fail.
 */
using Autofac;
using Solrivex.Common.View;
using Solrivex.Features;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
	public class PuzzleHlItemspuzzle_chips_level_popupViewBase : Node
	{
		private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger (nameof(PuzzleHlItemspuzzle_chips_level_popupViewBase));

		protected Node _root;
		protected BitmapTextNode _amount;

		public Node SceneRoot {
			get { return _root; }
		}

		public BitmapTextNode Amount {
			get { return _amount; }
		}

		/// <summary>
		/// Game and ContentManager come from root, so a null root fails before any other step. The
		/// root's BoundingRect is assigned to this view before the root is attached.
		/// </summary>
		public PuzzleHlItemspuzzle_chips_level_popupViewBase (Node root) :
			base (root.Game, root.ContentManager)
		{
			Log.Trace ("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild (root);
			InitializeComponent (root);
		}

		protected override void OnInitialize ()
		{
			Log.Trace ("OnInitialize");
			base.OnInitialize ();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ("OnDeinitialize");
			base.OnDeinitialize ();
		}

		private void InitializeComponent (Node root)
		{
			this._root = root;
			this._amount = this._root.BfSearch<BitmapTextNode> ("amount");
			// A null lookup result throws ViewVerificationException, so a built view starts with a
			// non-null Amount.
			if (this._amount == null) throw new ViewVerificationException ("Can not find field _amount");
		}
	}
}
