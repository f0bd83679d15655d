/*
 * Wraps a scene node and exposes two events, anim and default, sent straight to that root node's
 * state machine. The constructor copies the root's Game, ContentManager and BoundingRect, adds the
 * root as a child and stores it. No child is looked up, so construction has no verification
 * failure. Each event has a plain method that uses ContextMarshaller.MarshalAsync and a _Sync
 * method that marshals by default or sends directly when marshal is false.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
	public class PuzzleHlfeatureViewBase : Node
	{
		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHlfeatureViewBase");

		protected Node _root;
		
		public Node SceneRoot => _root;
		

		public PuzzleHlfeatureViewBase(Node root)
            : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;

			AddChild(root);

			InitializeComponent(root);
		}

		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");

			base.OnInitialize();
		}

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
		}

        void InitializeComponent(Node root)
		{
			_root =  root;
		}
		


		public void Root_anim()
		{
			Log.Info("Sending event Root anim");
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		public void Root_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
                Log.Info("Sending event Root anim");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				// This send is neither marshalled nor logged, so the event is sent on the calling
				// thread.
				_root.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
		


		public void Root_default()
		{
			Log.Info("Sending event Root default");
			ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}

		public void Root_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
                Log.Info("Sending event Root default");
				ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		
	}

}
