/*
 * Wraps a prebuilt scene node as a view, attaching it as a child and exposing it as SceneRoot,
 * with its "amount" text node exposed as Amount.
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
	public class PuzzleHlItemspuzzle_chips_successViewBase : Node
	{
		private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger (nameof(PuzzleHlItemspuzzle_chips_successViewBase));

		protected Node _root;
		protected BitmapTextNode _amount;

		public Node SceneRoot {
			get { return _root; }
		}

		public BitmapTextNode Amount {
			get { return _amount; }
		}

		public PuzzleHlItemspuzzle_chips_successViewBase (Node root) :
			base (root.Game, root.ContentManager)
		{
			Log.Trace ("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild (root);
			InitializeComponent (root);
		}

		/// <summary>
		/// Only traces and defers to the base Node lifecycle, as OnDeinitialize does.
		/// </summary>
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
			// A missing "amount" BitmapTextNode throws ViewVerificationException, so a built view
			// starts with a non-null Amount.
			if (this._amount == null) throw new ViewVerificationException ("Can not find field _amount");
		}
	}
}
