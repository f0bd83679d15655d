/*
 * Holds a scene root as its child and drives the state machine of that root's gnomeAnimStates node
 * with three fixed string events: anim_action, anim_idle_2 and anim_idle_1. The node is looked up
 * once in the constructor, which throws ViewVerificationException when it cannot be found. Later
 * sends reuse that reference, either queued through ContextMarshaller.MarshalAsync, passed to
 * ContextMarshaller.Marshal, or, when a _Sync call passes false, sent straight from the caller.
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
	public class ChristmasMagicVideoPurpureGmomeViewBase : Node
	{
        static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicVideoPurpureGmomeViewBase");

       	protected Node _root;

		protected Node _gnomeAnimStates;

		public Node SceneRoot { get { return _root; } }

		public Node GnomeAnimStates { get { return _gnomeAnimStates; } }

		/// <summary>
		/// root.Game is evaluated for the base constructor, so passing null fails with
		/// NullReferenceException before the trace line.
		/// </summary>
		public ChristmasMagicVideoPurpureGmomeViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor", null);

			BoundingRect = root.BoundingRect;

			AddChild(root);

			InitializeComponent(root);
		}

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
		/// Only one node is resolved here, searched from _root. A missing node aborts construction
		/// after the root has been added as a child.
		/// </summary>
		private void InitializeComponent(Node root)
        {
        	_root = root;
        	_gnomeAnimStates = _root.BfSearch<Node>("gnomeAnimStates");
			if(_gnomeAnimStates == null) throw new ViewVerificationException("Can not find field _gnomeAnimStates");
        }

		/// <summary>
		/// Logs first, then the lambda given to MarshalAsync performs the actual SendEvent on
		/// _gnomeAnimStates.
		/// </summary>
		public void gnomeAnimStates_anim_action(){
			Log.Info("Sending event gnomeAnimStates anim_action", null);
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _gnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_action")));
		}

		/// <summary>
		/// Only the marshal true path logs; with false the send happens synchronously on the
		/// current thread with no log entry.
		/// </summary>
		public void gnomeAnimStates_anim_action_Sync(bool marshal = true){
			if(marshal){
				Log.Info("Sending event gnomeAnimStates anim_action", null);
				Pulse.ContextMarshaller.Marshal(this.Game, () => _gnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_action")));
			} else {
				_gnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_action"));
			}
		}
		public void gnomeAnimStates_anim_idle_2(){
			Log.Info("Sending event gnomeAnimStates anim_idle_2", null);
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _gnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_idle_2")));
		}

		public void gnomeAnimStates_anim_idle_2_Sync(bool marshal = true){
			if(marshal){
				Log.Info("Sending event gnomeAnimStates anim_idle_2", null);
				Pulse.ContextMarshaller.Marshal(this.Game, () => _gnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_idle_2")));
			} else {
				_gnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_idle_2"));
			}
		}
		public void gnomeAnimStates_anim_idle_1(){
			Log.Info("Sending event gnomeAnimStates anim_idle_1", null);
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _gnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_idle_1")));
		}

		public void gnomeAnimStates_anim_idle_1_Sync(bool marshal = true){
			if(marshal){
				Log.Info("Sending event gnomeAnimStates anim_idle_1", null);
				Pulse.ContextMarshaller.Marshal(this.Game, () => _gnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_idle_1")));
			} else {
				_gnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_idle_1"));
			}
		}

	}
}
