/*
 * Wraps a scene node and exposes a single state machine, on the node named gnomeAnimStates,
 * through three event pairs: anim_action, anim_idle_2 and anim_idle_1. Construction copies the
 * root's bounds, adds the root as a child, then looks up gnomeAnimStates and throws
 * ViewVerificationException if it is absent. Each plain method hands its send to
 * ContextMarshaller.MarshalAsync for this.Game. Each _Sync method uses ContextMarshaller.Marshal,
 * or with marshal false sends directly without logging.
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
	public class ChristmasMagicVideoPurpureGmomeTopViewBase : Node
	{
        static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicVideoPurpureGmomeTopViewBase");

       	protected Node _root;

		protected Node _gnomeAnimStates;

		public Node SceneRoot { get { return _root; } }

		public Node GnomeAnimStates { get { return _gnomeAnimStates; } }

		/// <summary>
		/// A null root throws NullReferenceException here, because root.Game is read in the base
		/// call before the body runs.
		/// </summary>
		public ChristmasMagicVideoPurpureGmomeTopViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// The lookup starts at _root. If it fails, the exception leaves construction after
		/// AddChild has already attached the root.
		/// </summary>
		private void InitializeComponent(Node root)
        {
        	_root = root;
        	_gnomeAnimStates = _root.BfSearch<Node>("gnomeAnimStates");
			if(_gnomeAnimStates == null) throw new ViewVerificationException("Can not find field _gnomeAnimStates");
        }

		/// <summary>
		/// The event is built and sent inside the lambda, so _gnomeAnimStates is read when the
		/// marshaller runs it.
		/// </summary>
		public void gnomeAnimStates_anim_action(){
			Log.Info("Sending event gnomeAnimStates anim_action", null);
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _gnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_action")));
		}

		/// <summary>
		/// marshal false bypasses both logging and ContextMarshaller, so the event is sent on the
		/// calling thread before this returns.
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
