/*
 * Wraps a loaded popup scene for rating the app and gives typed access to its named parts. The
 * constructor adopts the given root node as a child, then InitializeComponent finds each required
 * descendant with BfSearch and subscribes to the three buttons' Clicked events. A click flows from
 * the button, through the matching virtual On...Clicked method, to the public event of the same
 * name. The button methods send fixed string events into a button's state machine, either through
 * the game's Marshal calls or directly. Dispose detaches the click handlers before the base class
 * disposes.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
        public class PopupsPopupsRateUsViewBase : Node
    {
        /// <summary>
        /// One logger shared by every instance; constructor, lifecycle and dispose steps log at
        /// Trace, while sends and clicks log at Info.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsRateUsViewBase");

        /// <summary>
        /// Holds the root passed to the constructor; InitializeComponent sets it, and every lookup
        /// except BtnName starts from it.
        /// </summary>
        protected Node _root;

        public Node SceneRoot => _root;
        protected  Node _treasureBoxPlacePopups2;

        public  Node TreasureBoxPlacePopups2 => _treasureBoxPlacePopups2;
        protected  ButtonNode _rateLaterBtn;

        public  ButtonNode RateLaterBtn => _rateLaterBtn;
        protected  ButtonNode _rateUsBtn;

        public  ButtonNode RateUsBtn => _rateUsBtn;
        protected  BitmapTextNode _btnName;

        public  BitmapTextNode BtnName => _btnName;
        protected  ButtonNode _closeBtn;

        public  ButtonNode CloseBtn => _closeBtn;

        public event System.Action RateLaterBtnClicked;
        public event System.Action RateUsBtnClicked;
        public event System.Action CloseBtnClicked;


        /// <summary>
        /// The base constructor takes the game and content manager from root, so root must not be
        /// null. Any missing child aborts construction with ViewVerificationException.
        /// </summary>
        public PopupsPopupsRateUsViewBase(Node root) : base(root.Game, root.ContentManager)
        {
                        Log.Trace("Constructor");
            // The wrapper takes the root's bounds, so it measures the same as the scene it wraps.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            
            // Runs after AddChild, so the lookups search a root that already hangs under this
            // node.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line; all child lookup and wiring happens earlier, in the constructor.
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
        /// Checks each lookup right after it runs, so the exception names the first missing field.
        /// Handlers are attached only after all five lookups succeed; a failed lookup leaves no
        /// subscriptions behind. BtnName is searched under the rate-us button, not under the root,
        /// so a node named BtnName elsewhere in the popup is never picked up.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _treasureBoxPlacePopups2 = _root.BfSearch<Node>("TreasureBoxPlacePopups2");
            if (_treasureBoxPlacePopups2 == null)
                throw new ViewVerificationException("Can not find field _treasureBoxPlacePopups2");
            _rateLaterBtn = _root.BfSearch<ButtonNode>("RateLaterBtn");
            if (_rateLaterBtn == null)
                throw new ViewVerificationException("Can not find field _rateLaterBtn");
            _rateUsBtn = _root.BfSearch<ButtonNode>("RateUsBtn");
            if (_rateUsBtn == null)
                throw new ViewVerificationException("Can not find field _rateUsBtn");
            _btnName = _rateUsBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_btnName == null)
                throw new ViewVerificationException("Can not find field _btnName");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");

            _rateLaterBtn.Clicked += OnRateLaterBtnClicked;
            _rateUsBtn.Clicked += OnRateUsBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;

        }
                /// <summary>
                /// Logs, then hands the send to Game.MarshalAsync rather than calling the state
                /// machine on the caller's thread.
                /// </summary>
                public void RateLaterBtn_click_sound_play()
        {
            Log.Info("Sending event RateLaterBtn click_sound_play");
            this.Game.MarshalAsync(() => _rateLaterBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// With marshal true the send goes through Game.Marshal instead of MarshalAsync. With
        /// marshal false the event is sent on the calling thread and nothing is logged.
        /// </summary>
        public void RateLaterBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RateLaterBtn click_sound_play");   
                this.Game.Marshal(() => _rateLaterBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _rateLaterBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Same pattern as above with the "click_sound_default" event; each method builds a new
        /// ParamEvent for each call.
        /// </summary>
        public void RateLaterBtn_click_sound_default()
        {
            Log.Info("Sending event RateLaterBtn click_sound_default");
            this.Game.MarshalAsync(() => _rateLaterBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void RateLaterBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RateLaterBtn click_sound_default");   
                this.Game.Marshal(() => _rateLaterBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _rateLaterBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

                        /// <summary>
                        /// The rate-us button has the same pair of sound events as the rate-later
                        /// button, each with an async and a _Sync form.
                        /// </summary>
                        public void RateUsBtn_click_sound_play()
        {
            Log.Info("Sending event RateUsBtn click_sound_play");
            this.Game.MarshalAsync(() => _rateUsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void RateUsBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RateUsBtn click_sound_play");   
                this.Game.Marshal(() => _rateUsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _rateUsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void RateUsBtn_click_sound_default()
        {
            Log.Info("Sending event RateUsBtn click_sound_default");
            this.Game.MarshalAsync(() => _rateUsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void RateUsBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RateUsBtn click_sound_default");   
                this.Game.Marshal(() => _rateUsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _rateUsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
                /// <summary>
                /// The close button alone takes the "hide" and "up" events as well as the two sound
                /// events.
                /// </summary>
                public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            this.Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");   
                this.Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
                /// <summary>
                /// Sends "up" through MarshalAsync; use CloseBtn_up_Sync with marshal false to send
                /// it on the calling thread.
                /// </summary>
                public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            this.Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");   
                this.Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
                        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            this.Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");   
                this.Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            this.Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");   
                this.Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        

        /// <summary>
        /// Virtual, so a subclass can override it to act on the click. An override that does not
        /// call the base stops the public event from firing. With no subscribers the null check
        /// makes the call a no-op.
        /// </summary>
        protected virtual void OnRateLaterBtnClicked()
        {
            Log.Info("RateLaterBtnClicked");
            if (RateLaterBtnClicked != null)
                RateLaterBtnClicked();
        }
        protected virtual void OnRateUsBtnClicked()
        {
            Log.Info("RateUsBtnClicked");
            if (RateUsBtnClicked != null)
                RateUsBtnClicked();
        }
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
                CloseBtnClicked();
        }
        
        /// <summary>
        /// Unsubscribes before base.Dispose, so a click from a button still referenced elsewhere no
        /// longer reaches this object.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
            
            // The null checks cover buttons whose lookup never ran because construction threw
            // earlier.
            if (_rateLaterBtn != null)
                _rateLaterBtn.Clicked -= OnRateLaterBtnClicked;
            if (_rateUsBtn != null)
                _rateUsBtn.Clicked -= OnRateUsBtnClicked;
            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;

            base.Dispose(disposing);
        }
    }
}
