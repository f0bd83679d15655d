/*
 * Wraps a scene node as a dialog view with close, OK and info buttons and an "amount" text node,
 * and turns the buttons' Clicked events into its own CloseBtnClicked, OkBtnClicked and
 * InfoBtnClicked events. The constructor attaches the root, looks up all four nodes and subscribes
 * to the three buttons; Dispose removes those subscriptions before disposing the base. Only the
 * close button gets state-machine helpers here, for "hide", "up", "click_sound_play" and
 * "click_sound_default", each with a MarshalAsync form and a _Sync form that uses Marshal or, with
 * marshal false, sends directly.
 */
#pragma warning disable 169
using System;
using Pulse.Scene;
using Solrivex.Common.View;
using Solrivex.Common;
using Autofac;
using Pulse;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{	
    public class RubyRushItemsruby_rush_rubies_autocompensation_inboxViewBase : Node
	{
        //1/ variables
        //node configuration variables
		protected Node _root;
		protected ButtonNode _closeBtn;
		/// <summary>
		/// Found by the lower-case name "amount"; nothing in this class writes to it, and it is
		/// only exposed through Amount.
		/// </summary>
		protected BitmapTextNode _amount;
		protected ButtonNode _okBtn;
		protected ButtonNode _infoBtn;

        //public properties
        public Node SceneRoot
        {
            get { return _root; }
        }
		 public ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }
		 public BitmapTextNode Amount
        {
            get { return _amount; }
        }
		 public ButtonNode OkBtn
        {
            get { return _okBtn; }
        }
		 public ButtonNode InfoBtn
        {
            get { return _infoBtn; }
        }

        //events
        //various events for actions and notifications
		public event Action CloseBtnClicked;
        /// <summary>
        /// Raised from OnOkBtnClicked when the OK button reports a click; with no subscribers the
        /// click is only logged.
        /// </summary>
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;

        //2/ constructor
        public RubyRushItemsruby_rush_rubies_autocompensation_inboxViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace ("Constructor", null);
            // Copies the root's bounds so the view covers the same area as its child.
            this.BoundingRect = root.BoundingRect;
            AddChild(root);
            // Lookups run in the order CloseBtn, amount, OkBtn, InfoBtn, and subscriptions are
            // made only after all four succeed, so a missing node throws ViewVerificationException
            // before any handler is attached.
            InitializeComponent(root);
        }

        //3/ virtuals
        protected override void OnInitialize()
        {
            Log.Trace ("OnInitialize", null);
            base.OnInitialize();
        }

        //possible usage:  set  _someNode.Visibility - to switch visibility, change position, disable node input, reset timeline variables, etc.
        protected override void OnDeinitialize()
        {
            Log.Trace ("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        //4/ initialization
        private void InitializeComponent(Node root)
		{
			_root = root;
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null) throw new ViewVerificationException ("Can not find field _closeBtn");
			_amount = _root.BfSearch<BitmapTextNode>("amount");
			if (_amount == null) throw new ViewVerificationException ("Can not find field _amount");
			_okBtn = _root.BfSearch<ButtonNode>("OkBtn");
			if (_okBtn == null) throw new ViewVerificationException ("Can not find field _okBtn");
			_infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
			if (_infoBtn == null) throw new ViewVerificationException ("Can not find field _infoBtn");
			
			_closeBtn.Clicked += OnCloseBtnClicked;
			_okBtn.Clicked += OnOkBtnClicked;
			_infoBtn.Clicked += OnInfoBtnClicked;
		}
		
        //5/ events and methods
		 public void CloseBtn_hide()
		{
			Log.Info ("Sending event CloseBtn hide", null);
			// The same "hide" event as CloseBtn_hide_Sync, but handed to MarshalAsync instead of
			// Marshal.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
		}        	
		
		 public void CloseBtn_hide_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info ("Sending event CloseBtn hide", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
			}
			else {			
				// With marshal false the event is sent at once on the calling thread and no log
				// entry is written.
				_closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));				
			}
		}      
		
		 public void CloseBtn_up()
		{
			Log.Info ("Sending event CloseBtn up", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
		}        	
		
		 public void CloseBtn_up_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info ("Sending event CloseBtn up", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
			}
			else {			
				_closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));				
			}
		}      
		
		 public void CloseBtn_click_sound_play()
		{
			Log.Info ("Sending event CloseBtn click_sound_play", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
		}        	
		
		 public void CloseBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info ("Sending event CloseBtn click_sound_play", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
			}
			else {			
				_closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));				
			}
		}      
		
		 public void CloseBtn_click_sound_default()
		{
			Log.Info ("Sending event CloseBtn click_sound_default", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
		}        	
		
		 public void CloseBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info ("Sending event CloseBtn click_sound_default", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
			}
			else {			
				_closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));				
			}
		}      

        //action clicks
		protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked", null);
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Virtual so a subclass can replace or extend what a click does; an override that skips
        /// the base call also stops OkBtnClicked from being raised.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked", null);
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked", null);
            if (InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }
        protected override void Dispose(bool disposing)
        {
			Log.Trace ("Dispose", null);
			// The null checks let Dispose run even when a lookup failed before this field was set;
			// removing the handlers stops the buttons from holding this view and calling it after
			// disposal.
			if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
			if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
			if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
            base.Dispose(disposing);
        }

        //6/ logging
        static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RubyRushItemsruby_rush_rubies_autocompensation_inboxViewBase");
    }
}
