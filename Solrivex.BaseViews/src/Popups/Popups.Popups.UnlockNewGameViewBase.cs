/*
 * Wraps a loaded scene subtree as a popup view. The constructor adopts the given root node as its
 * only added child, copies its bounding rect and looks up each named child node by breadth-first
 * search, failing with ViewVerificationException when one is missing. Clicks on the checkbox and
 * the three buttons are forwarded through overridable handlers to public Action events. Paired
 * methods send named string events into a child node's state machine, either through
 * ContextMarshaller with this.Game or directly, and Dispose detaches the click handlers before
 * base disposal.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Events;
using System.Runtime.CompilerServices;

namespace Solrivex.BaseViews.Popups
{
	/// <summary>
	/// Every lookup field is filled once in InitializeComponent and exposed read-only; subclasses
	/// reach the protected fields directly.
	/// </summary>
	public class PopupsPopupsUnlockNewGameViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// One logger is shared by all instances; its trace and info lines mark lifecycle steps,
		/// sent events and clicks.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsUnlockNewGameViewBase");

#region Accessors

		/// <summary>
		/// The root passed to the constructor; every lookup except _btnName starts from it.
		/// </summary>
		protected Pulse.Scene.Node _root;
		public Pulse.Scene.Node SceneRoot { get { return _root; } }

		protected Pulse.Scene.CheckBoxNode _shareCbx;
		public Pulse.Scene.CheckBoxNode ShareCbx { get { return _shareCbx; } }

		protected Pulse.Scene.ButtonNode _closeBtn;
		public Pulse.Scene.ButtonNode CloseBtn { get { return _closeBtn; } }

		protected Pulse.Scene.ButtonNode _continueBtn;
		public Pulse.Scene.ButtonNode ContinueBtn { get { return _continueBtn; } }

		/// <summary>
		/// Searched inside _continueBtn rather than _root, so the text node has to sit below the
		/// continue button in the scene tree.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _btnName;
		public Pulse.Scene.BitmapTextNode BtnName { get { return _btnName; } }

		protected Pulse.Scene.Node _chain;
		public Pulse.Scene.Node Chain { get { return _chain; } }

		protected Pulse.Scene.Node _featuredicon_holder;
		public Pulse.Scene.Node Featuredicon_holder { get { return _featuredicon_holder; } }

		protected Pulse.Scene.Node _icon_holder;
		public Pulse.Scene.Node Icon_holder { get { return _icon_holder; } }

		protected Pulse.Scene.Node _gameHolder;
		public Pulse.Scene.Node GameHolder { get { return _gameHolder; } }

		protected Pulse.Scene.NinePatchNode _background;
		public Pulse.Scene.NinePatchNode Background { get { return _background; } }

		protected Pulse.Scene.ButtonNode _closeBtn2;
		public Pulse.Scene.ButtonNode CloseBtn2 { get { return _closeBtn2; } }


#endregion
#region Events

		/// <summary>
		/// Each event stays null until something subscribes; the matching On…Clicked handler checks
		/// for that before invoking.
		/// </summary>
		public event Action ShareCbxClicked;

		public event Action CloseBtnClicked;

		public event Action ContinueBtnClicked;

		public event Action CloseBtn2Clicked;

#endregion
#region Constructors

		/// <summary>
		/// The base node takes the root's Game and ContentManager. The order is bounding rect, then
		/// AddChild, then lookups, so if a lookup throws, the exception leaves the constructor
		/// after root has already been attached.
		/// </summary>
		public PopupsPopupsUnlockNewGameViewBase(Pulse.Scene.Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			this.BoundingRect = root.BoundingRect;
			AddChild(root);
			/* Initialize properties */
			InitializeComponent(root);
		}
		/// <summary>
		/// Only traces and defers to the base; subclasses can override to add setup.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Mirrors OnInitialize: trace, then base.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}


		/// <summary>
		/// Each lookup is checked right after it runs. _continueBtn has to be found before the
		/// _btnName search, which runs on it. Click handlers are attached only after every lookup
		/// has succeeded, so a missing node leaves no handlers subscribed.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
            _root = root;
			_shareCbx = _root.BfSearch<Pulse.Scene.CheckBoxNode>("ShareCbx");
			if (_shareCbx == null) throw new ViewVerificationException("Can not find field _shareCbx");
			_closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
			_continueBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("ContinueBtn");
			if (_continueBtn == null) throw new ViewVerificationException("Can not find field _continueBtn");
			_btnName = _continueBtn.BfSearch<Pulse.Scene.BitmapTextNode>("BtnName");
			if (_btnName == null) throw new ViewVerificationException("Can not find field _btnName");
			_chain = _root.BfSearch<Pulse.Scene.Node>("chain");
			if (_chain == null) throw new ViewVerificationException("Can not find field _chain");
			_featuredicon_holder = _root.BfSearch<Pulse.Scene.Node>("featuredicon_holder");
			if (_featuredicon_holder == null) throw new ViewVerificationException("Can not find field _featuredicon_holder");
			_icon_holder = _root.BfSearch<Pulse.Scene.Node>("icon_holder");
			if (_icon_holder == null) throw new ViewVerificationException("Can not find field _icon_holder");
			_gameHolder = _root.BfSearch<Pulse.Scene.Node>("gameHolder");
			if (_gameHolder == null) throw new ViewVerificationException("Can not find field _gameHolder");
			_background = _root.BfSearch<Pulse.Scene.NinePatchNode>("Background");
			if (_background == null) throw new ViewVerificationException("Can not find field _background");
			_closeBtn2 = _root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn2");
			if (_closeBtn2 == null) throw new ViewVerificationException("Can not find field _closeBtn2");
			_shareCbx.Clicked += OnShareCbxClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
			_continueBtn.Clicked += OnContinueBtnClicked;
			_closeBtn2.Clicked += OnCloseBtn2Clicked;
		}

