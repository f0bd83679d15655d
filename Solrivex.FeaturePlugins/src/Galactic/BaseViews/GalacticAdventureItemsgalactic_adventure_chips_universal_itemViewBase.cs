/*
 * Wraps a prebuilt scene node as a view whose only required descendant is chip_type. The
 * constructor adds the root as a child, copies its bounds and finds chip_type by name, throwing
 * ViewVerificationException if it is absent. Public methods send CHIP_1 to CHIP_5 string events to
 * chip_type's state machine: queued through MarshalAsync, run through Marshal with Game, or sent
 * directly. No handlers are attached, so nothing needs detaching on disposal.
 */
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
	public class GalacticAdventureItemsgalactic_adventure_chips_universal_itemViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// _root is the constructor's node and _chip_type is its named descendant. Both are set
		/// once and never reassigned.
		/// </summary>
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _chip_type;

		public Pulse.Scene.Node SceneRoot {
			get { return _root; }
		}

		public Pulse.Scene.Node Chip_type {
			get { return _chip_type; }
		}

		/// <summary>
		/// The root's Game and ContentManager go to the base, and Game is later the marshalling
		/// context. The root is attached before the lookup, so a missing chip_type throws with the
		/// root already a child.
		/// </summary>
		public GalacticAdventureItemsgalactic_adventure_chips_universal_itemViewBase (Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
		/// This is the only check the view makes. A scene without a node named "chip_type" fails
		/// with "Can not find field _chip_type".
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_chip_type = _root.BfSearch<Pulse.Scene.Node> ("chip_type");
			if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
		}

		/// <summary>
		/// Returns once the send is queued. The lambda reads _chip_type when it runs, and each call
		/// sends a new ParamEvent&lt;string&gt; named CHIP_3.
		/// </summary>
		public void chip_type_CHIP_3() {
			Log.Info ("Sending event chip_type CHIP_3");
			Pulse.ContextMarshaller.MarshalAsync (Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3") ) );
		}

		/// <summary>
		/// With marshal true the send is wrapped in Marshal with Game. With false, SendEvent runs
		/// in the caller's context and nothing is logged.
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
		/// Static, so every instance logs through the same class-named logger.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventureItemsgalactic_adventure_chips_universal_itemViewBase");

	}
}
