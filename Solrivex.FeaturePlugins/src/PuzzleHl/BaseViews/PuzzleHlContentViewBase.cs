/*
 * Wraps a scene node so callers can drive the state machine of its "Modes" child with named
 * events. The constructor takes the root node's Game, ContentManager and BoundingRect, adds the
 * root as a child, then resolves _modes and stops construction if it is absent. Each event has two
 * methods: one always goes through ContextMarshaller, and the other lets the caller choose between
 * a marshalled send and a direct send.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
	public class PuzzleHlContentViewBase : Node
	{
		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHlContentViewBase");

		protected Node _root;
		protected Node _modes;
		
		public Node SceneRoot => _root;
		
		public Node Modes => _modes;
		

		public PuzzleHlContentViewBase(Node root)
            : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;

			AddChild(root);

			// This runs after AddChild. It throws ViewVerificationException when BfSearch finds no
			// "Modes" node, so a built instance holds a non-null _modes.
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
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null )
				throw new ViewVerificationException("Can not find field _modes");
		}
		

		public void Modes_anim()
		{
			Log.Info("Sending event Modes anim");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
		}

		public void Modes_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
                Log.Info("Sending event Modes anim");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
			}
			else
			{
				// The direct path skips the marshaller and writes no log line.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			}
		}
		

		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}

		public void Modes_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
                Log.Info("Sending event Modes default");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		
	}

}
