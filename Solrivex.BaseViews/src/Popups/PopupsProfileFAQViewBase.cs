/*
 * Wraps a popup's scene subtree and exposes its close button, slider, slider background and items
 * holder as read-only properties. The constructor adds the given root as a child and finds each
 * named node with BfSearch, throwing ViewVerificationException if any is missing. The close
 * button's Clicked event is forwarded to CloseBtnClicked. The remaining methods send named string
 * events ("hover", "hide", "up", "show") to the state machines of the close button or slider
 * background. Dispose unhooks the click handler.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsProfileFAQViewBase : Node
    {
        /// <summary>
        /// One logger shared by every instance; its name labels all of this class's trace and info
        /// messages.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsProfileFAQViewBase");

        protected Node _root;
        protected ButtonNode _closeBtn;
        protected Node _slider;
        protected Node _sliderBg;
        protected Node _fAQItemsHolder;

        public Node SceneRoot
        {
            get { return _root; }
        }

        public ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }

        public Node Slider
        {
            get { return _slider; }
        }

        public Node SliderBg
        {
            get { return _sliderBg; }
        }

        public Node FAQItemsHolder
        {
            get { return _fAQItemsHolder; }
        }

        public event Action CloseBtnClicked;

        /// <summary>
        /// The base node takes the root's Game and ContentManager, so root must not be null. The
        /// bounding rect is copied and root is attached before the lookups run, so a missing node
        /// throws after root is already a child.
        /// </summary>
        public PopupsProfileFAQViewBase(Node root)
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
        /// The lookups run in a fixed order and stop at the first miss, leaving the later fields
        /// null. The click handler is subscribed only after all four nodes are found.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");

            _slider = _root.BfSearch<Node>("Slider");
            if (_slider == null)
                throw new ViewVerificationException("Can not find field _slider");

            _sliderBg = _root.BfSearch<Node>("SliderBg");
            if (_sliderBg == null)
                throw new ViewVerificationException("Can not find field _sliderBg");

            _fAQItemsHolder = _root.BfSearch<Node>("FAQItemsHolder");
            if (_fAQItemsHolder == null)
                throw new ViewVerificationException("Can not find field _fAQItemsHolder");


            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// Each plain variant logs the event, then hands the send to ContextMarshaller.MarshalAsync
        /// with this view's Game.
        /// </summary>
        public void CloseBtn_hover()
        {
            Log.Info("Sending event CloseBtn hover");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }

        /// <summary>
        /// With marshal true, this logs and routes the send through ContextMarshaller.Marshal. With
        /// marshal false, it calls the state machine directly on the calling thread and logs
        /// nothing.
        /// </summary>
        public void CloseBtn_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hover");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }

        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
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
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void SliderBg_show()
        {
            Log.Info("Sending event SliderBg show");
            ContextMarshaller.MarshalAsync(Game, () => _sliderBg.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void SliderBg_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SliderBg show");
                ContextMarshaller.Marshal(Game, () => _sliderBg.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _sliderBg.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        public void SliderBg_hide()
        {
            Log.Info("Sending event SliderBg hide");
            ContextMarshaller.MarshalAsync(Game, () => _sliderBg.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void SliderBg_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SliderBg hide");
                ContextMarshaller.Marshal(Game, () => _sliderBg.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _sliderBg.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// The delegate is copied to a local so that an unsubscribe between the null check and the
        /// call cannot leave it null. With no subscribers, the click is only logged.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			var handler = CloseBtnClicked;
			if (handler != null)
			{
				handler();
			}
		}

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // The null check covers a view whose close button was never assigned. The handler is
            // removed before base disposal runs.
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;

            base.Dispose(disposing);
        }
    }
}
