/*
 * Wraps a built scene root and binds three named descendants, the prizeTxt bitmap text node and
 * the CloseBtn and WatchButton button nodes, throwing ViewVerificationException from construction
 * when one is missing. Each paired method sends one string ParamEvent to a button's state machine,
 * the plain form via ContextMarshaller.MarshalAsync on the Game and the _Sync form via
 * ContextMarshaller.Marshal or, with marshal false, directly. Both buttons' Clicked events are
 * forwarded to CloseBtnClicked and WatchButtonClicked, and Dispose removes those handlers.
 */
using System;
using Pulse;
using Pulse.Json;
using MetroLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.BaseViews
{
    public class LobbyVideoRewardItemViewBase : Pulse.Scene.Node
    {
        static private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LobbyVideoRewardItemViewBase");

        /// <summary>
        /// Both events take no arguments and are raised once per Clicked of the matching button,
        /// through OnCloseBtnClicked and OnWatchButtonClicked.
        /// </summary>
        public event Action CloseBtnClicked;
        public event Action WatchButtonClicked;


		protected Pulse.Scene.Node _root;
		/// <summary>
		/// prizeTxt has no click wiring or event methods here; it is only exposed through PrizeTxt.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _prizeTxt;
		protected Pulse.Scene.ButtonNode _closeBtn;
		protected Pulse.Scene.ButtonNode _watchButton;

		public Pulse.Scene.Node SceneRoot
		{ 
			get {return _root; }
		}
		public Pulse.Scene.BitmapTextNode PrizeTxt
		{ 
			get {return _prizeTxt; }
		}
		public Pulse.Scene.ButtonNode CloseBtn
		{ 
			get {return _closeBtn; }
		}
		public Pulse.Scene.ButtonNode WatchButton
		{ 
			get {return _watchButton; }
		}

		/// <summary>
		/// The base call reads root's Game and ContentManager, so a null root fails before logging;
		/// root is added as a child before its parts are checked.
		/// </summary>
		public LobbyVideoRewardItemViewBase(Pulse.Scene.Node root) 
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
		
		
        /// <summary>
        /// Sends "play" to CloseBtn's state machine via MarshalAsync; CloseBtn has methods for five
        /// event names here: play, stop, hover, hide and up.
        /// </summary>
        public void CloseBtn_play()
		{
			Log.Info("Sending event CloseBtn play");

            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => 
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("play"));
			});
		}
		/// <summary>
		/// With the default marshal true the send runs through ContextMarshaller.Marshal; with
		/// false it runs on the caller's thread and no log entry is written.
		/// </summary>
		public void CloseBtn_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event CloseBtn play");
				
				Pulse.ContextMarshaller.Marshal(this.Game,() => 
				{
					_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("play"));
				});
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("play"));
			}
		}
		public void CloseBtn_stop()
		{
			Log.Info("Sending event CloseBtn stop");

            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => 
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("stop"));
			});
		}
		public void CloseBtn_stop_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event CloseBtn stop");
				
				Pulse.ContextMarshaller.Marshal(this.Game,() => 
				{
					_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("stop"));
				});
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("stop"));
			}
		}
		public void CloseBtn_hover()
		{
			Log.Info("Sending event CloseBtn hover");

            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => 
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hover"));
			});
		}
		public void CloseBtn_hover_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event CloseBtn hover");
				
				Pulse.ContextMarshaller.Marshal(this.Game,() => 
				{
					_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hover"));
				});
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hover"));
			}
		}
		/// <summary>
		/// hide is only sent to CloseBtn's state machine; the node is not removed or detached here.
		/// </summary>
		public void CloseBtn_hide()
		{
			Log.Info("Sending event CloseBtn hide");

            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => 
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hide"));
			});
		}
		public void CloseBtn_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event CloseBtn hide");
				
				Pulse.ContextMarshaller.Marshal(this.Game,() => 
				{
					_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hide"));
				});
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hide"));
			}
		}
		public void CloseBtn_up()
		{
			Log.Info("Sending event CloseBtn up");

            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => 
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
			});
		}
		public void CloseBtn_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event CloseBtn up");
				
				Pulse.ContextMarshaller.Marshal(this.Game,() => 
				{
					_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
				});
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
			}
		}
		/// <summary>
		/// WatchButton gets two event names, click_sound_play and click_sound_default, each with
		/// the same plain and _Sync forms as CloseBtn.
		/// </summary>
		public void WatchButton_click_sound_play()
		{
			Log.Info("Sending event WatchButton click_sound_play");

            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => 
			{
				_watchButton.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
			});
		}
		public void WatchButton_click_sound_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event WatchButton click_sound_play");
				
				Pulse.ContextMarshaller.Marshal(this.Game,() => 
				{
					_watchButton.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
				});
			}
			else
			{
				_watchButton.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
			}
		}
		public void WatchButton_click_sound_default()
		{
			Log.Info("Sending event WatchButton click_sound_default");

            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => 
			{
				_watchButton.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
			});
		}
		public void WatchButton_click_sound_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event WatchButton click_sound_default");
				
				Pulse.ContextMarshaller.Marshal(this.Game,() => 
				{
					_watchButton.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
				});
			}
			else
			{
				_watchButton.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
			}
		}

		/// <summary>
		/// Runs on each CloseBtn click; logs, then invokes CloseBtnClicked only if it has
		/// subscribers. Overrides must call the base to keep the event raised.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");

			if(CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
			
		}

		/// <summary>
		/// Same as OnCloseBtnClicked but for WatchButton; the two handlers are independent, so a
		/// click on one never raises the other's event.
		/// </summary>
		protected virtual void OnWatchButtonClicked()
		{
			Log.Info("WatchButtonClicked");

			if(WatchButtonClicked != null)
			{
				WatchButtonClicked();
			}
			
		}

        /// <summary>
        /// Both handlers are removed before base disposal; each null check covers a button that was
        /// never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			
			if(_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
			if(_watchButton != null) _watchButton.Clicked -= OnWatchButtonClicked;

			base.Dispose(disposing);
		}

		/// <summary>
		/// Lookups run in the order prizeTxt, CloseBtn, WatchButton and the first miss throws,
		/// leaving later fields null; both Clicked handlers are attached only after all three are
		/// found.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_prizeTxt = _root.BfSearch<Pulse.Scene.BitmapTextNode>("prizeTxt");
			if(_prizeTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeTxt");
			_closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
			if(_closeBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
			_watchButton = _root.BfSearch<Pulse.Scene.ButtonNode>("WatchButton");
			if(_watchButton == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _watchButton");

			_closeBtn.Clicked += OnCloseBtnClicked;
			_watchButton.Clicked += OnWatchButtonClicked;
		}
    }
}
