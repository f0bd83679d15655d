/*
 * Wraps a prebuilt scene node as a view, exposing its "amount" text node and its "textItemStates"
 * node, and drives that node's state machine with two string events, text_off and main_text_on.
 * Each event has a plain method that sends through ContextMarshaller.MarshalAsync. It also has a
 * _Sync method that sends through ContextMarshaller.Marshal or, when told not to marshal,
 * directly. Both lookups run in the constructor, so _textItemStates is set once construction
 * succeeds.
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
	public class PuzzleHlItemspuzzle_chips_po_itemViewBase : Node
	{
		private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger (nameof(PuzzleHlItemspuzzle_chips_po_itemViewBase));

		protected Node _root;
		protected BitmapTextNode _amount;
		protected Node _textItemStates;

		public Node SceneRoot {
			get { return _root; }
		}

		public BitmapTextNode Amount {
			get { return _amount; }
		}

		public Node TextItemStates {
			get { return _textItemStates; }
		}

		public PuzzleHlItemspuzzle_chips_po_itemViewBase (Node root) :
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
			if (this._amount == null) throw new ViewVerificationException ("Can not find field _amount");
			this._textItemStates = this._root.BfSearch<Node> ("textItemStates");
			// The lookups run in order, so a layout missing both nodes reports only _amount.
			if (this._textItemStates == null) throw new ViewVerificationException ("Can not find field _textItemStates");
		}

		/// <summary>
		/// The state machine is reached inside the lambda, so _textItemStates is read when the
		/// marshalled call runs, not when this method is called.
		/// </summary>
		public void textItemStates_text_off ()
		{
			Log.Info ("Sending event textItemStates text_off");
			ContextMarshaller.MarshalAsync (Game, () => _textItemStates.StateMachine.SendEvent (new ParamEvent<string> ("text_off")));
		}

		/// <summary>
		/// With marshal false the event is sent on the calling thread, with no ContextMarshaller
		/// step and no log line. The default true logs and goes through Marshal with the Game.
		/// </summary>
		public void textItemStates_text_off_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ("Sending event textItemStates text_off");
				ContextMarshaller.Marshal (Game, () => _textItemStates.StateMachine.SendEvent (new ParamEvent<string> ("text_off")));
			} else {
				_textItemStates.StateMachine.SendEvent (new ParamEvent<string> ("text_off"));
			}
		}

		public void textItemStates_main_text_on ()
		{
			Log.Info ("Sending event textItemStates main_text_on");
			ContextMarshaller.MarshalAsync (Game, () => _textItemStates.StateMachine.SendEvent (new ParamEvent<string> ("main_text_on")));
		}

		public void textItemStates_main_text_on_Sync (bool marshal = true)
		{
			if (marshal) {
				Log.Info ("Sending event textItemStates main_text_on");
				ContextMarshaller.Marshal (Game, () => _textItemStates.StateMachine.SendEvent (new ParamEvent<string> ("main_text_on")));
			} else {
				_textItemStates.StateMachine.SendEvent (new ParamEvent<string> ("main_text_on"));
			}
		}
	}
}
