namespace Solrivex.BaseViews.Popups
{
    using System;
    using Pulse;
    using Pulse.Scene;
    using Solrivex.Common.View;
    using MetroLog;
    using static MetroLog.LogManagerFactory;
    using Pulse.Events;

    /// <summary>
    /// view
    /// </summary>
    public class PopupsBuzzerBoosterPopupsBuzzBoostActive_verticalViewBase: Node
    {
        /// <summary>
        /// Logger named after the class so its trace and info lines can be filtered per view.
        /// </summary>
        private static readonly ILogger Log = DefaultLogManager.GetLogger("PopupsBuzzerBoosterPopupsBuzzBoostActive_verticalViewBase");

        /// <summary>
        /// Fields are filled once in InitializeComponent and stay non-null after a successful
        /// construction, since any missing node throws first.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _startBtn;
        protected BitmapTextNode _timerTxt;
        protected ButtonNode _closeBtn;
	
        public Node SceneRoot => _root;
		public Node Modes => _modes;
		public ButtonNode StartBtn => _startBtn;
		public BitmapTextNode TimerTxt => _timerTxt;
		public ButtonNode CloseBtn => _closeBtn;
		
        /// <summary>
        /// Occurs when StartBtn triggered Clicked event.
        /// </summary>
        public event System.Action startBtnClicked;
        
        /// <summary>
        /// Occurs when CloseBtn triggered Clicked event.
        /// </summary>
        public event System.Action closeBtnClicked;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PopupsBuzzerBoosterPopupsBuzzBoostActive_verticalViewBase"
        /// /> class.
        /// </summary>
        /// <param name="root">Root node for build.</param>
		public PopupsBuzzerBoosterPopupsBuzzBoostActive_verticalViewBase(Pulse.Scene.Node root): 
			base(root.Game, root.ContentManager)
        {
            // The root is adopted as a child and measured before lookup, so this node takes the
            // root's bounds and owns it in the scene tree.
            Log.Trace("Constructor");
		
            // BoundingRect is copied from the root so the wrapper reports the same size as the
            // built scene it wraps.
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

		/// <summary>
		/// Lookups are nested: startBtn is searched under Modes and timerTxt under startBtn, so
		/// moving timerTxt outside the button in the scene fails construction. Each missing node
		/// throws ViewVerificationException before any Clicked handler is attached, so a failed
		/// build leaves no subscriptions.
		/// </summary>
		private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_startBtn = _modes.BfSearch<ButtonNode>("startBtn");
			if (_startBtn == null) throw new ViewVerificationException("Can not find field _startBtn");
			_timerTxt = _startBtn.BfSearch<BitmapTextNode>("timerTxt");
			if (_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
			_startBtn.Clicked += OnstartBtnClicked;
			_closeBtn.Clicked += OncloseBtnClicked;
        }
		
        /// <summary>
        /// send event "show_confirm" to node "Modes"
        /// </summary>
        public void Modes_show_confirm()
        {
			Log.Info("Sending event Modes show_confirm");
			// MarshalAsync queues the send on the game context and returns at once, so the state
			// change may not have happened when this method returns.
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_confirm")));
		}
		
		/// <summary>
        /// send event "show_confirm" to node "Modes"
        /// </summary>
        public void Modes_show_confirm_Sync(bool marshal=true)
        {
			// Pass marshal=false only when already on the game context; the event is then sent
			// directly on the calling thread and is not logged.
			if (marshal)
            {
					Log.Info("Sending event Modes show_confirm");
                    // Marshal, unlike MarshalAsync, is the blocking variant used when the caller
                    // needs the event delivered before continuing.
                    ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_confirm")));
            }
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show_confirm"));
			}
		}
		