#endregion
#region Methods

        /// <summary>
        /// Logs, then hands a lambda to ContextMarshaller.MarshalAsync; the "up" event is built
        /// inside the lambda when it runs on the game's context.
        /// </summary>
        public void ShareCbx_up()
        {
            Log.Info("Sending event ShareCbx up");
            ContextMarshaller.MarshalAsync(this.Game, () => _shareCbx.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// With marshal true it logs and routes through ContextMarshaller.Marshal; with false it
        /// sends directly on the calling thread and writes no log line.
        /// </summary>
        public void ShareCbx_up_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareCbx up");
                ContextMarshaller.Marshal(this.Game, () => _shareCbx.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _shareCbx.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Same pattern as ShareCbx_up, sending "hide" to the checkbox's state machine.
        /// </summary>
        public void ShareCbx_hide()
        {
            Log.Info("Sending event ShareCbx hide");
            ContextMarshaller.MarshalAsync(this.Game, () => _shareCbx.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void ShareCbx_hide_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareCbx hide");
                ContextMarshaller.Marshal(this.Game, () => _shareCbx.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _shareCbx.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "hide" to the first close button through MarshalAsync; CloseBtn2 has no send
        /// methods here.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Synchronous counterpart of CloseBtn_hide; the direct branch skips logging, as in every
        /// _Sync method.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "up" to the first close button's state machine through MarshalAsync.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sends "click_sound_play" to the close button's state machine; click_sound_default below
        /// sends the paired state name.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Same sound-state events as for CloseBtn, aimed at the continue button's state machine.
        /// </summary>
        public void ContinueBtn_click_sound_play()
        {
            Log.Info("Sending event ContinueBtn click_sound_play");
            ContextMarshaller.MarshalAsync(this.Game, () => _continueBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void ContinueBtn_click_sound_play_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event ContinueBtn click_sound_play");
                ContextMarshaller.Marshal(this.Game, () => _continueBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _continueBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void ContinueBtn_click_sound_default()
        {
            Log.Info("Sending event ContinueBtn click_sound_default");
            ContextMarshaller.MarshalAsync(this.Game, () => _continueBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void ContinueBtn_click_sound_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event ContinueBtn click_sound_default");
                ContextMarshaller.Marshal(this.Game, () => _continueBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _continueBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// The chain node is a plain Node, but its state machine takes "anim", "hide" and "default"
        /// events the same way the buttons do.
        /// </summary>
        public void chain_anim()
        {
            Log.Info("Sending event chain anim");
            ContextMarshaller.MarshalAsync(this.Game, () => _chain.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }

        public void chain_anim_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event chain anim");
                ContextMarshaller.Marshal(this.Game, () => _chain.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else
            {
                _chain.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }

        public void chain_hide()
        {
            Log.Info("Sending event chain hide");
            ContextMarshaller.MarshalAsync(this.Game, () => _chain.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void chain_hide_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event chain hide");
                ContextMarshaller.Marshal(this.Game, () => _chain.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _chain.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "default" to the chain's state machine.
        /// </summary>
        public void chain_default()
        {
            Log.Info("Sending event chain default");
            ContextMarshaller.MarshalAsync(this.Game, () => _chain.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void chain_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event chain default");
                ContextMarshaller.Marshal(this.Game, () => _chain.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _chain.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        

		/// <summary>
		/// Virtual, so a subclass can react to the click first or replace it; the null check skips
		/// invoking when no subscriber is attached.
		/// </summary>
		protected virtual void OnShareCbxClicked()
		{
			Log.Info("ShareCbxClicked");
			if (this.ShareCbxClicked != null)
			{
				this.ShareCbxClicked();
			}
		}

		/// <summary>
		/// Attached to _closeBtn.Clicked in InitializeComponent and removed in Dispose.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			if (this.CloseBtnClicked != null)
			{
				this.CloseBtnClicked();
			}
		}

		protected virtual void OnContinueBtnClicked()
		{
			Log.Info("ContinueBtnClicked");
			if (this.ContinueBtnClicked != null)
			{
				this.ContinueBtnClicked();
			}
		}

		/// <summary>
		/// The second close button gets its own event, separate from CloseBtnClicked, so
		/// subscribers can tell the two apart.
		/// </summary>
		protected virtual void OnCloseBtn2Clicked()
		{
			Log.Info("CloseBtn2Clicked");
			if (this.CloseBtn2Clicked != null)
			{
				this.CloseBtn2Clicked();
			}
		}


#endregion
#region IDisposable

		/// <summary>
		/// The null checks cover fields never assigned; removing a handler that was not attached is
		/// a no-op for C# events, so this runs even if InitializeComponent stopped early. Handlers
		/// are removed before base.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_shareCbx != null) _shareCbx.Clicked -= OnShareCbxClicked;
			if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
			if (_continueBtn != null) _continueBtn.Clicked -= OnContinueBtnClicked;
			if (_closeBtn2 != null) _closeBtn2.Clicked -= OnCloseBtn2Clicked;
			base.Dispose(disposing);
		}

#endregion
	}
}
