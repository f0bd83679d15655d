/*
 * Wraps a loaded scene root as a popup node, finds six named child nodes under it, and fails
 * construction if any of them is missing. Three of those nodes are buttons whose Clicked events
 * are relayed outward through this node's own events, so callers subscribe here rather than to the
 * buttons. Paired methods push fixed string events into each button's state machine, either
 * through ContextMarshaller or, for the _Sync forms called with marshal false, directly on the
 * caller's thread. Dispose detaches the click relays before base disposal.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using MetroLog.Targets;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// Subclasses reach the found nodes through the protected fields and can override the
    /// On...Clicked relays; the public properties give read-only access to the same references.
    /// </summary>
    public class PopupsChooseFSGameChooseFSPopupViewBase : Node
    {
        /// <summary>
        /// Set once by InitializeComponent during construction; the properties below return these
        /// fields, so if a subclass reassigns one, the matching property follows it.
        /// </summary>
        protected Node _root;
        protected Node _pageIndicatorPlace;

        public Node SceneRoot => _root;

        public Node PageIndicatorPlace => _pageIndicatorPlace;

        protected ButtonNode _scrollingRightBtn;

        public ButtonNode ScrollingRightBtn => _scrollingRightBtn;

        protected ButtonNode _scrollingLeftBtn;

        public ButtonNode ScrollingLeftBtn => _scrollingLeftBtn;

        protected MultilineBitmapTextNode _spinsText;

        public MultilineBitmapTextNode SpinsText => _spinsText;

        protected Node _iconsHolder;

        public Node IconsHolder => _iconsHolder;

        protected ButtonNode _closeBtn;

        public ButtonNode CloseBtn => _closeBtn;

        /// <summary>
        /// One logger for the type, shared by every instance; trace lines mark lifecycle steps, and
        /// info lines mark state machine events and relayed clicks.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(PopupsChooseFSGameChooseFSPopupViewBase));

        /// <summary>
        /// Raised with no arguments from the matching On...Clicked method when the button's Clicked
        /// fires; nothing is raised while no handler is attached.
        /// </summary>
        public event Action ScrollingRightBtnClicked;
        public event Action ScrollingLeftBtnClicked;
        public event Action CloseBtnClicked;

        /// <summary>
        /// root must not be null, because its Game and ContentManager are read before the body
        /// runs; the wrapper takes root's BoundingRect so both cover the same area, attaches root
        /// as its child, then verifies and wires the named nodes.
        /// </summary>
        public PopupsChooseFSGameChooseFSPopupViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Throws ViewVerificationException if a named node is missing, so the constructor
            // never completes with an unverified view.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line around the base lifecycle step; node lookup and click wiring
        /// already happened in the constructor, not here.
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
        /// Each lookup searches under root by exact name and type through BfSearch and is checked
        /// at once, so the first missing node ends construction and the fields after it stay null.
        /// Click handlers are attached only after all six nodes are found, which means a failed
        /// check leaves no subscription on any button.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
			
            _pageIndicatorPlace = _root.BfSearch<Node>("PageIndicatorPlace");
			
			
            if (_pageIndicatorPlace == null) 
                throw new ViewVerificationException("Can not find field _pageIndicatorPlace");
			
			
            _scrollingRightBtn = _root.BfSearch<ButtonNode>("ScrollingRightBtn");
			
			
            if (_scrollingRightBtn == null) 
                throw new ViewVerificationException("Can not find field _scrollingRightBtn");
			
			
            _scrollingLeftBtn = _root.BfSearch<ButtonNode>("ScrollingLeftBtn");
			
			
            if (_scrollingLeftBtn == null) 
                throw new ViewVerificationException("Can not find field _scrollingLeftBtn");
			
			
            _spinsText = _root.BfSearch<MultilineBitmapTextNode>("SpinsText");
			
			
            if (_spinsText == null) 
                throw new ViewVerificationException("Can not find field _spinsText");
			
			
            _iconsHolder = _root.BfSearch<Node>("IconsHolder");
			
			
            if (_iconsHolder == null) 
                throw new ViewVerificationException("Can not find field _iconsHolder");
			
			
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			
			
            if (_closeBtn == null) 
                throw new ViewVerificationException("Can not find field _closeBtn");
			
			
            _scrollingRightBtn.Clicked += OnScrollingRightBtnClicked;
			
			_scrollingLeftBtn.Clicked += OnScrollingLeftBtnClicked;
			
			_closeBtn.Clicked += OnCloseBtnClicked;
			
			}
		
		/// <summary>
		/// Logs, then passes ContextMarshaller.MarshalAsync, with this node's Game, a closure that
		/// sends the string event "dis" to the right button's state machine; each method pair below
		/// follows this pattern with its own button and event name.
		/// </summary>
		public void ScrollingRightBtn_dis()
        {
            Log.Info("Sending event ScrollingRightBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// With marshal true, the same closure goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync; with marshal false, the event is sent directly on the calling thread and
        /// nothing is logged.
        /// </summary>
        public void ScrollingRightBtn_dis_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event ScrollingRightBtn dis");
                ContextMarshaller.Marshal(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        public void ScrollingRightBtn_up()
        {
            Log.Info("Sending event ScrollingRightBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void ScrollingRightBtn_up_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// click_sound_play and click_sound_default are sent like any other event; this class does
        /// not play or choose a sound itself.
        /// </summary>
        public void ScrollingRightBtn_click_sound_play()
        {
            Log.Info("Sending event ScrollingRightBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _scrollingRightBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void ScrollingRightBtn_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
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
            if(marshal)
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
				/// Same event set as the right button, sent to _scrollingLeftBtn's state machine
				/// instead.
				/// </summary>
				public void ScrollingLeftBtn_dis()
        {
            Log.Info("Sending event ScrollingLeftBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _scrollingLeftBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void ScrollingLeftBtn_dis_Sync(bool marshal = true)
        {
            if(marshal)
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
            if(marshal)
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
            if(marshal)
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
            if(marshal)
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
				/// The close button takes hide where the scrolling buttons take dis; the other
				/// three event names are shared.
				/// </summary>
				public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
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
            if(marshal)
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
				/// Relays the right button's Clicked to ScrollingRightBtnClicked after logging; an
				/// override that skips the base call stops the public event from firing.
				/// </summary>
				protected virtual void OnScrollingRightBtnClicked()
        {
	        Log.Info("ScrollingRightBtnClicked");
            if (ScrollingRightBtnClicked != null)
            {
                ScrollingRightBtnClicked();
            }
        }

				protected virtual void OnScrollingLeftBtnClicked()
        {
	        Log.Info("ScrollingLeftBtnClicked");
            if (ScrollingLeftBtnClicked != null)
            {
                ScrollingLeftBtnClicked();
            }
        }

				/// <summary>
				/// Like the two relays above, this raises nothing when CloseBtnClicked has no
				/// handlers, and it does not hide or dispose the popup itself.
				/// </summary>
				protected virtual void OnCloseBtnClicked()
        {
	        Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Unsubscribes the three relays before base disposal so the buttons no longer call into
        /// this node; the null checks let Dispose run even when construction stopped before a field
        /// was set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_scrollingRightBtn != null) _scrollingRightBtn.Clicked -= OnScrollingRightBtnClicked;
			
			if (_scrollingLeftBtn != null) _scrollingLeftBtn.Clicked -= OnScrollingLeftBtnClicked;
			
			if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
			
			base.Dispose(disposing);
        }
    }
}