        /// <summary>
        /// send event "show" to node "Modes"
        /// </summary>
        public void Modes_show()
        {
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		
		/// <summary>
        /// send event "show" to node "Modes"
        /// </summary>
        public void Modes_show_Sync(bool marshal=true)
        {
			if (marshal)
            {
					Log.Info("Sending event Modes show");
                    ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		
        /// <summary>
        /// send event "default" to node "Modes"
        /// </summary>
        public void Modes_default()
        {
			Log.Info("Sending event Modes default");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		
		/// <summary>
        /// send event "default" to node "Modes"
        /// </summary>
        public void Modes_default_Sync(bool marshal=true)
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
		
        /// <summary>
        /// send event "up2" to node "startBtn"
        /// </summary>
        public void startBtn_up2()
        {
			Log.Info("Sending event startBtn up2");
			ContextMarshaller.MarshalAsync(Game, () => _startBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
		}
		
		/// <summary>
        /// send event "up2" to node "startBtn"
        /// </summary>
        public void startBtn_up2_Sync(bool marshal=true)
        {
			if (marshal)
            {
					Log.Info("Sending event startBtn up2");
                    ContextMarshaller.Marshal(Game, () => _startBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
            }
			else
			{
				_startBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
			}
		}
		
        /// <summary>
        /// send event "up" to node "startBtn"
        /// </summary>
        public void startBtn_up()
        {
			Log.Info("Sending event startBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _startBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		
		/// <summary>
        /// send event "up" to node "startBtn"
        /// </summary>
        public void startBtn_up_Sync(bool marshal=true)
        {
			if (marshal)
            {
					Log.Info("Sending event startBtn up");
                    ContextMarshaller.Marshal(Game, () => _startBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
			else
			{
				_startBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
        /// <summary>
        /// send event "play_sound" to node "startBtn"
        /// </summary>
        public void startBtn_play_sound()
        {
			Log.Info("Sending event startBtn play_sound");
			ContextMarshaller.MarshalAsync(Game, () => _startBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}
		
		/// <summary>
        /// send event "play_sound" to node "startBtn"
        /// </summary>
        public void startBtn_play_sound_Sync(bool marshal=true)
        {
			if (marshal)
            {
					Log.Info("Sending event startBtn play_sound");
                    ContextMarshaller.Marshal(Game, () => _startBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
			else
			{
				_startBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}
		
        /// <summary>
        /// send event "stop_sound" to node "startBtn"
        /// </summary>
        public void startBtn_stop_sound()
        {
			Log.Info("Sending event startBtn stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => _startBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}
		
		/// <summary>
        /// send event "stop_sound" to node "startBtn"
        /// </summary>
        public void startBtn_stop_sound_Sync(bool marshal=true)
        {
			if (marshal)
            {
					Log.Info("Sending event startBtn stop_sound");
                    ContextMarshaller.Marshal(Game, () => _startBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
			else
			{
				_startBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}
		
        /// <summary>
        /// send event "play_sound" to node "closeBtn"
        /// </summary>
        public void closeBtn_play_sound()
        {
			Log.Info("Sending event closeBtn play_sound");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}
		
		/// <summary>
        /// send event "play_sound" to node "closeBtn"
        /// </summary>
        public void closeBtn_play_sound_Sync(bool marshal=true)
        {
			if (marshal)
            {
					Log.Info("Sending event closeBtn play_sound");
                    ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}
		
        /// <summary>
        /// send event "stop_sound" to node "closeBtn"
        /// </summary>
        public void closeBtn_stop_sound()
        {
			Log.Info("Sending event closeBtn stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}
		
		/// <summary>
        /// send event "stop_sound" to node "closeBtn"
        /// </summary>
        public void closeBtn_stop_sound_Sync(bool marshal=true)
        {
			if (marshal)
            {
					Log.Info("Sending event closeBtn stop_sound");
                    ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}
		
        /// <summary>
        /// On StartBtn triggered Clicked event.
        /// </summary>
        protected virtual void OnstartBtnClicked()
        {
            Log.Info("startBtnClicked");
            // The null check skips the call when no subscriber is attached; the click is still
            // logged.
            if (startBtnClicked != null)
            {
                startBtnClicked();
            }
        }
				
        /// <summary>
        /// On CloseBtn triggered Clicked event.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }
				
        /// <summary>
        /// Disposes all event handlers
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Guards cover Dispose running after a constructor that threw partway, when the button
            // fields may still be null. Handlers are removed before base disposal so no click
            // reaches this view once it is torn down.
            if (_startBtn != null) _startBtn.Clicked -= OnstartBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            base.Dispose(disposing);
        }
    }
}
