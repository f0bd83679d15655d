/*
 * Wraps a prebuilt scene node tree as a fishing tutorial view. The constructor adds the given root
 * as a child, finds a "Modes" node and four buttons beneath it, and throws
 * ViewVerificationException if any is missing. A click travels from each ButtonNode's Clicked
 * event through a virtual On...Clicked handler into a matching public Action event for outside
 * listeners. In the other direction, callers drive the view by sending named string events to the
 * state machines of the Modes node or the ok and close buttons. Each send is either queued through
 * Game.MarshalAsync or made by a "_Sync" variant. Dispose detaches the click handlers that
 * InitializeComponent attached.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;
using Solrivex.Common.View;
using MetroLog;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
	/// <summary>
	/// Subclasses can override the four click handlers. The node lookups and the event-sending
	/// helpers are fixed here.
	/// </summary>
	public class FishingTutorialViewBase : Node
	{
		/// <summary>
		/// One static logger is shared by every instance. Constructor and lifecycle hooks log at
		/// Trace level, while event sends and clicks log at Info level.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger ( "FishingTutorialViewBase" );

		/// <summary>
		/// Each of these is assigned once, in InitializeComponent during construction, and this
		/// class never reassigns them. So after a successful constructor none of them is null.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected ButtonNode _castBtn;
		protected ButtonNode _okBtn;
		protected ButtonNode _closeBtn;
		protected ButtonNode _tutorialBtn;

		/// <summary>
		/// Read-only accessors for the found nodes. Outside code can use the nodes but cannot
		/// replace them through these properties.
		/// </summary>
		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		public ButtonNode CastBtn { get { return _castBtn; } }
		public ButtonNode OkBtn { get { return _okBtn; } }
		public ButtonNode CloseBtn { get { return _closeBtn; } }
		public ButtonNode TutorialBtn { get { return _tutorialBtn; } }

		/// <summary>
		/// Raised after the matching button's Clicked fires. No arguments are passed, so a listener
		/// learns only which button was pressed.
		/// </summary>
		public event Action castBtnClicked;
		public event Action okBtnClicked;
		public event Action closeBtnClicked;
		public event Action tutorialBtnClicked;

		/// <summary>
		/// The base Node takes its Game and ContentManager from root, so a null root fails with
		/// NullReferenceException before anything else runs.
		/// </summary>
		public FishingTutorialViewBase ( Node root ) : base ( root.Game, root.ContentManager )
		{
			Log.Trace ( "Constructor" );

			// Copying the bounds makes this wrapper's BoundingRect equal to that of the wrapped
			// tree at construction time.
			BoundingRect = root.BoundingRect;

			// Root is attached before the lookups run. If a lookup then throws, the constructor
			// fails with root already added to this node.
			AddChild ( root );

			InitializeComponent ( root );
		}

		/// <summary>
		/// Only adds tracing; the initialization work itself stays in the base class.
		/// </summary>
		protected override void OnInitialize ()
		{
			Log.Trace ( "OnInitialize" );

			base.OnInitialize ();
		}

		/// <summary>
		/// Only adds tracing; click handlers are detached in Dispose, not here.
		/// </summary>
		protected override void OnDeinitialize ()
		{
			Log.Trace ( "OnDeinitialize" );

			base.OnDeinitialize ();
		}

		/// <summary>
		/// Runs once, from the constructor. Modes is searched for under _root, but every button is
		/// searched for under _modes. So the buttons must sit beneath the Modes node: a button
		/// placed elsewhere under root still fails verification.
		/// </summary>
		private void InitializeComponent ( Node root )
		{
			_root = root;
			// A null result from BfSearch means no matching node was found, and it becomes a
			// ViewVerificationException naming the field.
			_modes = _root.BfSearch<Node> ( "Modes" );
			if ( _modes == null )
				throw new ViewVerificationException ( "Can not find field _modes" );
			// The lookups run in order and stop at the first miss, so the exception names only the
			// first missing node. For example, if both okBtn and closeBtn are absent, only _okBtn
			// is reported.
			_castBtn = _modes.BfSearch<ButtonNode> ( "castBtn" );
			if ( _castBtn == null )
				throw new ViewVerificationException ( "Can not find field _castBtn" );
			_okBtn = _modes.BfSearch<ButtonNode> ( "okBtn" );
			if ( _okBtn == null )
				throw new ViewVerificationException ( "Can not find field _okBtn" );
			_closeBtn = _modes.BfSearch<ButtonNode> ( "closeBtn" );
			if ( _closeBtn == null )
				throw new ViewVerificationException ( "Can not find field _closeBtn" );
			_tutorialBtn = _modes.BfSearch<ButtonNode> ( "tutorialBtn" );
			if ( _tutorialBtn == null )
				throw new ViewVerificationException ( "Can not find field _tutorialBtn" );

			// Handlers are attached only after all five lookups succeed, so a failed verification
			// leaves no subscriptions behind.
			_castBtn.Clicked += OncastBtnClicked;
			_okBtn.Clicked += OnokBtnClicked;
			_closeBtn.Clicked += OncloseBtnClicked;
			_tutorialBtn.Clicked += OntutorialBtnClicked;
		}

		/// <summary>
		/// Fire-and-forget form: it logs, then hands the send to Game.MarshalAsync. The lambda
		/// captures this and reads _modes when it runs, not when it is queued. Each call builds a
		/// new ParamEvent&lt;string&gt; carrying "tutorial_4_end"; what that event changes depends
		/// on the states defined on the Modes node.
		/// </summary>
		public void Modes_tutorial_4_end ()
		{
			Log.Info ( "Sending event Modes tutorial_4_end" );

			Game.MarshalAsync ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_4_end" ) ) );
		}

		/// <summary>
		/// With marshal true (the default), the send goes through Game.Marshal. With false, it is
		/// sent directly on the calling thread and nothing is logged, so false bypasses
		/// Game.Marshal entirely.
		/// </summary>
		public void Modes_tutorial_4_end_Sync ( bool marshal = true )
		{
            if (marshal)
            {
				Log.Info ( "Sending event Modes tutorial_4_end" );

				Game.Marshal ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_4_end" ) ) );
			}
            else
            {
				// This is the only path in the pair that touches the state machine without any
				// Game marshalling call.
				_modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_4_end" ) );
			}
		}

		/// <summary>
		/// Every Modes_tutorial_N and Modes_tutorial_N_end method below follows the same two-method
		/// pattern as tutorial_4_end and differs only in the event string. The methods are not in
		/// numeric order, so search by name rather than position when adding a step.
		/// </summary>
		public void Modes_tutorial_3_end ()
		{
			Log.Info ( "Sending event Modes tutorial_3_end" );

			Game.MarshalAsync ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_3_end" ) ) );
		}

		public void Modes_tutorial_3_end_Sync ( bool marshal = true )
		{
            if (marshal)
            {
				Log.Info ( "Sending event Modes tutorial_3_end" );

				Game.Marshal ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_3_end" ) ) );
			}
            else
            {
				_modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_3_end" ) );
			}
		}

		public void Modes_tutorial_5_end ()
		{
			Log.Info ( "Sending event Modes tutorial_5_end" );

			Game.MarshalAsync ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_5_end" ) ) );
		}

		public void Modes_tutorial_5_end_Sync ( bool marshal = true )
		{
            if (marshal)
            {
				Log.Info ( "Sending event Modes tutorial_5_end" );

				Game.Marshal ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_5_end" ) ) );
			}
            else
            {
				_modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_5_end" ) );
			}
		}

		/// <summary>
		/// Step events without the "_end" suffix are separate strings. Sending "tutorial_5" does
		/// not imply "tutorial_5_end"; each must be sent on its own.
		/// </summary>
		public void Modes_tutorial_5 ()
		{
			Log.Info ( "Sending event Modes tutorial_5" );

			Game.MarshalAsync ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_5" ) ) );
		}

		public void Modes_tutorial_5_Sync ( bool marshal = true )
		{
            if (marshal)
            {
				Log.Info ( "Sending event Modes tutorial_5" );

				Game.Marshal ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_5" ) ) );
			}
            else
            {
				_modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_5" ) );
			}
		}

		public void Modes_tutorial_4 ()
		{
			Log.Info ( "Sending event Modes tutorial_4" );

			Game.MarshalAsync ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_4" ) ) );
		}

		public void Modes_tutorial_4_Sync ( bool marshal = true )
		{
            if (marshal)
            {
				Log.Info ( "Sending event Modes tutorial_4" );

				Game.Marshal ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_4" ) ) );
			}
            else
            {
				_modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_4" ) );
			}
		}

		public void Modes_tutorial_6 ()
		{
			Log.Info ( "Sending event Modes tutorial_6" );

			Game.MarshalAsync ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_6" ) ) );
		}

		public void Modes_tutorial_6_Sync ( bool marshal = true )
		{
            if (marshal)
            {
				Log.Info ( "Sending event Modes tutorial_6" );

				Game.Marshal ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_6" ) ) );
			}
            else
            {
				_modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_6" ) );
			}
		}

		public void Modes_tutorial_1 ()
		{
			Log.Info ( "Sending event Modes tutorial_1" );

			Game.MarshalAsync ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_1" ) ) );
		}

		public void Modes_tutorial_1_Sync ( bool marshal = true )
		{
            if (marshal)
            {
				Log.Info ( "Sending event Modes tutorial_1" );

				Game.Marshal ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_1" ) ) );
			}
            else
            {
				_modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_1" ) );
			}
		}

		public void Modes_tutorial_1_end ()
		{
			Log.Info ( "Sending event Modes tutorial_1_end" );

			Game.MarshalAsync ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_1_end" ) ) );
		}

		public void Modes_tutorial_1_end_Sync ( bool marshal = true )
		{
            if (marshal)
            {
				Log.Info ( "Sending event Modes tutorial_1_end" );

				Game.Marshal ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_1_end" ) ) );
			}
            else
            {
				_modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_1_end" ) );
			}
		}

		public void Modes_tutorial_3 ()
		{
			Log.Info ( "Sending event Modes tutorial_3" );

			Game.MarshalAsync ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_3" ) ) );
		}

		public void Modes_tutorial_3_Sync ( bool marshal = true )
		{
            if (marshal)
            {
				Log.Info ( "Sending event Modes tutorial_3" );

				Game.Marshal ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_3" ) ) );
			}
            else
            {
				_modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_3" ) );
			}
		}

		public void Modes_tutorial_0 ()
		{
			Log.Info ( "Sending event Modes tutorial_0" );

			Game.MarshalAsync ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_0" ) ) );
		}

		public void Modes_tutorial_0_Sync ( bool marshal = true )
		{
            if (marshal)
            {
				Log.Info ( "Sending event Modes tutorial_0" );

				Game.Marshal ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_0" ) ) );
			}
            else
            {
				_modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_0" ) );
			}
		}

		public void Modes_tutorial_0_end ()
		{
			Log.Info ( "Sending event Modes tutorial_0_end" );

			Game.MarshalAsync ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_0_end" ) ) );
		}

		public void Modes_tutorial_0_end_Sync ( bool marshal = true )
		{
            if (marshal)
            {
				Log.Info ( "Sending event Modes tutorial_0_end" );

				Game.Marshal ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_0_end" ) ) );
			}
            else
            {
				_modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_0_end" ) );
			}
		}

		public void Modes_tutorial_2_end ()
		{
			Log.Info ( "Sending event Modes tutorial_2_end" );

			Game.MarshalAsync ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_2_end" ) ) );
		}

		public void Modes_tutorial_2_end_Sync ( bool marshal = true )
		{
            if (marshal)
            {
				Log.Info ( "Sending event Modes tutorial_2_end" );

				Game.Marshal ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_2_end" ) ) );
			}
            else
            {
				_modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_2_end" ) );
			}
		}

		public void Modes_tutorial_2 ()
		{
			Log.Info ( "Sending event Modes tutorial_2" );

			Game.MarshalAsync ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_2" ) ) );
		}

		public void Modes_tutorial_2_Sync ( bool marshal = true )
		{
            if (marshal)
            {
				Log.Info ( "Sending event Modes tutorial_2" );

				Game.Marshal ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_2" ) ) );
			}
            else
            {
				_modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_2" ) );
			}
		}

		public void Modes_tutorial_6_end ()
		{
			Log.Info ( "Sending event Modes tutorial_6_end" );

			Game.MarshalAsync ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_6_end" ) ) );
		}

		public void Modes_tutorial_6_end_Sync ( bool marshal = true )
		{
            if (marshal)
            {
				Log.Info ( "Sending event Modes tutorial_6_end" );

				Game.Marshal ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_6_end" ) ) );
			}
            else
            {
				_modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_6_end" ) );
			}
		}

		/// <summary>
		/// "tutorial_empty" follows the same pattern; the string is passed to the Modes state
		/// machine unchanged.
		/// </summary>
		public void Modes_tutorial_empty ()
		{
			Log.Info ( "Sending event Modes tutorial_empty" );

			Game.MarshalAsync ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_empty" ) ) );
		}

		public void Modes_tutorial_empty_Sync ( bool marshal = true )
		{
            if (marshal)
            {
				Log.Info ( "Sending event Modes tutorial_empty" );

				Game.Marshal ( () => _modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_empty" ) ) );
			}
            else
            {
				_modes.StateMachine.SendEvent ( new ParamEvent<string> ( "tutorial_empty" ) );
			}
		}

		/// <summary>
		/// The sound events target the ok button's own state machine, not Modes, so their effect
		/// depends on the states defined on that button.
		/// </summary>
		public void okBtn_sound_play ()
		{
			Log.Info ( "Sending event okBtn sound_play" );

			Game.MarshalAsync ( () => _okBtn.StateMachine.SendEvent ( new ParamEvent<string> ( "sound_play" ) ) );
		}

		/// <summary>
		/// Same marshal rule as the Modes helpers: false sends directly on the calling thread
		/// without logging.
		/// </summary>
		public void okBtn_sound_play_Sync ( bool marshal = true )
		{
            if (marshal)
            {
				Log.Info ( "Sending event okBtn sound_play" );

				Game.Marshal ( () => _okBtn.StateMachine.SendEvent ( new ParamEvent<string> ( "sound_play" ) ) );
			}
            else
            {
				_okBtn.StateMachine.SendEvent ( new ParamEvent<string> ( "sound_play" ) );
			}
		}

		public void okBtn_sound_stop ()
		{
			Log.Info ( "Sending event okBtn sound_stop" );

			Game.MarshalAsync ( () => _okBtn.StateMachine.SendEvent ( new ParamEvent<string> ( "sound_stop" ) ) );
		}

		public void okBtn_sound_stop_Sync ( bool marshal = true )
		{
            if (marshal)
            {
				Log.Info ( "Sending event okBtn sound_stop" );

				Game.Marshal ( () => _okBtn.StateMachine.SendEvent ( new ParamEvent<string> ( "sound_stop" ) ) );
			}
            else
            {
				_okBtn.StateMachine.SendEvent ( new ParamEvent<string> ( "sound_stop" ) );
			}
		}

		/// <summary>
		/// Same pair of sound events, aimed at the close button's state machine. The cast and
		/// tutorial buttons get no such helpers.
		/// </summary>
		public void closeBtn_sound_play ()
		{
			Log.Info ( "Sending event closeBtn sound_play" );

			Game.MarshalAsync ( () => _closeBtn.StateMachine.SendEvent ( new ParamEvent<string> ( "sound_play" ) ) );
		}

		public void closeBtn_sound_play_Sync ( bool marshal = true )
		{
            if (marshal)
            {
				Log.Info ( "Sending event closeBtn sound_play" );

				Game.Marshal ( () => _closeBtn.StateMachine.SendEvent ( new ParamEvent<string> ( "sound_play" ) ) );
			}
            else
            {
				_closeBtn.StateMachine.SendEvent ( new ParamEvent<string> ( "sound_play" ) );
			}
		}

		public void closeBtn_sound_stop ()
		{
			Log.Info ( "Sending event closeBtn sound_stop" );

			Game.MarshalAsync ( () => _closeBtn.StateMachine.SendEvent ( new ParamEvent<string> ( "sound_stop" ) ) );
		}

		public void closeBtn_sound_stop_Sync ( bool marshal = true )
		{
            if (marshal)
            {
				Log.Info ( "Sending event closeBtn sound_stop" );

				Game.Marshal ( () => _closeBtn.StateMachine.SendEvent ( new ParamEvent<string> ( "sound_stop" ) ) );
			}
            else
            {
				_closeBtn.StateMachine.SendEvent ( new ParamEvent<string> ( "sound_stop" ) );
			}
		}

		/// <summary>
		/// Logs, then raises castBtnClicked if anyone subscribed; with no subscribers the click is
		/// only logged. An override that skips the base call stops the public event from firing.
		/// </summary>
		protected virtual void OncastBtnClicked () 
		{
			Log.Info ( "castBtnClicked" );

			// Invoking an event with no handlers would throw NullReferenceException, so the null
			// check comes first.
			if ( castBtnClicked != null )
				castBtnClicked ();

		}

		/// <summary>
		/// Same pattern for the ok button: log, then raise okBtnClicked only when it has
		/// subscribers.
		/// </summary>
		protected virtual void OnokBtnClicked () 
		{
			Log.Info ( "okBtnClicked" );

			if ( okBtnClicked != null )
				okBtnClicked ();

		}

		/// <summary>
		/// Same pattern for the close button. Closing the view is left to whoever listens to
		/// closeBtnClicked.
		/// </summary>
		protected virtual void OncloseBtnClicked () 
		{
			Log.Info ( "closeBtnClicked" );

			if ( closeBtnClicked != null )
				closeBtnClicked ();

		}

		/// <summary>
		/// Same pattern for the tutorial button, feeding tutorialBtnClicked.
		/// </summary>
		protected virtual void OntutorialBtnClicked () 
		{
			Log.Info ( "tutorialBtnClicked" );

			if ( tutorialBtnClicked != null )
				tutorialBtnClicked ();

		}

		/// <summary>
		/// Detaches the four click handlers before the base class disposes, so the buttons no
		/// longer call back into this view.
		/// </summary>
		protected override void Dispose ( bool disposing ) 
		{
			Log.Trace ( "Dispose" );

			// The null checks let Dispose run even when a button field was never assigned.
			if ( _castBtn != null )
				_castBtn.Clicked -= OncastBtnClicked;
			if ( _okBtn != null )
				_okBtn.Clicked -= OnokBtnClicked;
			if ( _closeBtn != null )
				_closeBtn.Clicked -= OncloseBtnClicked;
			if ( _tutorialBtn != null )
				_tutorialBtn.Clicked -= OntutorialBtnClicked;

			// base.Dispose runs last, after every subscription made in this class has been undone.
			base.Dispose ( disposing );
		}
	}
}
