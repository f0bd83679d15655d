/*
 * Wraps a prebuilt scene subtree for a popup that has a play button, a close button and a blackout
 * sprite, and presents it as a single scene node. The constructor adopts the given root as a child
 * and copies its bounds. It then finds the required child nodes by name and throws if any of them
 * is missing. Button clicks reach the public events through virtual handlers that subclasses can
 * override. Paired methods send named string events into each button's state machine, and Dispose
 * removes the click handlers that construction attached.
 */
using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Popups {
    public class PopupsPopupsBonusRecoveryViewBase : Pulse.Scene.Node {
        /// <summary>
        /// One logger is shared by every instance. Lifecycle steps are logged at Trace level, while
        /// events and clicks are logged at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsBonusRecoveryViewBase");

        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.ButtonNode _playBtn;
        protected Pulse.Scene.BitmapTextNode _btnName;
        protected Pulse.Scene.ButtonNode _closeBtn;
        protected Pulse.Scene.SpriteNode _blackout;

        public Pulse.Scene.Node SceneRoot {
            get { return _root; }
        }
        public Pulse.Scene.ButtonNode PlayBtn {
            get { return _playBtn; }
        }
        public Pulse.Scene.BitmapTextNode BtnName {
            get { return _btnName; }
        }
        public Pulse.Scene.ButtonNode CloseBtn {
            get { return _closeBtn; }
        }
        public Pulse.Scene.SpriteNode Blackout {
            get { return _blackout; }
        }

  		  public event Action PlayBtnClicked;
		  public event Action CloseBtnClicked;

        /// <summary>
        /// The base node takes the root's Game and ContentManager, so this wrapper shares them with
        /// the subtree. The root is attached before the lookups run, so it is already a child if
        /// InitializeComponent throws.
        /// </summary>
        public PopupsPopupsBonusRecoveryViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize() {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        /// <summary>
        /// The fields are filled in order, and the first missing node throws a
        /// ViewVerificationException. Click handlers are attached only after all four lookups
        /// succeed. BtnName is searched only under PlayBtn, so a node with that name elsewhere in
        /// the tree does not count. The sprite is looked up as "blackout", all in lowercase.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root) {
            _root = root;				 
            _playBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("PlayBtn");
            if (_playBtn == null) throw new ViewVerificationException("Can not find field _playBtn");
            _btnName = _playBtn.BfSearch<Pulse.Scene.BitmapTextNode>("BtnName");
            if (_btnName == null) throw new ViewVerificationException("Can not find field _btnName");
            _closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _blackout = _root.BfSearch<Pulse.Scene.SpriteNode>("blackout");
            if (_blackout == null) throw new ViewVerificationException("Can not find field _blackout");

			  _playBtn.Clicked += OnPlayBtnClicked;
			  _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// The event name string is what the play button's state machine receives. The send is
        /// handed to ContextMarshaller.MarshalAsync on Game rather than run here.
        /// </summary>
        public void PlayBtn_click_sound_play() {
            Log.Info("Sending event PlayBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// With marshal true, this logs and runs the send through ContextMarshaller.Marshal. With
        /// marshal false, the send runs directly on the calling thread and nothing is logged.
        /// </summary>
        public void PlayBtn_click_sound_play_Sync(bool marshal=true) {
            if(marshal) {
                Log.Info("Sending event PlayBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void PlayBtn_click_sound_default() {
            Log.Info("Sending event PlayBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void PlayBtn_click_sound_default_Sync(bool marshal=true) {
            if(marshal) {
                Log.Info("Sending event PlayBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// The close button methods follow the same pattern as the play button ones: an async
        /// method, plus a _Sync form whose marshal flag selects between ContextMarshaller.Marshal
        /// and a direct send. Only the event name differs.
        /// </summary>
        public void CloseBtn_hide() {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void CloseBtn_hide_Sync(bool marshal=true) {
            if(marshal) {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void CloseBtn_up() {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal=true) {
            if(marshal) {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void CloseBtn_click_sound_play() {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal=true) {
            if(marshal) {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default() {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal=true) {
            if(marshal) {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

  		  /// <summary>
  		  /// The null check keeps a click from throwing when no one has subscribed. An override
  		  /// that skips the base call stops PlayBtnClicked from being raised.
  		  /// </summary>
  		  protected virtual void OnPlayBtnClicked() {
			  Log.Info("PlayBtnClicked");

			  if (PlayBtnClicked != null) {
				  PlayBtnClicked();
			  }
		  }

		  /// <summary>
		  /// This mirrors OnPlayBtnClicked for the close button. It raises CloseBtnClicked only
		  /// when that event has subscribers.
		  /// </summary>
		  protected virtual void OnCloseBtnClicked() {
			  Log.Info("CloseBtnClicked");

			  if (CloseBtnClicked != null) {
				  CloseBtnClicked();
			  }
		  }

        /// <summary>
        /// The null checks cover fields that were never assigned because a lookup threw first. The
        /// handlers are removed before base.Dispose runs, so the buttons no longer hold references
        /// to this view.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");

				if (_playBtn != null) _playBtn.Clicked -= OnPlayBtnClicked;
				if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;

            base.Dispose(disposing);
        }
    }
}
