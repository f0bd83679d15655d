/*
 * Adopts a scene root as its child and sends string events to the StateMachine of the root's
 * gnomeAnimStates node. The constructor resolves that node once and throws
 * ViewVerificationException if it is missing. Three event pairs follow: anim_action, anim_idle_2
 * and anim_idle_1. In each pair, the plain method goes through ContextMarshaller.MarshalAsync for
 * this.Game. The _Sync method goes through ContextMarshaller.Marshal, or with marshal false sends
 * directly.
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
	public class ChristmasMagicVideoRedGmomeViewBase : Node
	{
        static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicVideoRedGmomeViewBase");

       	protected Node _root;

		protected Node _gnomeAnimStates;

		public Node SceneRoot { get { return _root; } }

		public Node GnomeAnimStates { get { return _gnomeAnimStates; } }

		/// <summary>
		/// Reading root.Game in the base call means a null root throws NullReferenceException at
		/// once. BoundingRect is then copied so this node matches the scene's area.
		/// </summary>
		public ChristmasMagicVideoRedGmomeViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// The search begins at _root. If gnomeAnimStates is absent, the exception stops
		/// construction, and AddChild has already run.
		/// </summary>
		private void InitializeComponent(Node root)
        {
        	_root = root;
        	_gnomeAnimStates = _root.BfSearch<Node>("gnomeAnimStates");
			if(_gnomeAnimStates == null) throw new ViewVerificationException("Can not find field _gnomeAnimStates");
        }

		/// <summary>
		/// SendEvent runs inside the lambda handed to MarshalAsync, reading _gnomeAnimStates at
		/// that time.
		/// </summary>
		public void gnomeAnimStates_anim_action(){
			Log.Info("Sending event gnomeAnimStates anim_action", null);
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _gnomeAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_action")));
		}

		/// <summary>
		/// When marshal is false, neither the log line nor ContextMarshaller is used, and the event
		/// is sent on the caller's thread before returning.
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
