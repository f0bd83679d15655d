/*
 * Wraps a loaded scene subtree as a win popup view with a close button and an OK button, both
 * found under a node named "modes". The constructor adds the root as a child, copies its bounds
 * and resolves the nodes by name, throwing ViewVerificationException at the first one missing.
 * Button clicks go through virtual handlers to the public closeBtnClicked and okBtnClicked events.
 * The Api methods send show and hide to modes and play_sound or stop_sound to each button's state
 * machine, and Dispose detaches the click handlers.
 */
using System;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
	public class FantasticRacePopupsChallengeWinViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRacePopupsChallengeWinViewBase", null);
		
		/// <summary>
		/// Raised after the click has been logged; if nothing has subscribed, the click only
		/// produces the log line.
		/// </summary>
		public event Action	closeBtnClicked;
		public event Action	okBtnClicked;

		
		/// <summary>
		/// _root holds the constructor's node; _modes and the buttons are resolved once from it and
		/// exposed read-only through the properties.
		/// </summary>
		protected Node			_root;
		protected Node			_modes;
		protected ButtonNode	_closeBtn;
		protected ButtonNode	_okBtn;
		
		public Node SceneRoot
		{
			get {
				return _root;
			}
		}

		public Node Modes
		{
			get {
				return _modes;
			}
		}

		public ButtonNode CloseBtn
		{
			get {
				return _closeBtn;
			}
		}

		public ButtonNode OkBtn
		{
			get {
				return _okBtn;
			}
		}

		/// <summary>
		/// The base node takes the root's Game and ContentManager, so a null root fails here before
		/// any lookup runs.
		/// </summary>
		public FantasticRacePopupsChallengeWinViewBase(Node root)
			    : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			this.BoundingRect = root.BoundingRect;
			AddChild(root);
			// Runs after AddChild, so a missing node makes the constructor throw with root already
			// attached as a child.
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
		
		/// <summary>
		/// The buttons are looked up from _modes rather than _root, so they must lie inside the
		/// modes subtree; the first missing name is the one reported.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("modes");
			if (_modes == default(Node)) throw new ViewVerificationException("Can not find field _modes");		
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == default(ButtonNode)) throw new ViewVerificationException("Can not find field _closeBtn");		
			_okBtn = _modes.BfSearch<ButtonNode>("okBtn");
			if (_okBtn == default(ButtonNode)) throw new ViewVerificationException("Can not find field _okBtn");		

			_closeBtn.Clicked += OncloseBtnClicked;
			_okBtn.Clicked += OnokBtnClicked;
		}

		#region Api

		/// <summary>
		/// Hands the send to Game.MarshalAsync instead of sending in place; modes_show_Sync uses
		/// Game.Marshal instead.
		/// </summary>
		public void modes_show()
		{
			Log.Info("Sending event modes show");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));		
		}
		
		/// <summary>
		/// With marshal false the event is sent directly on the calling thread without logging; the
		/// default true routes it through Game.Marshal.
		/// </summary>
		public void modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event modes show");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));				
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		
		public void modes_hide()
		{
			Log.Info("Sending event modes hide");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));		
		}
		
		public void modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event modes hide");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));				
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// Sound methods follow the modes_show pattern but send to the close button's own state
		/// machine.
		/// </summary>
		public void closeBtn_play_sound()
		{
			Log.Info("Sending event closeBtn play_sound");
			Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));		
		}
		
		public void closeBtn_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn play_sound");
				Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));				
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}
		
		public void closeBtn_stop_sound()
		{
			Log.Info("Sending event closeBtn stop_sound");
			Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));		
		}
		
		public void closeBtn_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn stop_sound");
				Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));				
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}
		public void okBtn_play_sound()
		{
			Log.Info("Sending event okBtn play_sound");
			Game.MarshalAsync(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));		
		}
		
		public void okBtn_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event okBtn play_sound");
				Game.Marshal(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));				
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}
		
		public void okBtn_stop_sound()
		{
			Log.Info("Sending event okBtn stop_sound");
			Game.MarshalAsync(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));		
		}
		
		public void okBtn_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event okBtn stop_sound");
				Game.Marshal(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));				
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}

		#endregion

		#region ButtonCallbacks

		/// <summary>
		/// Virtual so a derived view can change what a click does; an override that skips this base
		/// call stops closeBtnClicked from being raised.
		/// </summary>
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			if(closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}
		
		protected virtual void OnokBtnClicked()
		{
			Log.Info("okBtnClicked");
			if(okBtnClicked != null)
			{
				okBtnClicked();
			}
		}

		#endregion
        
		/// <summary>
		/// The default checks let Dispose run even if a field was never assigned; both handlers are
		/// removed before base.Dispose runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if(_closeBtn != default(ButtonNode)) _closeBtn.Clicked -= OncloseBtnClicked;
			if(_okBtn != default(ButtonNode)) _okBtn.Clicked -= OnokBtnClicked;
			base.Dispose(disposing);
		}
	}
}
