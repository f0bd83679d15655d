/*
 * Wraps a prebuilt scene node tree as a popup view. The constructor adopts the given root as a
 * child, copies its bounding rectangle, then finds one text node, one sprite node and three
 * buttons inside it, and throws ViewVerificationException if any is missing. Clicks on the three
 * buttons pass through protected virtual handlers, which log and raise public events for outside
 * listeners. Public trigger methods send fixed string events to each button's StateMachine, either
 * through ContextMarshaller with the Game or, in the Sync forms with marshal set to false,
 * directly on the calling thread. Dispose removes the click subscriptions made during construction
 * before base disposal.
 */
using System;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Text;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// PopupsPopupschooseFSPopupView
    /// Context: Popups
    /// </summary>
    public class PopupsPopupschooseFSPopupViewBase : Node
    {
        #region Logger

        /// <summary>
        /// Static, so one logger is shared by every instance; its name string is the class name,
        /// which groups all trace and info lines from these popups under one source.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupschooseFSPopupViewBase");

        #endregion

        #region Fields
        /// <summary>
        /// Set once in InitializeComponent to the node passed to the constructor; every BfSearch
        /// lookup below searches under it. The fields are protected, so subclasses can read or
        /// replace them, while the properties below only expose them for reading.
        /// </summary>
        protected Node _root;
        protected MultilineBitmapTextNode _spinsText;
        protected SpriteNode _iconsHolder;
        protected ButtonNode _scrollingRightBtn;
        protected ButtonNode _scrollingLeftBtn;
        protected ButtonNode _closeBtn;
        #endregion

        #region Properties
        public Node SceneRoot { get { return _root; } }
        public MultilineBitmapTextNode SpinsText { get { return _spinsText; } }
        public SpriteNode IconsHolder { get { return _iconsHolder; } }
        public ButtonNode ScrollingRightBtn { get { return _scrollingRightBtn; } }
        public ButtonNode ScrollingLeftBtn { get { return _scrollingLeftBtn; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        #endregion

        #region Events

        /// <summary>
        /// Raised only from the matching OnXClicked handlers, after a button's Clicked fires.
        /// Having no subscribers is fine because each handler checks for null before invoking.
        /// </summary>
        public event Action ScrollingRightBtnClicked;
        public event Action ScrollingLeftBtnClicked;
        public event Action CloseBtnClicked;

        #endregion

        /// <summary>
        /// The base constructor reads root.Game and root.ContentManager, so a null root fails with
        /// NullReferenceException before any other step runs. BoundingRect is copied before
        /// AddChild so the wrapper takes the root's size. A ViewVerificationException from
        /// InitializeComponent propagates out of the constructor, after the root has already been
        /// added as a child.
        /// </summary>
        public PopupsPopupschooseFSPopupViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);            
        }

        /// <summary>
        /// Only adds trace logging around the base behaviour; subclasses overriding this should
        /// still call base so Node initialization happens.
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
        /// Each lookup is checked right after it runs, so the first missing node stops the method.
        /// For example, if "IconsHolder" is absent, _spinsText is already set, the exception names
        /// _iconsHolder, and no button is resolved. The three Clicked subscriptions come only after
        /// all five lookups succeed, so a failed lookup leaves no handlers attached to any button.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._spinsText = _root.BfSearch<MultilineBitmapTextNode>("SpinsText");
            if (this._spinsText == null) throw new ViewVerificationException("Can not find field _spinsText");
            this._iconsHolder = _root.BfSearch<SpriteNode>("IconsHolder");
            if (this._iconsHolder == null) throw new ViewVerificationException("Can not find field _iconsHolder");
            this._scrollingRightBtn = _root.BfSearch<ButtonNode>("ScrollingRightBtn");
            if (this._scrollingRightBtn == null) throw new ViewVerificationException("Can not find field _scrollingRightBtn");
            this._scrollingLeftBtn = _root.BfSearch<ButtonNode>("ScrollingLeftBtn");
            if (this._scrollingLeftBtn == null) throw new ViewVerificationException("Can not find field _scrollingLeftBtn");
            this._closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (this._closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _scrollingRightBtn.Clicked += OnScrollingRightBtnClicked;
            _scrollingLeftBtn.Clicked += OnScrollingLeftBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;

        }

        #region StateMachine triggers
        /// <summary>
        /// This is the fire-and-forget form used by every non-Sync trigger: it logs at Info, then
        /// hands ContextMarshaller.MarshalAsync a lambda tied to this.Game. The lambda reads the
        /// _scrollingRightBtn field when it runs, not when it is queued, so a subclass reassigning
        /// the field in between changes which button receives "dis".
        /// </summary>
        public void ScrollingRightBtn_dis()
        {
            Log.Info("Sending event ScrollingRightBtn dis");
            ContextMarshaller.MarshalAsync(this.Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /**
         * Send 'dis' to ScrollingRightBtn StateMachine
         */
        public void ScrollingRightBtn_dis_Sync(bool marshal = true)
        {
            // With marshal true, the event is logged and routed through ContextMarshaller.Marshal
            // rather than MarshalAsync. With marshal false, SendEvent is called directly on the
            // current thread and nothing is logged. Callers that pass false take on the job of
            // being in the right context themselves.
            if (marshal)
            {
                Log.Info("Sending event ScrollingRightBtn dis");
                ContextMarshaller.Marshal(this.Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Same pattern as the "dis" trigger above, sending "up" to the right button's
        /// StateMachine. Each call builds a new ParamEvent instance.
        /// </summary>
        public void ScrollingRightBtn_up()
        {
            Log.Info("Sending event ScrollingRightBtn up");
            ContextMarshaller.MarshalAsync(this.Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /**
         * Send 'up' to ScrollingRightBtn StateMachine
         */
        public void ScrollingRightBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingRightBtn up");
                ContextMarshaller.Marshal(this.Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// The event string must match a name the button's StateMachine knows; these literals are
        /// the only link between this class and those states.
        /// </summary>
        public void ScrollingRightBtn_click_sound_play()
        {
            Log.Info("Sending event ScrollingRightBtn click_sound_play");
            ContextMarshaller.MarshalAsync(this.Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /**
         * Send 'click_sound_play' to ScrollingRightBtn StateMachine
         */
        public void ScrollingRightBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingRightBtn click_sound_play");
                ContextMarshaller.Marshal(this.Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// The last of the four right-button triggers; the left button below repeats the same four
        /// event strings.
        /// </summary>
        public void ScrollingRightBtn_click_sound_default()
        {
            Log.Info("Sending event ScrollingRightBtn click_sound_default");
            ContextMarshaller.MarshalAsync(this.Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /**
         * Send 'click_sound_default' to ScrollingRightBtn StateMachine
         */
        public void ScrollingRightBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingRightBtn click_sound_default");
                ContextMarshaller.Marshal(this.Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }


        /// <summary>
        /// Mirrors the right-button triggers one for one, but targets _scrollingLeftBtn, so both
        /// scroll buttons can be driven into the same states independently.
        /// </summary>
        public void ScrollingLeftBtn_dis()
        {
            Log.Info("Sending event ScrollingLeftBtn dis");
            ContextMarshaller.MarshalAsync(this.Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /**
         * Send 'dis' to ScrollingLeftBtn StateMachine
         */
        public void ScrollingLeftBtn_dis_Sync(bool marshal = true)
        {
            // Same marshal switch as the right-button Sync methods: the logged, marshalled call
            // when true, or a silent direct call when false.
            if (marshal)
            {
                Log.Info("Sending event ScrollingLeftBtn dis");
                ContextMarshaller.Marshal(this.Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        public void ScrollingLeftBtn_up()
        {
            Log.Info("Sending event ScrollingLeftBtn up");
            ContextMarshaller.MarshalAsync(this.Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /**
         * Send 'up' to ScrollingLeftBtn StateMachine
         */
        public void ScrollingLeftBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingLeftBtn up");
                ContextMarshaller.Marshal(this.Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void ScrollingLeftBtn_click_sound_play()
        {
            Log.Info("Sending event ScrollingLeftBtn click_sound_play");
            ContextMarshaller.MarshalAsync(this.Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /**
         * Send 'click_sound_play' to ScrollingLeftBtn StateMachine
         */
        public void ScrollingLeftBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingLeftBtn click_sound_play");
                ContextMarshaller.Marshal(this.Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void ScrollingLeftBtn_click_sound_default()
        {
            Log.Info("Sending event ScrollingLeftBtn click_sound_default");
            ContextMarshaller.MarshalAsync(this.Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /**
         * Send 'click_sound_default' to ScrollingLeftBtn StateMachine
         */
        public void ScrollingLeftBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingLeftBtn click_sound_default");
                ContextMarshaller.Marshal(this.Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }


        /// <summary>
        /// The close button's set differs from the scroll buttons: it takes "hide" where they take
        /// "dis", plus the same "up" and click sound events.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /**
         * Send 'hide' to CloseBtn StateMachine
         */
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            // Marshal flag works as in the other Sync methods; false skips both the log line and
            // ContextMarshaller.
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

        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /**
         * Send 'up' to CloseBtn StateMachine
         */
        public void CloseBtn_up_Sync(bool marshal = true)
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
        /// Sends "click_sound_play" through MarshalAsync with the same Game context as the other
        /// close-button triggers.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /**
         * Send 'click_sound_play' to CloseBtn StateMachine
         */
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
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

        /// <summary>
        /// The final close-button trigger; it and its Sync form below complete the twelve
        /// event-and-button pairs this class exposes.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /**
         * Send 'click_sound_default' to CloseBtn StateMachine
         */
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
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

        #endregion

        #region Default button handlers

        /// <summary>
        /// Attached to the button's Clicked in InitializeComponent. A subclass override that does
        /// not call base stops ScrollingRightBtnClicked from being raised, though the button
        /// subscription stays in place.
        /// </summary>
        protected virtual void OnScrollingRightBtnClicked()
        {
            Log.Info("ScrollingRightBtnClicked");
            // The null check avoids a NullReferenceException when no one has subscribed; the click
            // is still logged either way.
            if (ScrollingRightBtnClicked != null)
            {
            ScrollingRightBtnClicked();
            }
        }

        /// <summary>
        /// Same pattern for the left scroll button: it logs, then raises ScrollingLeftBtnClicked
        /// only if it has subscribers.
        /// </summary>
        protected virtual void OnScrollingLeftBtnClicked()
        {
            Log.Info("ScrollingLeftBtnClicked");
            if (ScrollingLeftBtnClicked != null)
            {
            ScrollingLeftBtnClicked();
            }
        }

        /// <summary>
        /// Same pattern for the close button; outside listeners react to CloseBtnClicked, since
        /// this class itself takes no action on close.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
            CloseBtnClicked();
            }
        }


        #endregion

        /// <summary>
        /// The null checks let Dispose run even when a button field was never set or was cleared by
        /// a subclass. Unsubscribing happens before base.Dispose, so the buttons stop calling back
        /// into this view before the base class tears down the node tree.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if(_scrollingRightBtn != null) _scrollingRightBtn.Clicked -= OnScrollingRightBtnClicked;
            if(_scrollingLeftBtn != null) _scrollingLeftBtn.Clicked -= OnScrollingLeftBtnClicked;
            if(_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            base.Dispose(disposing);
        }
    }
}
