/*
 * Wraps a loaded scene node so other code can drive three named state machines inside it with
 * string events. The constructor adopts the given root as a child. It then resolves bagColorStates
 * under the root, and the gnome and bag animation nodes under bagColorStates, and fails
 * construction if any of them is missing. Each public pair of methods sends one fixed
 * ParamEvent<string> to one node's StateMachine. The send goes through ContextMarshaller for
 * this.Game, or, in the _Sync form with marshal false, runs directly in the caller. The three
 * resolved nodes are set once during construction and read by every send.
 */
using Solrivex.Common.View;
using Solrivex.Common.View;
using Pulse;
using Pulse.Actions;
using Pulse.Components;
using Pulse.Events;
using Pulse.Graphics;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
	/// <summary>
	/// Each send method reads one of the fields resolved in the constructor, so every method
	/// assumes construction finished without a ViewVerificationException.
	/// </summary>
	public class ChristmasMagicVideoGreenGmomeViewBase : Node
	{
        /// <summary>
        /// Lifecycle steps log at Trace; each marshalled send logs at Info with its target node and
        /// event name.
        /// </summary>
        static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicVideoGreenGmomeViewBase");

       	/// <summary>
       	/// The scene node passed to the constructor, added as this node's child and returned by
       	/// SceneRoot.
       	/// </summary>
       	protected Node _root;

		/// <summary>
		/// Also the starting point for the lookups of _greenGnomeAnimStates and _bagAnimStates, so
		/// those two nodes must sit beneath it.
		/// </summary>
		protected Node _bagColorStates;

		protected Node _greenGnomeAnimStates;

		protected Node _bagAnimStates;

		public Node SceneRoot { get { return _root; } }

		public Node BagColorStates { get { return _bagColorStates; } }

		public Node GreenGnomeAnimStates { get { return _greenGnomeAnimStates; } }

		public Node BagAnimStates { get { return _bagAnimStates; } }

		/// <summary>
		/// root must not be null: root.Game is read in the base call, so a null root throws
		/// NullReferenceException before anything is logged. Copying BoundingRect makes this
		/// wrapper report the same area as the scene it holds.
		/// </summary>
		public ChristmasMagicVideoGreenGmomeViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor", null);

			BoundingRect = root.BoundingRect;

			AddChild(root);

			// This runs after AddChild, so if a lookup throws, the root has already been attached
			// to this half-built node.
			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace line; all real initialization is left to Node.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize", null);

			base.OnInitialize();
		}

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize", null);

			base.OnDeinitialize();
		}

		/// <summary>
		/// The order is required: _bagColorStates is resolved first because the other two lookups
		/// search under it, not under _root. A scene where greenGnomeAnimStates exists under root
		/// but outside bagColorStates still fails with ViewVerificationException.
		/// </summary>
		private void InitializeComponent(Node root)
        {
        	_root = root;
        	_bagColorStates = _root.BfSearch<Node>("bagColorStates");
			if(_bagColorStates == null) throw new ViewVerificationException("Can not find field _bagColorStates");
			_greenGnomeAnimStates = _bagColorStates.BfSearch<Node>("greenGnomeAnimStates");
			if(_greenGnomeAnimStates == null) throw new ViewVerificationException("Can not find field _greenGnomeAnimStates");
			_bagAnimStates = _bagColorStates.BfSearch<Node>("bagAnimStates");
			if(_bagAnimStates == null) throw new ViewVerificationException("Can not find field _bagAnimStates");
        }

		/// <summary>
		/// The plain form logs, then hands a lambda to ContextMarshaller.MarshalAsync. The send
		/// happens inside that lambda, not in this method's body, and the lambda reads
		/// _bagColorStates when it runs.
		/// </summary>
		public void bagColorStates_bag_2(){
			Log.Info("Sending event bagColorStates bag_2", null);
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _bagColorStates.StateMachine.SendEvent(new ParamEvent<string>("bag_2")));
		}

		/// <summary>
		/// With marshal true this logs and routes the same lambda through
		/// ContextMarshaller.Marshal. With marshal false it skips both the log and the marshaller
		/// and sends on the calling thread before returning.
		/// </summary>
		public void bagColorStates_bag_2_Sync(bool marshal = true){
			if(marshal){
				Log.Info("Sending event bagColorStates bag_2", null);
				Pulse.ContextMarshaller.Marshal(this.Game, () => _bagColorStates.StateMachine.SendEvent(new ParamEvent<string>("bag_2")));
			} else {
				_bagColorStates.StateMachine.SendEvent(new ParamEvent<string>("bag_2"));
			}
		}
		/// <summary>
		/// Same shape as the bag_2 pair; only the event string differs.
		/// </summary>
		public void bagColorStates_bag_3(){
			Log.Info("Sending event bagColorStates bag_3", null);
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _bagColorStates.StateMachine.SendEvent(new ParamEvent<string>("bag_3")));
		}

		public void bagColorStates_bag_3_Sync(bool marshal = true){
			if(marshal){
				Log.Info("Sending event bagColorStates bag_3", null);
				Pulse.ContextMarshaller.Marshal(this.Game, () => _bagColorStates.StateMachine.SendEvent(new ParamEvent<string>("bag_3")));
			} else {
				_bagColorStates.StateMachine.SendEvent(new ParamEvent<string>("bag_3"));
			}
		}
		public void bagColorStates_bag_1(){
			Log.Info("Sending event bagColorStates bag_1", null);
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _bagColorStates.StateMachine.SendEvent(new ParamEvent<string>("bag_1")));
		}

		public void bagColorStates_bag_1_Sync(bool marshal = true){
			if(marshal){
				Log.Info("Sending event bagColorStates bag_1", null);
				Pulse.ContextMarshaller.Marshal(this.Game, () => _bagColorStates.StateMachine.SendEvent(new ParamEvent<string>("bag_1")));
			} else {
				_bagColorStates.StateMachine.SendEvent(new ParamEvent<string>("bag_1"));
			}
		}
		/// <summary>
		/// The bag_2, bag_3, bag_1 and bag_0 pairs are independent of one another; their order here
		/// has no effect.
		/// </summary>
		public void bagColorStates_bag_0(){
			Log.Info("Sending event bagColorStates bag_0", null);
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _bagColorStates.StateMachine.SendEvent(new ParamEvent<string>("bag_0")));
		}

		public void bagColorStates_bag_0_Sync(bool marshal = true){
			if(marshal){
				Log.Info("Sending event bagColorStates bag_0", null);
				Pulse.ContextMarshaller.Marshal(this.Game, () => _bagColorStates.StateMachine.SendEvent(new ParamEvent<string>("bag_0")));
			} else {
				_bagColorStates.StateMachine.SendEvent(new ParamEvent<string>("bag_0"));
			}
		}
		/// <summary>
		/// anim_throw, anim_walk and anim_jump_take are also sent to bagAnimStates by the methods
		/// further down. Each method targets exactly one state machine, so a caller that wants both
		/// gnome and bag to react must call both methods.
		/// </summary>
		public void greenGnomeAnimStates_anim_throw(){
			Log.Info("Sending event greenGnomeAnimStates anim_throw", null);
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_throw")));
		}

		public void greenGnomeAnimStates_anim_throw_Sync(bool marshal = true){
			if(marshal){
				Log.Info("Sending event greenGnomeAnimStates anim_throw", null);
				Pulse.ContextMarshaller.Marshal(this.Game, () => _greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_throw")));
			} else {
				_greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_throw"));
			}
		}
		public void greenGnomeAnimStates_anim_walk(){
			Log.Info("Sending event greenGnomeAnimStates anim_walk", null);
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_walk")));
		}

		public void greenGnomeAnimStates_anim_walk_Sync(bool marshal = true){
			if(marshal){
				Log.Info("Sending event greenGnomeAnimStates anim_walk", null);
				Pulse.ContextMarshaller.Marshal(this.Game, () => _greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_walk")));
			} else {
				_greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_walk"));
			}
		}
		/// <summary>
		/// The gnome has two idle events, anim_idle_2 and anim_idle_1; the bag state machine
		/// receives neither from this class.
		/// </summary>
		public void greenGnomeAnimStates_anim_idle_2(){
			Log.Info("Sending event greenGnomeAnimStates anim_idle_2", null);
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_idle_2")));
		}

		public void greenGnomeAnimStates_anim_idle_2_Sync(bool marshal = true){
			if(marshal){
				Log.Info("Sending event greenGnomeAnimStates anim_idle_2", null);
				Pulse.ContextMarshaller.Marshal(this.Game, () => _greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_idle_2")));
			} else {
				_greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_idle_2"));
			}
		}
		public void greenGnomeAnimStates_anim_jump_take(){
			Log.Info("Sending event greenGnomeAnimStates anim_jump_take", null);
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_jump_take")));
		}

		public void greenGnomeAnimStates_anim_jump_take_Sync(bool marshal = true){
			if(marshal){
				Log.Info("Sending event greenGnomeAnimStates anim_jump_take", null);
				Pulse.ContextMarshaller.Marshal(this.Game, () => _greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_jump_take")));
			} else {
				_greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_jump_take"));
			}
		}
		public void greenGnomeAnimStates_anim_idle_1(){
			Log.Info("Sending event greenGnomeAnimStates anim_idle_1", null);
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_idle_1")));
		}

		public void greenGnomeAnimStates_anim_idle_1_Sync(bool marshal = true){
			if(marshal){
				Log.Info("Sending event greenGnomeAnimStates anim_idle_1", null);
				Pulse.ContextMarshaller.Marshal(this.Game, () => _greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_idle_1")));
			} else {
				_greenGnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_idle_1"));
			}
		}
		/// <summary>
		/// Same event string as greenGnomeAnimStates_anim_throw, but sent to _bagAnimStates, a
		/// separate node with its own StateMachine.
		/// </summary>
		public void bagAnimStates_anim_throw(){
			Log.Info("Sending event bagAnimStates anim_throw", null);
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _bagAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_throw")));
		}

		public void bagAnimStates_anim_throw_Sync(bool marshal = true){
			if(marshal){
				Log.Info("Sending event bagAnimStates anim_throw", null);
				Pulse.ContextMarshaller.Marshal(this.Game, () => _bagAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_throw")));
			} else {
				_bagAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_throw"));
			}
		}
		public void bagAnimStates_anim_walk(){
			Log.Info("Sending event bagAnimStates anim_walk", null);
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _bagAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_walk")));
		}

		public void bagAnimStates_anim_walk_Sync(bool marshal = true){
			if(marshal){
				Log.Info("Sending event bagAnimStates anim_walk", null);
				Pulse.ContextMarshaller.Marshal(this.Game, () => _bagAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_walk")));
			} else {
				_bagAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_walk"));
			}
		}
		public void bagAnimStates_anim_jump_take(){
			Log.Info("Sending event bagAnimStates anim_jump_take", null);
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _bagAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_jump_take")));
		}

		public void bagAnimStates_anim_jump_take_Sync(bool marshal = true){
			if(marshal){
				Log.Info("Sending event bagAnimStates anim_jump_take", null);
				Pulse.ContextMarshaller.Marshal(this.Game, () => _bagAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_jump_take")));
			} else {
				_bagAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_jump_take"));
			}
		}
		/// <summary>
		/// anim_empty is sent only to bagAnimStates; no gnome method sends it.
		/// </summary>
		public void bagAnimStates_anim_empty(){
			Log.Info("Sending event bagAnimStates anim_empty", null);
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _bagAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_empty")));
		}

		/// <summary>
		/// As with every _Sync method here, marshal defaults to true, so a call with no argument
		/// goes through ContextMarshaller.Marshal and is logged.
		/// </summary>
		public void bagAnimStates_anim_empty_Sync(bool marshal = true){
			if(marshal){
				Log.Info("Sending event bagAnimStates anim_empty", null);
				Pulse.ContextMarshaller.Marshal(this.Game, () => _bagAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_empty")));
			} else {
				_bagAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_empty"));
			}
		}

	}
}
