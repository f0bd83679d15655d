/*
 * Wraps a scene subtree for a success item and binds iconStates, slot_name and MachineIconHolder
 * so the icon can switch between custom and default states. Construction copies the root's
 * BoundingRect, adds the root as a child and resolves the nodes. It throws
 * ViewVerificationException as soon as one is absent, so no instance exists with a null field.
 * Icon events reach the iconStates state machine through ContextMarshaller's MarshalAsync or
 * Marshal, or directly when marshalling is turned off.
 */
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
using MetroLog;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsOpenGamesItemsopen_games_successViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsOpenGamesItemsopen_games_successViewBase");
		
		protected Node _root;
		protected Node _iconStates;
		protected BitmapTextNode _slot_name;
		protected Node _machineIconHolder;

		public Node SceneRoot => _root;
		public Node IconStates => _iconStates;
		public BitmapTextNode Slot_name => _slot_name;
		public Node MachineIconHolder => _machineIconHolder;

		public PopupsOpenGamesItemsopen_games_successViewBase(Node root)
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
			// The value returned by MarshalAsync is neither awaited nor kept, so this method
			// returns without waiting for the event to be sent.
			ContextMarshaller.MarshalAsync(Game, () => _iconStates.StateMachine.SendEvent(new ParamEvent<string>("custom_icon")));
		}
		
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
		
		/// <summary>
		/// Passing false sends the event on the calling thread with no log line, unlike the
		/// marshalled path.
		/// </summary>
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
