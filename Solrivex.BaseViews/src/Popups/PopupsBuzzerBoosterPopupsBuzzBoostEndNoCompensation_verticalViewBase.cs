/*
 * Binds a portrait popup scene with one OK button to code. The constructor takes ownership of the
 * root node by adding it as a child, finds Modes and then okBtn inside Modes, and fails with
 * ViewVerificationException if either is absent. Clicks on okBtn are logged and forwarded as
 * okBtnClicked. Callers drive the visuals by sending "show" or "default" to Modes and "play_sound"
 * or "stop_sound" to okBtn. Each method comes in an asynchronous marshalled form and a _Sync form.
 */
using System;

using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;

using MetroLog;

using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsBuzzerBoosterPopupsBuzzBoostEndNoCompensation_verticalViewBase : Pulse.Scene.Node
	{		
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _modes;
		protected Pulse.Scene.ButtonNode _okBtn;
		
		
		#region Public Properties
		
		public Pulse.Scene.Node SceneRoot
		{
			get
			{
				return _root;
			}
		}
		
		public Pulse.Scene.Node Modes
		{
			get
			{
				return _modes;
			}
		}
		
		public Pulse.Scene.ButtonNode OkBtn
		{
			get
			{
				return _okBtn;
			}
		}
		
		#endregion
		
		/// <summary>
		/// Reading root.Game for the base constructor throws NullReferenceException on a null root.
		/// The bounding rect is copied and root attached before any lookup.
		/// </summary>
		public PopupsBuzzerBoosterPopupsBuzzBoostEndNoCompensation_verticalViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			
			this.BoundingRect = root.BoundingRect;
			this.AddChild(root);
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
		/// As a static readonly field, the logger is initialized before any instance, so the
		/// constructor can log through it.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsBuzzerBoosterPopupsBuzzBoostEndNoCompensation_verticalViewBase");		
		
		/// <summary>
		/// The search for okBtn starts at _modes, so okBtn must be a descendant of Modes.
		/// Subscribing happens last, so a missing node leaves no handler attached.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_okBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("okBtn");
			if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
			_okBtn.Clicked += OnokBtnClicked;
		}
		
		/// <summary>
		/// This method does not send directly. It passes the send to ContextMarshaller.MarshalAsync
		/// with Game.
		/// </summary>
		public void Modes_show()
        {
			Log.Info("Sending event Modes show");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
		
		/// <summary>
		/// With marshal false, the event goes straight to the state machine on the current thread
		/// and the Info log is skipped. With true, ContextMarshaller.Marshal is used.
		/// </summary>
		public void Modes_show_Sync(bool marshal=true)
        {
			if(marshal)
			{
				Log.Info("Sending event Modes show");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
        }
		
		public void Modes_default()
        {
			Log.Info("Sending event Modes default");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
		
		public void Modes_default_Sync(bool marshal=true)
        {
			if(marshal)
			{
				Log.Info("Sending event Modes default");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
        }
		
		/// <summary>
		/// These methods address the okBtn state machine with fixed strings passed in
		/// ParamEvent&lt;string&gt;.
		/// </summary>
		public void okBtn_play_sound()
        {
			Log.Info("Sending event okBtn play_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }
		
		public void okBtn_play_sound_Sync(bool marshal=true)
        {
			if(marshal)
			{
				Log.Info("Sending event okBtn play_sound");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
        }
		
		public void okBtn_stop_sound()
        {
			Log.Info("Sending event okBtn stop_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }
		
		public void okBtn_stop_sound_Sync(bool marshal=true)
        {
			if(marshal)
			{
				Log.Info("Sending event okBtn stop_sound");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
        }
		
		/// <summary>
		/// The event is raised from OnokBtnClicked after logging. Nothing beyond the log happens
		/// when there are no subscribers.
		/// </summary>
		public event Action okBtnClicked;
		protected virtual void OnokBtnClicked()
		{
			Log.Info("okBtnClicked");
			if(okBtnClicked != null)
			{
				okBtnClicked();
			}
		}
		
		/// <summary>
		/// The handler is removed only when _okBtn was assigned, and base.Dispose runs after that.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if(_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
			
			base.Dispose(disposing);
		}
	}
}
