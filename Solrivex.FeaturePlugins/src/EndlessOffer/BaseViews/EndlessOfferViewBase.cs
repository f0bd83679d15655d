/*
 * Wraps a scene node tree for the endless offer popup. The constructor copies the root's bounds,
 * adds the root as a child and resolves named nodes, throwing ViewVerificationException if any is
 * missing. Public methods send fixed event strings to the state machines of the Modes, CloseBtn,
 * sectorStates and timerStates nodes. Each event has a form that goes through Game.MarshalAsync
 * and a _Sync form that goes through Game.Marshal or calls the state machine directly. The close
 * button's Clicked is forwarded as CloseBtnClicked and unhooked in Dispose. ViewInfoProvider pairs
 * this and related view types with an archive path and a scene name.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.EndlessOffer.BaseViews
{
	public class EndlessOfferViewBase : Node 
	{
		/// <summary>
		/// Assigned only in InitializeComponent. Once the constructor returns, all of these are
		/// non-null, because any missing node makes it throw.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected ButtonNode _closeBtn;
		protected Node _sectorStates;
		protected Node _sectorHolder_2;
		protected Node _sectorHolder_1;
		protected Node _sectorHolder_0;
		protected Node _timerStates;
		protected BitmapTextNode _timerText;
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("EndlessOfferViewBase");


		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		public ButtonNode CloseBtn { get { return _closeBtn; } }
		public Node SectorStates { get { return _sectorStates; } }
		public Node SectorHolder_2 { get { return _sectorHolder_2; } }
		public Node SectorHolder_1 { get { return _sectorHolder_1; } }
		public Node SectorHolder_0 { get { return _sectorHolder_0; } }
		public Node TimerStates { get { return _timerStates; } }
		public BitmapTextNode TimerText { get { return _timerText; } }

		/// <summary>
		/// BoundingRect is copied before the root is added, so the wrapper spans the same area as
		/// the scene. InitializeComponent runs last, so a missing node makes construction throw
		/// after the root has already been attached.
		/// </summary>
		public EndlessOfferViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);

			InitializeComponent(root);
		}

		#region Initialize and Deinitialize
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
		#endregion

		#region InitializeComponent
		/// <summary>
		/// Each lookup is scoped to the node found just before it. The sector holders are searched
		/// under sectorStates, TimerText under timerStates, and CloseBtn, sectorStates and
		/// timerStates under Modes. A node with the right name outside that parent is therefore not
		/// picked up. The Clicked handler is attached only after every lookup has succeeded.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if(this._modes == null) throw new ViewVerificationException("Can not find field _modes");
			_closeBtn = _modes.BfSearch<ButtonNode>("CloseBtn");
			if(this._closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
			_sectorStates = _modes.BfSearch<Node>("sectorStates");
			if(this._sectorStates == null) throw new ViewVerificationException("Can not find field _sectorStates");
			_sectorHolder_2 = _sectorStates.BfSearch<Node>("sectorHolder_2");
			if(this._sectorHolder_2 == null) throw new ViewVerificationException("Can not find field _sectorHolder_2");
			_sectorHolder_1 = _sectorStates.BfSearch<Node>("sectorHolder_1");
			if(this._sectorHolder_1 == null) throw new ViewVerificationException("Can not find field _sectorHolder_1");
			_sectorHolder_0 = _sectorStates.BfSearch<Node>("sectorHolder_0");
			if(this._sectorHolder_0 == null) throw new ViewVerificationException("Can not find field _sectorHolder_0");
			_timerStates = _modes.BfSearch<Node>("timerStates");
			if(this._timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");
			_timerText = _timerStates.BfSearch<BitmapTextNode>("TimerText");
			if(this._timerText == null) throw new ViewVerificationException("Can not find field _timerText");

			_closeBtn.Clicked += OnCloseBtnClicked;
		}

		#endregion
		#region HandleEvents
		#region Modes
		#region mode_hide
		/// <summary>
		/// Hands the send to Game.MarshalAsync and neither keeps nor waits on what it returns. The
		/// log line is written on the calling thread before the event is delivered.
		/// </summary>
		public void Modes_mode_hide() 
		{
			Log.Info("Sending event Modes mode_hide");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("mode_hide")));
		}

		/// <summary>
		/// With marshal true the send goes through Game.Marshal. With false it is sent on the
		/// calling thread and no log line is written.
		/// </summary>
		public void Modes_mode_hide_Sync(bool marshal = true) 
		{
		    if(marshal) 
		    {
				Log.Info("Sending event Modes mode_hide");
		        Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("mode_hide")));
		    } else {
		        _modes.StateMachine.SendEvent(new ParamEvent<string>("mode_hide"));
		    }
		}
		#endregion
		#region mode_show
		/// <summary>
		/// Same pattern as mode_hide. Only the event string differs, and it must match the name the
		/// Modes state machine expects.
		/// </summary>
		public void Modes_mode_show() 
		{
			Log.Info("Sending event Modes mode_show");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("mode_show")));
		}

		public void Modes_mode_show_Sync(bool marshal = true) 
		{
		    if(marshal) 
		    {
				Log.Info("Sending event Modes mode_show");
		        Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("mode_show")));
		    } else {
		        _modes.StateMachine.SendEvent(new ParamEvent<string>("mode_show"));
		    }
		}
		#endregion
		#endregion
		#region CloseBtn
		#region hover
		/// <summary>
		/// The CloseBtn events go to the button's own state machine, not to Modes. They only send
		/// the event and do not raise CloseBtnClicked.
		/// </summary>
		public void CloseBtn_hover() 
		{
			Log.Info("Sending event CloseBtn hover");
			Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
		}

		public void CloseBtn_hover_Sync(bool marshal = true) 
		{
		    if(marshal) 
		    {
				Log.Info("Sending event CloseBtn hover");
		        Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
		    } else {
		        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"));
		    }
		}
		#endregion
		#region hide
		/// <summary>
		/// Same three paths as the other events: MarshalAsync here, Marshal or direct in the _Sync
		/// form.
		/// </summary>
		public void CloseBtn_hide() 
		{
			Log.Info("Sending event CloseBtn hide");
			Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		public void CloseBtn_hide_Sync(bool marshal = true) 
		{
		    if(marshal) 
		    {
				Log.Info("Sending event CloseBtn hide");
		        Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		    } else {
		        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		    }
		}
		#endregion
		#region up
		/// <summary>
		/// Sends "up" to the button's state machine. Only the event string differs from hover and
		/// hide.
		/// </summary>
		public void CloseBtn_up() 
		{
			Log.Info("Sending event CloseBtn up");
			Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void CloseBtn_up_Sync(bool marshal = true) 
		{
		    if(marshal) 
		    {
				Log.Info("Sending event CloseBtn up");
		        Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		    } else {
		        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
		    }
		}
		#endregion
		#region play
		/// <summary>
		/// Sends "play" to the button's state machine, logging first as the other plain forms do.
		/// </summary>
		public void CloseBtn_play() 
		{
			Log.Info("Sending event CloseBtn play");
			Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play")));
		}

		public void CloseBtn_play_Sync(bool marshal = true) 
		{
		    if(marshal) 
		    {
				Log.Info("Sending event CloseBtn play");
		        Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play")));
		    } else {
		        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play"));
		    }
		}
		#endregion
		#region stop
		/// <summary>
		/// Sends "stop" to the button's state machine. The direct path in the _Sync form skips the
		/// log.
		/// </summary>
		public void CloseBtn_stop() 
		{
			Log.Info("Sending event CloseBtn stop");
			Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop")));
		}

		public void CloseBtn_stop_Sync(bool marshal = true) 
		{
		    if(marshal) 
		    {
				Log.Info("Sending event CloseBtn stop");
		        Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop")));
		    } else {
		        _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop"));
		    }
		}
		#endregion
		#endregion
		#region sectorStates
		#region sectors_static
		/// <summary>
		/// The sectorStates events target the parent of the three sector holders. The holders
		/// themselves receive no events from this class.
		/// </summary>
		public void sectorStates_sectors_static() 
		{
			Log.Info("Sending event sectorStates sectors_static");
			Game.MarshalAsync(() => _sectorStates.StateMachine.SendEvent(new ParamEvent<string>("sectors_static")));
		}

		public void sectorStates_sectors_static_Sync(bool marshal = true) 
		{
		    if(marshal) 
		    {
				Log.Info("Sending event sectorStates sectors_static");
		        Game.Marshal(() => _sectorStates.StateMachine.SendEvent(new ParamEvent<string>("sectors_static")));
		    } else {
		        _sectorStates.StateMachine.SendEvent(new ParamEvent<string>("sectors_static"));
		    }
		}
		#endregion
		#region sectors_showNext
		/// <summary>
		/// Sends "sectors_showNext" to the sectorStates state machine.
		/// </summary>
		public void sectorStates_sectors_showNext() 
		{
			Log.Info("Sending event sectorStates sectors_showNext");
			Game.MarshalAsync(() => _sectorStates.StateMachine.SendEvent(new ParamEvent<string>("sectors_showNext")));
		}

		public void sectorStates_sectors_showNext_Sync(bool marshal = true) 
		{
		    if(marshal) 
		    {
				Log.Info("Sending event sectorStates sectors_showNext");
		        Game.Marshal(() => _sectorStates.StateMachine.SendEvent(new ParamEvent<string>("sectors_showNext")));
		    } else {
		        _sectorStates.StateMachine.SendEvent(new ParamEvent<string>("sectors_showNext"));
		    }
		}
		#endregion
		#region sectors_show
		/// <summary>
		/// Sends "sectors_show" to the sectorStates state machine. Only the string differs from
		/// sectors_static and sectors_showNext.
		/// </summary>
		public void sectorStates_sectors_show() 
		{
			Log.Info("Sending event sectorStates sectors_show");
			Game.MarshalAsync(() => _sectorStates.StateMachine.SendEvent(new ParamEvent<string>("sectors_show")));
		}

		public void sectorStates_sectors_show_Sync(bool marshal = true) 
		{
		    if(marshal) 
		    {
				Log.Info("Sending event sectorStates sectors_show");
		        Game.Marshal(() => _sectorStates.StateMachine.SendEvent(new ParamEvent<string>("sectors_show")));
		    } else {
		        _sectorStates.StateMachine.SendEvent(new ParamEvent<string>("sectors_show"));
		    }
		}
		#endregion
		#endregion
		#region timerStates
		#region timer_off
		/// <summary>
		/// The timerStates events switch the timer's state. TimerText is only exposed, and no
		/// method here writes to it.
		/// </summary>
		public void timerStates_timer_off() 
		{
			Log.Info("Sending event timerStates timer_off");
			Game.MarshalAsync(() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
		}

		public void timerStates_timer_off_Sync(bool marshal = true) 
		{
		    if(marshal) 
		    {
				Log.Info("Sending event timerStates timer_off");
		        Game.Marshal(() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
		    } else {
		        _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
		    }
		}
		#endregion
		#region timer_on
		/// <summary>
		/// Counterpart of timer_off, using the same event-sending paths.
		/// </summary>
		public void timerStates_timer_on() 
		{
			Log.Info("Sending event timerStates timer_on");
			Game.MarshalAsync(() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
		}

		public void timerStates_timer_on_Sync(bool marshal = true) 
		{
		    if(marshal) 
		    {
				Log.Info("Sending event timerStates timer_on");
		        Game.Marshal(() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
		    } else {
		        _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
		    }
		}
		#endregion
		#endregion
		#endregion
		#region HandleButton
		/// <summary>
		/// Raised from OnCloseBtnClicked whenever the close button's Clicked fires. Subscribers
		/// decide what closing means.
		/// </summary>
		public event Action CloseBtnClicked;

		/// <summary>
		/// Virtual so a subclass can extend the click handling. With no subscribers, the click is
		/// only logged.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			CloseBtnClicked?.Invoke();
		}
		#endregion


		/// <summary>
		/// _closeBtn is null if InitializeComponent threw before finding it, hence the check.
		/// Removing a handler that was never attached, as after a later lookup failure, does
		/// nothing in C#.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if(_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
			base.Dispose(disposing);
		}
	}
	/// <summary>
	/// Pairs each view type with an archive path and a scene name string. A fresh list is built on
	/// every call.
	/// </summary>
	public class ViewInfoProvider : IViewInfoProvider
	{
		public IList<Tuple<Type, ViewInfo>> GetViewInfos()
		{
			var result = new List<Tuple<Type, ViewInfo>>();
			// The first four entries use EndlessOffer.zip. The nine item views that follow use
			// EndlessOfferItems.zip.
			result.Add(new Tuple<Type,ViewInfo>(typeof(EndlessOfferViewBase), new ViewInfo("Features/EndlessOffer/EndlessOffer.zip", "scene", AspectType.Undefined)));
			result.Add(new Tuple<Type,ViewInfo>(typeof(EndlessOfferInboxViewBase), new ViewInfo("Features/EndlessOffer/EndlessOffer.zip", "sceneInbox", AspectType.Undefined)));
			result.Add(new Tuple<Type,ViewInfo>(typeof(EndlessOffersectorRegularViewBase), new ViewInfo("Features/EndlessOffer/EndlessOffer.zip", "sectorRegular", AspectType.Undefined)));
			result.Add(new Tuple<Type,ViewInfo>(typeof(EndlessOffersectorRegular_inboxViewBase), new ViewInfo("Features/EndlessOffer/EndlessOffer.zip", "sectorRegular_inbox", AspectType.Undefined)));
			result.Add(new Tuple<Type,ViewInfo>(typeof(EndlessOfferItemschoose_free_spin_endlessOfferViewBase), new ViewInfo("Features/EndlessOffer/EndlessOfferItems.zip", "choose_free_spin_endlessOffer", AspectType.Undefined)));
			result.Add(new Tuple<Type,ViewInfo>(typeof(EndlessOfferItemscoins_endlessOfferViewBase), new ViewInfo("Features/EndlessOffer/EndlessOfferItems.zip", "coins_endlessOffer", AspectType.Undefined)));
			result.Add(new Tuple<Type,ViewInfo>(typeof(EndlessOfferItemscontest_booster_endlessOfferViewBase), new ViewInfo("Features/EndlessOffer/EndlessOfferItems.zip", "contest_booster_endlessOffer", AspectType.Undefined)));
			result.Add(new Tuple<Type,ViewInfo>(typeof(EndlessOfferItemsexperience_booster_endlessOfferViewBase), new ViewInfo("Features/EndlessOffer/EndlessOfferItems.zip", "experience_booster_endlessOffer", AspectType.Undefined)));
			result.Add(new Tuple<Type,ViewInfo>(typeof(EndlessOfferItemsfree_spins_endlessOfferViewBase), new ViewInfo("Features/EndlessOffer/EndlessOfferItems.zip", "free_spins_endlessOffer", AspectType.Undefined)));
			result.Add(new Tuple<Type,ViewInfo>(typeof(EndlessOfferItemsvaldaria_draws_endlessOfferViewBase), new ViewInfo("Features/EndlessOffer/EndlessOfferItems.zip", "valdaria_draws_endlessOffer", AspectType.Undefined)));
			result.Add(new Tuple<Type,ViewInfo>(typeof(EndlessOfferItemsmachine_free_spins_endlessOfferViewBase), new ViewInfo("Features/EndlessOffer/EndlessOfferItems.zip", "machine_free_spins_endlessOffer", AspectType.Undefined)));
			result.Add(new Tuple<Type,ViewInfo>(typeof(EndlessOfferItemsminigame_endlessOfferViewBase), new ViewInfo("Features/EndlessOffer/EndlessOfferItems.zip", "minigame_endlessOffer", AspectType.Undefined)));
			result.Add(new Tuple<Type,ViewInfo>(typeof(EndlessOfferItemsturbo_wins_booster_config_endlessOfferViewBase), new ViewInfo("Features/EndlessOffer/EndlessOfferItems.zip", "turbo_wins_booster_config_endlessOffer", AspectType.Undefined)));
			return result;
		}
	}
}
