/*
 * Wraps a scene subtree as a popup item view and exposes its icon-state node, slot name text and
 * machine icon holder. It also switches the icon between custom and default states. The
 * constructor takes the given root's bounds, attaches the root as a child, then resolves the three
 * nodes. A root missing any of them fails construction with a ViewVerificationException. Icon
 * switches go to the state machine of the iconStates node, either through ContextMarshaller or
 * sent directly.
 */
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
using MetroLog;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsOpenGamesItemsopen_games_compensation_itemViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsOpenGamesItemsopen_games_compensation_itemViewBase");
		
		protected Node _root;
		protected Node _iconStates;
		protected BitmapTextNode _slot_name;
		protected Node _machineIconHolder;

		public Node SceneRoot => _root;
		public Node IconStates => _iconStates;
		public BitmapTextNode Slot_name => _slot_name;
		public Node MachineIconHolder => _machineIconHolder;

		public PopupsOpenGamesItemsopen_games_compensation_itemViewBase(Node root)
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
			_iconStates = _root.BfSearch<Node>("iconStates"); 
			if (_iconStates == null)
				throw new ViewVerificationException("Can not find field _iconStates");
			_slot_name = _iconStates.BfSearch<BitmapTextNode>("slot_name"); 
			if (_slot_name == null)
				throw new ViewVerificationException("Can not find field _slot_name");
			_machineIconHolder = _iconStates.BfSearch<Node>("MachineIconHolder"); 
			if (_machineIconHolder == null)
				throw new ViewVerificationException("Can not find field _machineIconHolder");
		}

		public void iconStates_custom_icon()
		{
			Log.Info("Sending event iconStates custom_icon");
			ContextMarshaller.MarshalAsync(Game, () => _iconStates.StateMachine.SendEvent(new ParamEvent<string>("custom_icon")));
		}
		
		/// <summary>
		/// With marshal false the event goes straight to the state machine on the calling thread,
		/// and nothing is logged.
		/// </summary>
		public void iconStates_custom_icon_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event iconStates custom_icon");
				ContextMarshaller.Marshal(Game, () => _iconStates.StateMachine.SendEvent(new ParamEvent<string>("custom_icon")));
			}
			else
			{
				_iconStates.StateMachine.SendEvent(new ParamEvent<string>("custom_icon"));
			}
		}
		
		public void iconStates_default_icon()
		{
			Log.Info("Sending event iconStates default_icon");
			ContextMarshaller.MarshalAsync(Game, () => _iconStates.StateMachine.SendEvent(new ParamEvent<string>("default_icon")));
		}
		
		public void iconStates_default_icon_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event iconStates default_icon");
				ContextMarshaller.Marshal(Game, () => _iconStates.StateMachine.SendEvent(new ParamEvent<string>("default_icon")));
			}
			else
			{
				_iconStates.StateMachine.SendEvent(new ParamEvent<string>("default_icon"));
			}
		}
	}
}
