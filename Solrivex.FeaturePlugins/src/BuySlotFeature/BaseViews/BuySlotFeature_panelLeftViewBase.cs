/*
 * Wraps a loaded scene root as the left buy-slot panel view: it finds the contestController,
 * Modes, tooltip, buyBtn and arrowBtn nodes, exposes them as properties, and forwards button
 * clicks as the buyBtnClicked and arrowBtnClicked events. The remaining methods each send one
 * fixed string event to one node's state machine. Every event comes in two forms: a plain method
 * that logs and queues the send through Pulse.ContextMarshaller.MarshalAsync on the Game, and a
 * _Sync method that uses Marshal by default or, with marshal set to false, sends directly on the
 * calling thread without logging. Dispose detaches the click handlers that InitializeComponent
 * attached.
 */
using System;
using Pulse.Scene;
using MetroLog;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.BuySlotFeature.BaseViews
{
	public class BuySlotFeature_panelLeftViewBase :  Node
	{
		
		/// <summary>
		/// Filled by InitializeComponent during construction; once the constructor returns, none of
		/// these is null.
		/// </summary>
		protected Node _root;
		protected Node _contestController;
		protected Node _modes;
		protected Node _tooltip;
		protected ButtonNode _buyBtn;
		protected ButtonNode _arrowBtn;
		
		/// <summary>
		/// Read-only accessors over the fields; SceneRoot returns the same root node that was
		/// passed to the constructor.
		/// </summary>
		public Node SceneRoot =>  _root;
		public Node ContestController =>  _contestController;
		public Node Modes =>  _modes;
		public Node Tooltip =>  _tooltip;
		public ButtonNode BuyBtn =>  _buyBtn;
		public ButtonNode ArrowBtn =>  _arrowBtn;
		
		/// <summary>
		/// One static logger shared by all instances of this view.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BuySlotFeature_panelLeftViewBase");
		/// <summary>
		/// Raised from OnbuyBtnClicked and OnarrowBtnClicked after the matching ButtonNode fires
		/// Clicked.
		/// </summary>
		public event Action buyBtnClicked;
		public event Action arrowBtnClicked;
		
		/// <summary>
		/// The base node is built from the root's Game and ContentManager, so the wrapper shares
		/// the game context of the scene it wraps.
		/// </summary>
		public BuySlotFeature_panelLeftViewBase(Node root): base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
		
			// Takes the root's bounds so this wrapper occupies the same area as the scene.
			BoundingRect = root.BoundingRect;
			AddChild(root);
	
			// Any missing named node throws ViewVerificationException here, so the constructor
			// fails instead of returning a half-wired view.
			InitializeComponent(root);
		}
		
		/// <summary>
		/// Only adds trace logging around the base lifecycle call; OnDeinitialize below does the
		/// same.
		/// </summary>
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
		
		/// <summary>
		/// Lookups are chained: contestController is searched under the root, Modes under
		/// contestController, and tooltip, buyBtn and arrowBtn under Modes, so a scene that moves
		/// one of these nodes to another branch fails verification. Click handlers are attached
		/// only after every lookup has succeeded.
		/// </summary>
		private void InitializeComponent(Node root) 
		{
			_root = root;
			_contestController = _root.BfSearch<Node>("contestController");
			if (_contestController == null) throw new ViewVerificationException("Can not find field _contestController");
			_modes = _contestController.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_tooltip = _modes.BfSearch<Node>("tooltip");
			if (_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");
			_buyBtn = _modes.BfSearch<ButtonNode>("buyBtn");
			if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");
			_arrowBtn = _modes.BfSearch<ButtonNode>("arrowBtn");
			if (_arrowBtn == null) throw new ViewVerificationException("Can not find field _arrowBtn");
	
			_buyBtn.Clicked += OnbuyBtnClicked;
			_arrowBtn.Clicked += OnarrowBtnClicked;
		}

		/// <summary>
		/// Queues the send on the Game's context and returns; the string is passed unchanged to the
		/// contestController state machine, so its spelling must stay as written.
		/// </summary>
		public void contestController_show_indicator_contests()
		{
			Log.Info("Sending event contestController show_indicator_contests");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("show_indicator_contests")));
		}
	
		/// <summary>
		/// With marshal true, the default, the send goes through ContextMarshaller.Marshal instead
		/// of MarshalAsync; with false it calls the state machine directly on the caller's thread.
		/// </summary>
		public void contestController_show_indicator_contests_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event contestController show_indicator_contests");
				Pulse.ContextMarshaller.Marshal(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("show_indicator_contests")));
			}
			else
			{
				// The direct branch writes no log line, unlike the marshalled ones.
				_contestController.StateMachine.SendEvent(new ParamEvent<string>("show_indicator_contests"));
			}
		}
	
		/// <summary>
		/// Same queued pattern with hide_indicator_contests; its _Sync form below follows the same
		/// three-way branch as contestController_show_indicator_contests_Sync.
		/// </summary>
		public void contestController_hide_indicator_contests()
		{
			Log.Info("Sending event contestController hide_indicator_contests");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator_contests")));
		}
	
		public void contestController_hide_indicator_contests_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event contestController hide_indicator_contests");
				Pulse.ContextMarshaller.Marshal(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator_contests")));
			}
			else
			{
				_contestController.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator_contests"));
			}
		}
	
		/// <summary>
		/// Sends stetic_hide_indicator; the event string is kept exactly as written.
		/// </summary>
		public void contestController_stetic_hide_indicator()
		{
			Log.Info("Sending event contestController stetic_hide_indicator");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("stetic_hide_indicator")));
		}
	
		public void contestController_stetic_hide_indicator_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event contestController stetic_hide_indicator");
				Pulse.ContextMarshaller.Marshal(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("stetic_hide_indicator")));
			}
			else
			{
				_contestController.StateMachine.SendEvent(new ParamEvent<string>("stetic_hide_indicator"));
			}
		}
	
		/// <summary>
		/// Sends default_indocator_contests, spelled exactly as in this string since it is handed
		/// to the state machine unchanged.
		/// </summary>
		public void contestController_default_indocator_contests()
		{
			Log.Info("Sending event contestController default_indocator_contests");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("default_indocator_contests")));
		}
	
		public void contestController_default_indocator_contests_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event contestController default_indocator_contests");
				Pulse.ContextMarshaller.Marshal(Game, () => _contestController.StateMachine.SendEvent(new ParamEvent<string>("default_indocator_contests")));
			}
			else
			{
				_contestController.StateMachine.SendEvent(new ParamEvent<string>("default_indocator_contests"));
			}
		}
	
		/// <summary>
		/// The Modes methods target the node found under contestController; each sends its event
		/// name as the ParamEvent payload.
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
	
		public void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
	
		/// <summary>
		/// minimize_bonus and the following minimize, minimize_to_minimize_bonus, maximize,
		/// maximize_bonus, minimize_bonus_to_minimize and default all target Modes with the same
		/// async and _Sync pair.
		/// </summary>
		public void Modes_minimize_bonus()
		{
			Log.Info("Sending event Modes minimize_bonus");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
		}
	
		public void Modes_minimize_bonus_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes minimize_bonus");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
			}
		}
	
		public void Modes_minimize()
		{
			Log.Info("Sending event Modes minimize");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
		}
	
		public void Modes_minimize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes minimize");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
			}
		}

		/// <summary>
		/// Transition-style names like this one are sent like any other string; which state change
		/// they cause is decided by the Modes state machine.
		/// </summary>
		public void Modes_minimize_to_minimize_bonus()
		{
			Log.Info("Sending event Modes minimize_to_minimize_bonus");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
		}
	
		public void Modes_minimize_to_minimize_bonus_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes minimize_to_minimize_bonus");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"));
			}
		}
	
		public void Modes_maximize()
		{
			Log.Info("Sending event Modes maximize");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
		}
	
		public void Modes_maximize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes maximize");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
			}
		}
	
		public void Modes_maximize_bonus()
		{
			Log.Info("Sending event Modes maximize_bonus");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
		}
	
		public void Modes_maximize_bonus_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes maximize_bonus");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
			}
		}

		public void Modes_minimize_bonus_to_minimize()
		{
			Log.Info("Sending event Modes minimize_bonus_to_minimize");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
		}
	
		public void Modes_minimize_bonus_to_minimize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes minimize_bonus_to_minimize");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"));
			}
		}
	
		/// <summary>
		/// default is the last Modes event; the tooltip methods after it target the tooltip node
		/// found under Modes.
		/// </summary>
		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
	
		public void Modes_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes default");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}

		public void tooltip_tooltip_clickHereShow()
		{
			Log.Info("Sending event tooltip tooltip_clickHereShow");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_clickHereShow")));
		}
	
		public void tooltip_tooltip_clickHereShow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_clickHereShow");
				Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_clickHereShow")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_clickHereShow"));
			}
		}
	
		/// <summary>
		/// tooltip_empty goes to the same tooltip node as tooltip_clickHereShow.
		/// </summary>
		public void tooltip_tooltip_empty()
		{
			Log.Info("Sending event tooltip tooltip_empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
		}
	
		public void tooltip_tooltip_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_empty");
				Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
			}
		}

		/// <summary>
		/// buyBtn and arrowBtn events go to each button's own state machine, separate from the
		/// Clicked subscriptions made in InitializeComponent.
		/// </summary>
		public void buyBtn_dis()
		{
			Log.Info("Sending event buyBtn dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
	
		public void buyBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event buyBtn dis");
				Pulse.ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
	
		public void buyBtn_up()
		{
			Log.Info("Sending event buyBtn up");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
	
		public void buyBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event buyBtn up");
				Pulse.ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		/// <summary>
		/// arrowBtn has a method for up2 in addition to the up and dis events that buyBtn also has.
		/// </summary>
		public void arrowBtn_up2()
		{
			Log.Info("Sending event arrowBtn up2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
		}
	
		public void arrowBtn_up2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowBtn up2");
				Pulse.ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
			}
		}
	
		public void arrowBtn_dis()
		{
			Log.Info("Sending event arrowBtn dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
	
		public void arrowBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowBtn dis");
				Pulse.ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
	
		public void arrowBtn_up()
		{
			Log.Info("Sending event arrowBtn up");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
	
		public void arrowBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowBtn up");
				Pulse.ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

	
		/// <summary>
		/// Handler attached to _buyBtn.Clicked; logs, then raises buyBtnClicked if anyone
		/// subscribed. An override that skips the base call stops the event from being raised.
		/// </summary>
		protected virtual void OnbuyBtnClicked()
		{
			Log.Info("buyBtnClicked");
			// The null check covers a click with no subscribers.
			if (buyBtnClicked != null)
			{
				buyBtnClicked();
			}
		}
		
		/// <summary>
		/// Same forwarding from _arrowBtn.Clicked to arrowBtnClicked.
		/// </summary>
		protected virtual void OnarrowBtnClicked()
		{
			Log.Info("arrowBtnClicked");
			if (arrowBtnClicked != null)
			{
				arrowBtnClicked();
			}
		}
	
		/// <summary>
		/// Detaches the click handlers before base disposal so the buttons no longer call back into
		/// this view.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// Null checks cover button fields that were never assigned.
			if (_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;
			if (_arrowBtn != null) _arrowBtn.Clicked -= OnarrowBtnClicked;
			base.Dispose(disposing);
		}
	}
}
