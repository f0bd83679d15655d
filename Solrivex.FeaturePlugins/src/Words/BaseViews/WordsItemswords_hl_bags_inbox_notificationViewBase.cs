using Solrivex.Common.View;
using Solrivex.Features;
using Solrivex.Shared;
using MetroLog;
using Newtonsoft.Json;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
namespace Solrivex.FeaturePlugins.Words.BaseViews
{
	/// <summary>
	/// Both mode nodes are named "Modes": the second is searched within the first, so the order of
	/// lookups matters.
	/// </summary>
	public class WordsItemswords_hl_bags_inbox_notificationViewBase : Node
	{
		protected Node _root;
		protected Node _rootModes;
		protected Node _modesModes;
		/// <summary>
		/// Gets the node tree
		/// </summary>
		public Node SceneRoot { get{ return _root; } }
		/// <summary>
		/// Node "Modes" part of component "body"
		/// </summary>
		public Node RootModes { get{ return _rootModes; } }
		/// <summary>
		/// Node "Modes" part of component "comp_modes"
		/// </summary>
		public Node ModesModes { get{ return _modesModes; } }
		/// <summary>
		/// Builds an instance of the WordsItemswords_hl_bags_inbox_notificationViewBase class
		/// </summary>
		public WordsItemswords_hl_bags_inbox_notificationViewBase(Node root) :
			base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// Bounds come from the root before it is attached so the wrapper matches the scene
			// area.
			BoundingRect = root.BoundingRect;
			AddChild(root);
			// Throws ViewVerificationException if either "Modes" level is missing.
			InitializeComponent(root);
		}
		/// <summary>
		/// Initializes any node structure. The structure should be initialized before using GetGraph or LoadGraph
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}
		/// <summary>
		/// De-allocates the node structure. Is invoked after a successful call to GetGraph.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}
		/// <summary>
		/// Initializes the component
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_rootModes = _root.BfSearch<Node>("Modes");
			if (_rootModes == null)
				throw new ViewVerificationException("Can not find field _rootModes");
			_modesModes = _rootModes.BfSearch<Node>("Modes");
			if (_modesModes == null)
				throw new ViewVerificationException("Can not find field _modesModes");
		}
		/// <summary>
		/// Simulates pressing of Modes[hide] showing
		/// </summary>
		public void RootModes_hide()
		{
			Log.Info("Sending event RootModes hide");
			// Queued on the game context; the hide state may not be applied yet when this returns.
			ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		/// <summary>
		/// Simulates pressing of Modes[hide] showing synchroniously
		/// </summary>
		public void RootModes_hide_Sync(bool marshal = true)
		{
			// True sends through the game context and waits; false sends on the calling thread
			// without logging.
			if (marshal)
			{
				Log.Info("Sending event RootModes hide");
				ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// Simulates pressing of Modes[show] showing
		/// </summary>
		public void RootModes_show()
		{
			Log.Info("Sending event RootModes show");
			ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		/// <summary>
		/// Simulates pressing of Modes[show] showing synchroniously
		/// </summary>
		public void RootModes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event RootModes show");
				ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_rootModes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		/// <summary>
		/// Simulates pressing of Modes[empty] showing
		/// </summary>
		public void RootModes_empty()
		{
			Log.Info("Sending event RootModes empty");
			// Only the outer Modes node gets show, hide and empty events; ModesModes is exposed
			// but no event methods target it.
			ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}
		/// <summary>
		/// Simulates pressing of Modes[empty] showing synchroniously
		/// </summary>
		public void RootModes_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event RootModes empty");
				ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
		/// <summary>
		/// The logger name matches the class name so this view has its own log category.
		/// </summary>
		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WordsItemswords_hl_bags_inbox_notificationViewBase");
	}
}
