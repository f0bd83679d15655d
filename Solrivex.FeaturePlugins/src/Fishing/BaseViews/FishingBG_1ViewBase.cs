/*
 * Wraps a scene subtree as a view node and sends two string events, "modes_show" and
 * "modes_empty", to the state machine of the node named "Modes" inside it. The constructor adopts
 * the given root as its only child and looks up that node. Each event has a method that passes the
 * send to ContextMarshaller.MarshalAsync without awaiting it, and a _Sync method that uses
 * ContextMarshaller.Marshal or sends directly.
 */
namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
	using Solrivex.Common.View;
	using MetroLog;
	using MetroLog.Targets;
	using Pulse;
	using Pulse.Events;
	using Pulse.Scene;

	public class FishingBG_1ViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FishingBG_1ViewBase");

		protected Node _root;
		protected Node _modes;

		public Node SceneRoot => _root;

		public Node Modes => _modes;

		/// <summary>
		/// Game, ContentManager and bounds come from root, so this node covers the same area as the
		/// tree it wraps. The lookup runs after AddChild and throws ViewVerificationException when
		/// "Modes" is missing, so every built instance has _modes set for the send methods.
		/// </summary>
		public FishingBG_1ViewBase(Node root)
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

		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            
		}
		public void Modes_modes_show()
		{
		    Log.Info("Sending event Modes modes_show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")));
		}
		
		/// <summary>
		/// With marshal false the event goes to the state machine on the calling thread, and both
		/// the log line and the marshaller are skipped.
		/// </summary>
		public void Modes_modes_show_Sync(bool marshal = true)
		{
		    if (marshal) {
		        Log.Info("Sending event Modes modes_show");
		        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")));
		    } else {
		        _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show"));
		    }
		    }
		public void Modes_modes_empty()
		{
		    Log.Info("Sending event Modes modes_empty");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")));
		}
		
		public void Modes_modes_empty_Sync(bool marshal = true)
		{
		    if (marshal) {
		        Log.Info("Sending event Modes modes_empty");
		        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")));
		    } else {
		        _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty"));
		    }
		    }
	}
}
