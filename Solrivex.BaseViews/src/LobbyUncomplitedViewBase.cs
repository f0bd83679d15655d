/*
 * Wraps a built scene root and binds four named descendants, Label, GameIconHolder, StartBtn and
 * Title, failing construction with ViewVerificationException when any is missing. Each paired
 * method sends one string ParamEvent to a part's state machine: the plain form logs and hands the
 * send to ContextMarshaller.MarshalAsync on the Game, while the _Sync form uses
 * ContextMarshaller.Marshal or, with marshal false, sends directly. Clicks on StartBtn reach the
 * StartBtnClicked event through OnStartBtnClicked, and Dispose detaches that handler.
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
    public class LobbyUncomplitedViewBase : Pulse.Scene.Node
    {
        static private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LobbyUncomplitedViewBase");

        /// <summary>
        /// Raised with no arguments each time StartBtn's Clicked fires, via OnStartBtnClicked.
        /// </summary>
        public event Action StartBtnClicked;


		protected Pulse.Scene.Node _root;
		/// <summary>
		/// These fields are assigned only in InitializeComponent; once the constructor returns, all
		/// of them are non-null.
		/// </summary>
		protected Pulse.Scene.Node _label;
		protected Pulse.Scene.Node _gameIconHolder;
		protected Pulse.Scene.ButtonNode _startBtn;
		protected Pulse.Scene.Node _title;

		public Pulse.Scene.Node SceneRoot
		{ 
			get {return _root; }
		}
		public Pulse.Scene.Node Label
		{ 
			get {return _label; }
		}
		public Pulse.Scene.Node GameIconHolder
		{ 
			get {return _gameIconHolder; }
		}
		public Pulse.Scene.ButtonNode StartBtn
		{ 
			get {return _startBtn; }
		}
		public Pulse.Scene.Node Title
		{ 
			get {return _title; }
		}

		public LobbyUncomplitedViewBase(Pulse.Scene.Node root) 
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			
			
            // root is added as a child before its parts are resolved, so a missing part throws
            // after root is already attached.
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
        /// Sends "bg" to Label's state machine through MarshalAsync; the log entry is written on
        /// the caller's thread before the send is handed off.
        /// </summary>
        public void Label_bg()
		{
			Log.Info("Sending event Label bg");

            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => 
			{
				_label.StateMachine.SendEvent(new ParamEvent<String>("bg"));
			});
		}
		/// <summary>
		/// marshal defaults to true and routes the send through ContextMarshaller.Marshal; passing
		/// false sends on the caller's thread and skips the log entry.
		/// </summary>
		public void Label_bg_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Label bg");
				
				Pulse.ContextMarshaller.Marshal(this.Game,() => 
				{
					_label.StateMachine.SendEvent(new ParamEvent<String>("bg"));
				});
			}
			else
			{
				_label.StateMachine.SendEvent(new ParamEvent<String>("bg"));
			}
		}
		public void Label_fs()
		{
			Log.Info("Sending event Label fs");

            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => 
			{
				_label.StateMachine.SendEvent(new ParamEvent<String>("fs"));
			});
		}
		public void Label_fs_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Label fs");
				
				Pulse.ContextMarshaller.Marshal(this.Game,() => 
				{
					_label.StateMachine.SendEvent(new ParamEvent<String>("fs"));
				});
			}
			else
			{
				_label.StateMachine.SendEvent(new ParamEvent<String>("fs"));
			}
		}
		/// <summary>
		/// Same pattern as the Label methods, targeting StartBtn with upBG here and upFS below.
		/// </summary>
		public void StartBtn_upBG()
		{
			Log.Info("Sending event StartBtn upBG");

            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => 
			{
				_startBtn.StateMachine.SendEvent(new ParamEvent<String>("upBG"));
			});
		}
		public void StartBtn_upBG_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event StartBtn upBG");
				
				Pulse.ContextMarshaller.Marshal(this.Game,() => 
				{
					_startBtn.StateMachine.SendEvent(new ParamEvent<String>("upBG"));
				});
			}
			else
			{
				_startBtn.StateMachine.SendEvent(new ParamEvent<String>("upBG"));
			}
		}
		public void StartBtn_upFS()
		{
			Log.Info("Sending event StartBtn upFS");

            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => 
			{
				_startBtn.StateMachine.SendEvent(new ParamEvent<String>("upFS"));
			});
		}
		public void StartBtn_upFS_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event StartBtn upFS");
				
				Pulse.ContextMarshaller.Marshal(this.Game,() => 
				{
					_startBtn.StateMachine.SendEvent(new ParamEvent<String>("upFS"));
				});
			}
			else
			{
				_startBtn.StateMachine.SendEvent(new ParamEvent<String>("upFS"));
			}
		}
		/// <summary>
		/// Title is sent the same bg and fs event names as Label, but to its own state machine.
		/// </summary>
		public void Title_bg()
		{
			Log.Info("Sending event Title bg");

            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => 
			{
				_title.StateMachine.SendEvent(new ParamEvent<String>("bg"));
			});
		}
		public void Title_bg_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Title bg");
				
				Pulse.ContextMarshaller.Marshal(this.Game,() => 
				{
					_title.StateMachine.SendEvent(new ParamEvent<String>("bg"));
				});
			}
			else
			{
				_title.StateMachine.SendEvent(new ParamEvent<String>("bg"));
			}
		}
		public void Title_fs()
		{
			Log.Info("Sending event Title fs");

            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => 
			{
				_title.StateMachine.SendEvent(new ParamEvent<String>("fs"));
			});
		}
		public void Title_fs_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Title fs");
				
				Pulse.ContextMarshaller.Marshal(this.Game,() => 
				{
					_title.StateMachine.SendEvent(new ParamEvent<String>("fs"));
				});
			}
			else
			{
				_title.StateMachine.SendEvent(new ParamEvent<String>("fs"));
			}
		}

		/// <summary>
		/// Called for every StartBtn click; logs, then raises StartBtnClicked only when it has
		/// subscribers. An override that skips the base call stops the event from being raised.
		/// </summary>
		protected virtual void OnStartBtnClicked()
		{
			Log.Info("StartBtnClicked");

			if(StartBtnClicked != null)
			{
				StartBtnClicked();
			}
			
		}

        /// <summary>
        /// Unsubscribes before base disposal; the null check covers a _startBtn that was never
        /// assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			
			if(_startBtn != null) _startBtn.Clicked -= OnStartBtnClicked;

			base.Dispose(disposing);
		}

		/// <summary>
		/// Parts are resolved by name with BfSearch in this order and the first miss throws,
		/// leaving later fields null; the Clicked subscription is made only once all four are
		/// found.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_label = _root.BfSearch<Pulse.Scene.Node>("Label");
			if(_label == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _label");
			_gameIconHolder = _root.BfSearch<Pulse.Scene.Node>("GameIconHolder");
			if(_gameIconHolder == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _gameIconHolder");
			_startBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("StartBtn");
			if(_startBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _startBtn");
			_title = _root.BfSearch<Pulse.Scene.Node>("Title");
			if(_title == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _title");

			_startBtn.Clicked += OnStartBtnClicked;
		}
    }
}
