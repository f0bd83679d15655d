/*
 * Wraps a loaded scene subtree as a popup view. The constructor adopts the given root node and
 * looks up five named descendants, throwing ViewVerificationException if any is missing. It then
 * hooks the three buttons' Clicked events. Button clicks pass through protected virtual handlers
 * to the public ScrollingRightBtnClicked, ScrollingLeftBtnClicked and CloseBtnClicked events. The
 * remaining public methods push named string events into a button's StateMachine, either handed to
 * ContextMarshaller with Game or sent in place, and Dispose unhooks the Clicked handlers before
 * handing off to the base Node.
 */
using System;
using Pulse;
using Solrivex.Common.View;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// Subclasses reach the found nodes through the protected fields, while outside code uses the
    /// read-only properties, which return the same references.
    /// </summary>
    public class PopupsPersonalOfferCustomPersonalOfferViewBase : Node
    {
        /// <summary>
        /// Holds the node passed to the constructor, which stays a child of this wrapper; every
        /// other field below is found by a name search beneath it.
        /// </summary>
        protected Node _root;
        protected Node _pageIndicatorPlace;
        protected ButtonNode _scrollingRightBtn;
        protected ButtonNode _scrollingLeftBtn;
        protected ButtonNode _closeBtn;
        protected Node _itemContainer;

        /// <summary>
        /// Raised from OnScrollingRightBtnClicked each time the right button reports Clicked;
        /// multicast handlers run in the order they were added.
        /// </summary>
        public event Action ScrollingRightBtnClicked;
        public event Action ScrollingLeftBtnClicked;
        public event Action CloseBtnClicked;

        /// <summary>
        /// Returns the adopted root passed to the constructor, not this wrapper node itself.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }

        public Node PageIndicatorPlace
        {
            get { return _pageIndicatorPlace; }
        }

        public ButtonNode ScrollingRightBtn
        {
            get { return _scrollingRightBtn; }
        }

        public ButtonNode ScrollingLeftBtn
        {
            get { return _scrollingLeftBtn; }
        }

        public ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }

        public Node ItemContainer
        {
            get { return _itemContainer; }
        }

        /// <summary>
        /// The base Node is built from the root's Game and ContentManager, so the wrapper shares
        /// the root's context.
        /// </summary>
        public PopupsPersonalOfferCustomPersonalOfferViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copying BoundingRect makes the wrapper cover the same area as the adopted root.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Lookups run after AddChild, so if one fails the exception leaves the constructor
            // with root already attached as a child.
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
        /// Each lookup is checked at once, so the first missing name stops the search and throws
        /// ViewVerificationException naming that field. Clicked handlers are attached only after
        /// all five lookups succeed, so a failed lookup attaches none.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _pageIndicatorPlace = _root.BfSearch<Node>("PageIndicatorPlace");
            if (_pageIndicatorPlace == null) throw new ViewVerificationException("Can not find field _pageIndicatorPlace");
            _scrollingRightBtn = _root.BfSearch<ButtonNode>("ScrollingRightBtn");
            if (_scrollingRightBtn == null) throw new ViewVerificationException("Can not find field _scrollingRightBtn");
            _scrollingLeftBtn = _root.BfSearch<ButtonNode>("ScrollingLeftBtn");
            if (_scrollingLeftBtn == null) throw new ViewVerificationException("Can not find field _scrollingLeftBtn");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _itemContainer = _root.BfSearch<Node>("ItemContainer");
            if (_itemContainer == null) throw new ViewVerificationException("Can not find field _itemContainer");

            _scrollingRightBtn.Clicked += OnScrollingRightBtnClicked;
            _scrollingLeftBtn.Clicked += OnScrollingLeftBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// Fire-and-forget form: the lambda reads _scrollingRightBtn only when ContextMarshaller
        /// runs it, and the log line is written at call time whenever the event is actually sent.
        /// </summary>
        public void ScrollingRightBtn_dis()
        {
            Log.Info("Sending event ScrollingRightBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        /// <summary>
        /// With marshal true (the default), the send goes through ContextMarshaller.Marshal with
        /// Game. With false, the event is sent straight on the calling thread and nothing is
        /// logged.
        /// </summary>
        public void ScrollingRightBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingRightBtn dis");
                ContextMarshaller.Marshal(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Same async and Sync pair as dis, with the event string up; every sender pair in this
        /// class differs only in target button and event string.
        /// </summary>
        public void ScrollingRightBtn_up()
        {
            Log.Info("Sending event ScrollingRightBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void ScrollingRightBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingRightBtn up");
                ContextMarshaller.Marshal(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sends click_sound_play to the right button's StateMachine; the string must match an
        /// event that state machine handles, since nothing here checks it.
        /// </summary>
        public void ScrollingRightBtn_click_sound_play()
        {
            Log.Info("Sending event ScrollingRightBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        public void ScrollingRightBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingRightBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void ScrollingRightBtn_click_sound_default()
        {
            Log.Info("Sending event ScrollingRightBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        public void ScrollingRightBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingRightBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Left-button twins of the right-button senders: the same four event strings go to the
        /// StateMachine of _scrollingLeftBtn.
        /// </summary>
        public void ScrollingLeftBtn_dis()
        {
            Log.Info("Sending event ScrollingLeftBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public void ScrollingLeftBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingLeftBtn dis");
                ContextMarshaller.Marshal(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        public void ScrollingLeftBtn_up()
        {
            Log.Info("Sending event ScrollingLeftBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void ScrollingLeftBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingLeftBtn up");
                ContextMarshaller.Marshal(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void ScrollingLeftBtn_click_sound_play()
        {
            Log.Info("Sending event ScrollingLeftBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        public void ScrollingLeftBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingLeftBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void ScrollingLeftBtn_click_sound_default()
        {
            Log.Info("Sending event ScrollingLeftBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        public void ScrollingLeftBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingLeftBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// CloseBtn gets only the two click_sound events; this class has no dis or up senders for
        /// it.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Overriding without calling base stops ScrollingRightBtnClicked from being raised; the
        /// null check skips the raise when nobody has subscribed.
        /// </summary>
        protected virtual void OnScrollingRightBtnClicked()
        {
            Log.Info("ScrollingRightBtnClicked");

            if (ScrollingRightBtnClicked != null)
            {
                ScrollingRightBtnClicked.Invoke();
            }
        }
        protected virtual void OnScrollingLeftBtnClicked()
        {
            Log.Info("ScrollingLeftBtnClicked");

            if (ScrollingLeftBtnClicked != null)
            {
                ScrollingLeftBtnClicked.Invoke();
            }
        }
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            if (CloseBtnClicked != null)
            {
                CloseBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// Null checks let Dispose run even if some button fields were never assigned. Handlers are
        /// removed before base.Dispose so the buttons no longer hold delegates pointing back at
        /// this view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_scrollingRightBtn != null) _scrollingRightBtn.Clicked -= OnScrollingRightBtnClicked;
            if (_scrollingLeftBtn != null) _scrollingLeftBtn.Clicked -= OnScrollingLeftBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;

            base.Dispose(disposing);
        }

        /// <summary>
        /// One logger shared by all instances and named after the class; every Trace and Info call
        /// above goes through it.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsPersonalOfferCustomPersonalOfferViewBase");


    }
}
