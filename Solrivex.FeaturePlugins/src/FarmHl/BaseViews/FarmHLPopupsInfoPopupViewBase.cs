/*
 * Wraps an already loaded popup scene subtree in a new node, finds its "Modes", "page", "back",
 * "next" and "closeBtn" nodes by name, and lets code elsewhere drive them. The constructor adopts
 * the subtree as a child and resolves every node once, throwing if any is absent. It then forwards
 * the three buttons' Clicked events to this class's own events. Most of the class is paired
 * methods that each send one fixed string event to one node's state machine, either through the
 * game's marshalling calls or directly. Dispose detaches the click handlers that the constructor
 * attached.
 */
using Solrivex.Common.View;
using Solrivex.Machines.Common;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using System;
using System.Diagnostics;
using MetroLog;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
    /// <summary>
    /// Base view for the info popup.
    /// </summary>
    public class FarmHLPopupsInfoPopupViewBase : Node
    {
        /// <summary>
        /// One static logger is shared by every instance, so trace and info lines from all popups
        /// of this type go to the same log.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FarmHLPopupsInfoPopupViewBase>();
    
        /// <summary>
        /// Holds the subtree passed to the constructor, which after construction is also this
        /// node's child; SceneRoot returns it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// All five node fields are assigned only inside InitializeComponent, and each is non-null
        /// once the constructor returns, because a missing node throws first.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Found under _modes, not under _root, so a "page" node outside "Modes" is never picked
        /// up.
        /// </summary>
        protected Node _page;
        /// <summary>
        /// The three button fields are also searched under _modes; their Clicked events are the
        /// only input this class listens to.
        /// </summary>
        protected ButtonNode _back;
        protected ButtonNode _next;
        protected ButtonNode _closeBtn;
    
        

        /// <summary>
        /// Node with all views as children
        /// </summary>
        public Node SceneRoot
        {
            // Returns the subtree as passed in, not this wrapper node.
            get { return _root; }
        }

    
        /// <summary>
        /// Node "Modes" in view "game.wm.R1.Popups"
        /// </summary>
        public Node Modes
        {
            get { return _modes; }
        }
        /// <summary>
        /// Node "page" in view "game.wm.R1.Popups"
        /// </summary>
        public Node Page
        {
            get { return _page; }
        }
        /// <summary>
        /// Node "back" in view "game.wm.R1.Popups"
        /// </summary>
        public ButtonNode Back
        {
            get { return _back; }
        }
        /// <summary>
        /// Node "next" in view "game.wm.R1.Popups"
        /// </summary>
        public ButtonNode Next
        {
            get { return _next; }
        }
        /// <summary>
        /// Node "closeBtn" in view "game.wm.R1.Popups"
        /// </summary>
        public ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }

    
        /// <summary>
        /// Raised from OnbackClicked, OnnextClicked and OncloseBtnClicked; a button click with no
        /// subscriber is logged and otherwise ignored.
        /// </summary>
        public event Action backClicked = null;
        public event Action nextClicked = null;
        public event Action closeBtnClicked = null;

        /// <summary>
        /// Borrows the subtree's Game and ContentManager for the base node, so both must already be
        /// set on root; a null root fails here before any other step.
        /// </summary>
        public FarmHLPopupsInfoPopupViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);

            // Copies the subtree's bounds so the wrapper reports the same area as the content it
            // holds.
            BoundingRect = root.BoundingRect;

            // The subtree is attached before the name lookups, so if a lookup throws, the root has
            // already been reparented under a wrapper the caller never receives.
            AddChild(root);
            
            // Must run last: the event methods below dereference the fields it fills, and calling
            // any of them on a half-built view would hit a null.
            InitializeComponent(root);
        }
        
        /// <summary>
        /// Only adds a trace line; the real work is in the base class.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);
            
            base.OnInitialize();
        }
    
        /// <summary>
        /// Only adds a trace line before base teardown; click handlers are removed in Dispose, not
        /// here.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
                        
            base.OnDeinitialize();
        }

        /// <summary>
        /// Looks nodes up in a fixed order: Modes under the root, then page, back, next and
        /// closeBtn under Modes. The first name not found throws ViewVerificationException naming
        /// that field, so later fields stay unassigned and no click handler is attached. Handlers
        /// are wired only after all five lookups succeed. For example, a scene whose "next" node
        /// sits beside "Modes" rather than inside it fails at the next lookup, and _closeBtn is
        /// never searched.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;
			_modes = _root.BfSearch<Node>("Modes");
			
			if (_modes == null)
				throw new ViewVerificationException("Can not find field _modes");
			_page = _modes.BfSearch<Node>("page");
			
			if (_page == null)
				throw new ViewVerificationException("Can not find field _page");
			_back = _modes.BfSearch<ButtonNode>("back");
			
			if (_back == null)
				throw new ViewVerificationException("Can not find field _back");
			_next = _modes.BfSearch<ButtonNode>("next");
			
			if (_next == null)
				throw new ViewVerificationException("Can not find field _next");
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			
			if (_closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");
			_back.Clicked += OnbackClicked;
			_next.Clicked += OnnextClicked;
			_closeBtn.Clicked += OncloseBtnClicked;
		}

        #region Event[Sync]

        /// <summary>
        /// Queues the "show" event for Modes through Game.MarshalAsync; the info line is written at
        /// call time, before the event itself is sent.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            
            // The lambda reads _modes when it runs, not when it is queued.
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// With marshal true the event goes through Game.Marshal. With marshal false it is sent at
        /// once in the caller's context and, unlike the marshalled path, nothing is logged.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
            
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Same pattern as Modes_show, with the event string "default" sent to the same Modes state
        /// machine.
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
            
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Each page method sends the part of its own name after the first "page_" as the event;
        /// page_page_0_1 sends "page_0_1" to the page node's state machine. What a name means is
        /// defined by that state machine, not here.
        /// </summary>
        public void page_page_0_1()
        {
            Log.Info("Sending event page page_0_1");
            
            Game.MarshalAsync(() => _page.StateMachine.SendEvent(new ParamEvent<string>("page_0_1")));
        }

        /// <summary>
        /// Every _Sync page method follows the rule in Modes_show_Sync: log and marshal when
        /// marshal is true, otherwise send directly without logging.
        /// </summary>
        public void page_page_0_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event page page_0_1");
            
                Game.Marshal(() => _page.StateMachine.SendEvent(new ParamEvent<string>("page_0_1")));
            }
            else
            {
                _page.StateMachine.SendEvent(new ParamEvent<string>("page_0_1"));
            }
        }

        /// <summary>
        /// The page events in this file are page_0_1, page_1_0, page_1_2, page_2_1, page_2_3,
        /// page_3_2, page_3_4, page_4_3 and page_0; callers pick whichever one matches the
        /// transition wanted.
        /// </summary>
        public void page_page_1_0()
        {
            Log.Info("Sending event page page_1_0");
            
            Game.MarshalAsync(() => _page.StateMachine.SendEvent(new ParamEvent<string>("page_1_0")));
        }

        public void page_page_1_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event page page_1_0");
            
                Game.Marshal(() => _page.StateMachine.SendEvent(new ParamEvent<string>("page_1_0")));
            }
            else
            {
                _page.StateMachine.SendEvent(new ParamEvent<string>("page_1_0"));
            }
        }

        public void page_page_1_2()
        {
            Log.Info("Sending event page page_1_2");
            
            Game.MarshalAsync(() => _page.StateMachine.SendEvent(new ParamEvent<string>("page_1_2")));
        }

        public void page_page_1_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event page page_1_2");
            
                Game.Marshal(() => _page.StateMachine.SendEvent(new ParamEvent<string>("page_1_2")));
            }
            else
            {
                _page.StateMachine.SendEvent(new ParamEvent<string>("page_1_2"));
            }
        }

        public void page_page_2_1()
        {
            Log.Info("Sending event page page_2_1");
            
            Game.MarshalAsync(() => _page.StateMachine.SendEvent(new ParamEvent<string>("page_2_1")));
        }

        public void page_page_2_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event page page_2_1");
            
                Game.Marshal(() => _page.StateMachine.SendEvent(new ParamEvent<string>("page_2_1")));
            }
            else
            {
                _page.StateMachine.SendEvent(new ParamEvent<string>("page_2_1"));
            }
        }

        public void page_page_2_3()
        {
            Log.Info("Sending event page page_2_3");
            
            Game.MarshalAsync(() => _page.StateMachine.SendEvent(new ParamEvent<string>("page_2_3")));
        }

        public void page_page_2_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event page page_2_3");
            
                Game.Marshal(() => _page.StateMachine.SendEvent(new ParamEvent<string>("page_2_3")));
            }
            else
            {
                _page.StateMachine.SendEvent(new ParamEvent<string>("page_2_3"));
            }
        }

        public void page_page_3_2()
        {
            Log.Info("Sending event page page_3_2");
            
            Game.MarshalAsync(() => _page.StateMachine.SendEvent(new ParamEvent<string>("page_3_2")));
        }

        public void page_page_3_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event page page_3_2");
            
                Game.Marshal(() => _page.StateMachine.SendEvent(new ParamEvent<string>("page_3_2")));
            }
            else
            {
                _page.StateMachine.SendEvent(new ParamEvent<string>("page_3_2"));
            }
        }

        public void page_page_3_4()
        {
            Log.Info("Sending event page page_3_4");
            
            Game.MarshalAsync(() => _page.StateMachine.SendEvent(new ParamEvent<string>("page_3_4")));
        }

        public void page_page_3_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event page page_3_4");
            
                Game.Marshal(() => _page.StateMachine.SendEvent(new ParamEvent<string>("page_3_4")));
            }
            else
            {
                _page.StateMachine.SendEvent(new ParamEvent<string>("page_3_4"));
            }
        }

        public void page_page_4_3()
        {
            Log.Info("Sending event page page_4_3");
            
            Game.MarshalAsync(() => _page.StateMachine.SendEvent(new ParamEvent<string>("page_4_3")));
        }

        public void page_page_4_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event page page_4_3");
            
                Game.Marshal(() => _page.StateMachine.SendEvent(new ParamEvent<string>("page_4_3")));
            }
            else
            {
                _page.StateMachine.SendEvent(new ParamEvent<string>("page_4_3"));
            }
        }

        /// <summary>
        /// Unlike the paired names above, this sends the single-index event "page_0".
        /// </summary>
        public void page_page_0()
        {
            Log.Info("Sending event page page_0");
            
            Game.MarshalAsync(() => _page.StateMachine.SendEvent(new ParamEvent<string>("page_0")));
        }

        public void page_page_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event page page_0");
            
                Game.Marshal(() => _page.StateMachine.SendEvent(new ParamEvent<string>("page_0")));
            }
            else
            {
                _page.StateMachine.SendEvent(new ParamEvent<string>("page_0"));
            }
        }

        /// <summary>
        /// Button events go to the button's own state machine, not to Modes; this one sends "dis"
        /// to the back button.
        /// </summary>
        public void back_dis()
        {
            Log.Info("Sending event back dis");
            
            Game.MarshalAsync(() => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void back_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back dis");
            
                Game.Marshal(() => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends "up" to the back button's state machine; only the button's scene states decide
        /// what that looks like.
        /// </summary>
        public void back_up()
        {
            Log.Info("Sending event back up");
            
            Game.MarshalAsync(() => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void back_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back up");
            
                Game.Marshal(() => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// The sound events, "play_sound" and "stop_sound", are sent as plain state machine events
        /// like all the others; no audio is handled in this class.
        /// </summary>
        public void back_play_sound()
        {
            Log.Info("Sending event back play_sound");
            
            Game.MarshalAsync(() => _back.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        public void back_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back play_sound");
            
                Game.Marshal(() => _back.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void back_stop_sound()
        {
            Log.Info("Sending event back stop_sound");
            
            Game.MarshalAsync(() => _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        public void back_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back stop_sound");
            
                Game.Marshal(() => _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// The next button accepts the same four events as back: "dis", "up", "play_sound" and
        /// "stop_sound".
        /// </summary>
        public void next_dis()
        {
            Log.Info("Sending event next dis");
            
            Game.MarshalAsync(() => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void next_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next dis");
            
                Game.Marshal(() => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        public void next_up()
        {
            Log.Info("Sending event next up");
            
            Game.MarshalAsync(() => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void next_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next up");
            
                Game.Marshal(() => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void next_play_sound()
        {
            Log.Info("Sending event next play_sound");
            
            Game.MarshalAsync(() => _next.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        public void next_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next play_sound");
            
                Game.Marshal(() => _next.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void next_stop_sound()
        {
            Log.Info("Sending event next stop_sound");
            
            Game.MarshalAsync(() => _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        public void next_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next stop_sound");
            
                Game.Marshal(() => _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// The close button is given only the two sound events; this class has no "dis" or "up"
        /// method for it.
        /// </summary>
        public void closeBtn_play_sound()
        {
            Log.Info("Sending event closeBtn play_sound");
            
            Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        public void closeBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn play_sound");
            
                Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void closeBtn_stop_sound()
        {
            Log.Info("Sending event closeBtn stop_sound");
            
            Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        public void closeBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn stop_sound");
            
                Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }	
        #endregion

	    #region Events Connect

        /// <summary>
        /// Protected and virtual so a subclass can react to the click; an override that skips base
        /// drops both the log line and the backClicked event.
        /// </summary>
        protected virtual void OnbackClicked()
        {
            Log.Info("backClicked");

            // Without this check, invoking the event with no subscribers would throw a
            // NullReferenceException.
            if (backClicked != null)
            {
                backClicked();
            }
        }
        /// <summary>
        /// Raises nextClicked after logging, with the same null check and override rules as
        /// OnbackClicked.
        /// </summary>
        protected virtual void OnnextClicked()
        {
            Log.Info("nextClicked");

            if (nextClicked != null)
            {
                nextClicked();
            }
        }
        /// <summary>
        /// Raises closeBtnClicked after logging, with the same null check and override rules as
        /// OnbackClicked.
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
        /// Detaches the three handlers before base disposal, so the buttons no longer call back
        /// into this view once it is torn down.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose", null);
            
            // The null checks cover any button field that was never assigned because a lookup
            // threw during construction.
            if (_back != null) _back.Clicked -= OnbackClicked;
            if (_next != null) _next.Clicked -= OnnextClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;

            base.Dispose(disposing);
        }
        #endregion
    }
}
