/*
 * Wraps a prebuilt scene node as a view holding an amount text and a chip_type node, with no
 * buttons. The constructor adds the root as a child, copies its bounds and finds both nodes by
 * name, throwing ViewVerificationException if either is missing. Public methods send CHIP_1 to
 * CHIP_5 string events to chip_type's state machine: queued through MarshalAsync, run through
 * Marshal, or sent directly. No handlers are attached, so disposal is left entirely to the base
 * node.
 */
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
	public class GalacticAdventureItemsgalactic_adventure_chips_successViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// The fields are set once in InitializeComponent and keep those nodes for the view's
		/// lifetime.
		/// </summary>
		protected Pulse.Scene.Node _root;
		/// <summary>
		/// No method here writes the text; callers reach it through Amount.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _amount;
		protected Pulse.Scene.Node _chip_type;

		public Pulse.Scene.Node SceneRoot {
			get { return _root; }
		}

		public Pulse.Scene.BitmapTextNode Amount {
			get { return _amount; }
		}

		public Pulse.Scene.Node Chip_type {
			get { return _chip_type; }
		}

		/// <summary>
		/// Shares the root's Game and ContentManager and copies its bounding rectangle. The root is
		/// added before the lookups, so a failed lookup leaves it attached as a child when the
		/// constructor throws.
		/// </summary>
		public GalacticAdventureItemsgalactic_adventure_chips_successViewBase (Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace ("Constructor");
			BoundingRect = root.BoundingRect;
			this.AddChild (root);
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

		/// <summary>
		/// "amount" is looked up first. If it is missing, the exception reads "Can not find field
		/// _amount" and chip_type is never searched.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_amount = _root.BfSearch<Pulse.Scene.BitmapTextNode> ("amount");
			if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
			_chip_type = _root.BfSearch<Pulse.Scene.Node> ("chip_type");
			if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
		}

		/// <summary>
		/// Logs and queues the send with MarshalAsync without waiting. The lambda reads _chip_type
		/// when it runs; the other CHIP_n methods differ only in the event name.
		/// </summary>
		public void chip_type_CHIP_3() {
			Log.Info ("Sending event chip_type CHIP_3");
			Pulse.ContextMarshaller.MarshalAsync (Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3") ) );
		}

		/// <summary>
		/// If marshal is false, the event is sent directly in the caller's context and the log line
		/// is skipped.
		/// </summary>
		public void chip_type_CHIP_3_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info ("Sending event chip_type CHIP_3");
				Pulse.ContextMarshaller.Marshal (Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3") ) );
			}
			else {
				_chip_type.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string>("CHIP_3") );
			}
		}
		
		public void chip_type_CHIP_2() {
			Log.Info ("Sending event chip_type CHIP_2");
			Pulse.ContextMarshaller.MarshalAsync (Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2") ) );
		}

		public void chip_type_CHIP_2_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info ("Sending event chip_type CHIP_2");
				Pulse.ContextMarshaller.Marshal (Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2") ) );
			}
			else {
				_chip_type.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string>("CHIP_2") );
			}
		}
		
		public void chip_type_CHIP_5() {
			Log.Info ("Sending event chip_type CHIP_5");
			Pulse.ContextMarshaller.MarshalAsync (Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5") ) );
		}

		public void chip_type_CHIP_5_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info ("Sending event chip_type CHIP_5");
				Pulse.ContextMarshaller.Marshal (Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5") ) );
			}
			else {
				_chip_type.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string>("CHIP_5") );
			}
		}
		
		public void chip_type_CHIP_4() {
			Log.Info ("Sending event chip_type CHIP_4");
			Pulse.ContextMarshaller.MarshalAsync (Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4") ) );
		}

		public void chip_type_CHIP_4_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info ("Sending event chip_type CHIP_4");
				Pulse.ContextMarshaller.Marshal (Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4") ) );
			}
			else {
				_chip_type.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string>("CHIP_4") );
			}
		}
		
		public void chip_type_CHIP_1() {
			Log.Info ("Sending event chip_type CHIP_1");
			Pulse.ContextMarshaller.MarshalAsync (Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1") ) );
		}

		public void chip_type_CHIP_1_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info ("Sending event chip_type CHIP_1");
				Pulse.ContextMarshaller.Marshal (Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1") ) );
			}
			else {
				_chip_type.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string>("CHIP_1") );
			}
		}
		
		/// <summary>
		/// Static logger shared by all instances, named after the class.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventureItemsgalactic_adventure_chips_successViewBase");

	}
}
