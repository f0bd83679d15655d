/*
 * Wraps a loaded scene subtree as the round-complete popup view. The constructor adopts the given
 * root node as a child, resolves named child nodes beneath it, and throws
 * ViewVerificationException if any is missing. Callers then drive the popup through paired methods
 * that send string events to the state machines of the Modes, winController, ShareChb, playBtn,
 * closeBtn and okBtn nodes. They do this either through ContextMarshaller or, in the Sync variants
 * with marshal false, directly on the calling thread. Clicks on the four interactive nodes are
 * relayed through protected virtual handlers to public events, and Dispose detaches those
 * handlers.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.HotReels.BaseViews
{
    /// <summary>
    /// Subclasses can override the On...Clicked handlers and read the protected fields, which this
    /// class sets during construction and never reassigns.
    /// </summary>
    public class HotReelsPopupsRoundCompleteViewBase : Node
    {
        /// <summary>
        /// One static logger shared by every instance: constructor and lifecycle calls are logged
        /// at Trace level, while marshalled state-machine events and clicks are logged at Info
        /// level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HotReelsPopupsRoundCompleteViewBase", null);

        /// <summary>
        /// The node passed to the constructor; it becomes this node's child and is where the lookup
        /// of Modes starts, with every other node found under Modes.
        /// </summary>
        protected Node _root;

        public Node SceneRoot => _root;

        /// <summary>
        /// Container under which most other nodes are found; its own state machine receives the
        /// show_round_0, show_round_1, show_round_2 and empty events.
        /// </summary>
        protected Node _modes;

        public BitmapTextNode FsTxt => _fsTxt;

        public Node WinController => _winController;

        public Node BoosterHolder => _boosterHolder;

        public BitmapTextNode FsWinTxt => _fsWinTxt;

        public CheckBoxNode ShareChb => _shareChb;

        public ButtonNode PlayBtn => _playBtn;

        public ButtonNode CloseBtn => _closeBtn;

        public ButtonNode OkBtn => _okBtn;

        public BitmapTextNode ForFsTxt => _forFsTxt;

        public Node Modes => _modes;

        /// <summary>
        /// Raised only after the matching child node's Clicked fires and the protected handler
        /// runs; a subclass override that does not call the base handler suppresses it.
        /// </summary>
        public event System.Action ShareChbClicked;

        public event System.Action playBtnClicked;

        public event System.Action closeBtnClicked;

        public event System.Action okBtnClicked;

        /// <summary>
        /// Set only by InitializeComponent, which throws at the first missing node, so in a fully
        /// constructed instance every one of these is non-null.
        /// </summary>
        protected BitmapTextNode _fsTxt;
        protected Node _winController;
        protected Node _boosterHolder;
        protected BitmapTextNode _fsWinTxt;
        protected CheckBoxNode _shareChb;
        protected ButtonNode _playBtn;
        protected ButtonNode _closeBtn;
        protected ButtonNode _okBtn;
        protected BitmapTextNode _forFsTxt;

        /// <summary>
        /// The view takes the root's Game and ContentManager and sets its own BoundingRect from the
        /// root's before adopting it.
        /// </summary>
        public HotReelsPopupsRoundCompleteViewBase(Node root) :
            base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            // Because root is added before InitializeComponent runs, a lookup failure throws after
            // root is already a child of this partly built node.
            AddChild(root);

            InitializeComponent(root);
        }

        /// <summary>
        /// Only traces and defers to Node; OnDeinitialize does the same.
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
        /// Lookups run in dependency order: Modes is found under root, boosterHolder and fsWinTxt
        /// under winController, and the rest under Modes, so winController must be resolved before
        /// its two children. The first null result throws ViewVerificationException naming the
        /// field and leaves the later fields unassigned. The four Clicked handlers are attached
        /// only after every lookup succeeds. For example, if okBtn is missing, _shareChb through
        /// _closeBtn are set, _okBtn and _forFsTxt stay null, and no handler is attached.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if(_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _fsTxt = _modes.BfSearch<BitmapTextNode>("fsTxt");
            if(_fsTxt == null) throw new ViewVerificationException("Can not find field _fsTxt");
            _winController = _modes.BfSearch<Node>("winController");
            if(_winController == null) throw new ViewVerificationException("Can not find field _winController");
            _boosterHolder = _winController.BfSearch<Node>("boosterHolder");
            if(_boosterHolder == null) throw new ViewVerificationException("Can not find field _boosterHolder");
            _fsWinTxt = _winController.BfSearch<BitmapTextNode>("fsWinTxt");
            if(_fsWinTxt == null) throw new ViewVerificationException("Can not find field _fsWinTxt");
            _shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb");
            if(_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");
            _playBtn = _modes.BfSearch<ButtonNode>("playBtn");
            if(_playBtn == null) throw new ViewVerificationException("Can not find field _playBtn");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if(_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
            if(_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _forFsTxt = _modes.BfSearch<BitmapTextNode>("forFsTxt");
            if(_forFsTxt == null) throw new ViewVerificationException("Can not find field _forFsTxt");

            _shareChb.Clicked += new System.Action(OnShareChbClicked);
            _playBtn.Clicked += new System.Action(OnplayBtnClicked);
            _closeBtn.Clicked += new System.Action(OncloseBtnClicked);
            _okBtn.Clicked += new System.Action(OnokBtnClicked);
        }

        /// <summary>
        /// Logs, then hands the sending of show_round_2 to ContextMarshaller.MarshalAsync with Game
        /// instead of calling the state machine directly; every parameterless trigger below follows
        /// this pattern for its own node and event string.
        /// </summary>
        public void Modes_show_round_2()
        {
            Log.Info("Sending event Modes show_round_2");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_round_2")));
        }

        /// <summary>
        /// With marshal true, the send is logged and goes through ContextMarshaller.Marshal. With
        /// marshal false, it is sent directly on the calling thread with no log, so the caller
        /// decides whether marshalling is needed. All the _Sync methods below share this shape.
        /// </summary>
        public void Modes_show_round_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event Modes show_round_2");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_round_2")));
            }
            else
            {
            _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_round_2"));
            }
        }

        /// <summary>
        /// The round_1 and round_0 pairs mirror the round_2 pair and differ only in the event
        /// string sent to Modes.
        /// </summary>
        public void Modes_show_round_1()
        {
            Log.Info("Sending event Modes show_round_1");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_round_1")));
        }

        public void Modes_show_round_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event Modes show_round_1");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_round_1")));
            }
            else
            {
            _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_round_1"));
            }
        }

        public void Modes_show_round_0()
        {
            Log.Info("Sending event Modes show_round_0");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_round_0")));
        }

        public void Modes_show_round_0_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event Modes show_round_0");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_round_0")));
            }
            else
            {
            _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_round_0"));
            }
        }

        /// <summary>
        /// The empty event goes to the same Modes state machine as the show_round events.
        /// </summary>
        public void Modes_empty()
        {
            Log.Info("Sending event Modes empty");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
        }

        public void Modes_empty_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event Modes empty");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
            }
            else
            {
            _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// These target winController's own state machine, not that of Modes, even though
        /// winController is found under Modes.
        /// </summary>
        public void winController_one_booster()
        {
            Log.Info("Sending event winController one_booster");
            ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
        }

        public void winController_one_booster_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event winController one_booster");
            ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
            }
            else
            {
            _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster"));
            }
        }

        public void winController_fs()
        {
            Log.Info("Sending event winController fs");
            ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fs")));
        }

        public void winController_fs_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event winController fs");
            ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fs")));
            }
            else
            {
            _winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fs"));
            }
        }

        /// <summary>
        /// ShareChb receives up and hide. closeBtn below receives the same two strings, but each
        /// send reaches only the state machine of the node it is called on.
        /// </summary>
        public void ShareChb_up()
        {
            Log.Info("Sending event ShareChb up");
            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        public void ShareChb_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event ShareChb up");
            ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
            _shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        public void ShareChb_hide()
        {
            Log.Info("Sending event ShareChb hide");
            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }

        public void ShareChb_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event ShareChb hide");
            ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else
            {
            _shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// playBtn, closeBtn and okBtn each accept click_sound_play and click_sound_default; the
        /// methods differ only in which button's state machine gets the event.
        /// </summary>
        public void playBtn_click_sound_play()
        {
            Log.Info("Sending event playBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        public void playBtn_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event playBtn click_sound_play");
            ContextMarshaller.Marshal(Game, () => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
            _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        public void playBtn_click_sound_default()
        {
            Log.Info("Sending event playBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        public void playBtn_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event playBtn click_sound_default");
            ContextMarshaller.Marshal(Game, () => _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
            _playBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// closeBtn is the only button here sent both the up/hide events and the click sound
        /// events.
        /// </summary>
        public void closeBtn_up()
        {
            Log.Info("Sending event closeBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        public void closeBtn_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event closeBtn up");
            ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
            _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        public void closeBtn_hide()
        {
            Log.Info("Sending event closeBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }

        public void closeBtn_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event closeBtn hide");
            ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else
            {
            _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        public void closeBtn_click_sound_play()
        {
            Log.Info("Sending event closeBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        public void closeBtn_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event closeBtn click_sound_play");
            ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
            _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        public void closeBtn_click_sound_default()
        {
            Log.Info("Sending event closeBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        public void closeBtn_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event closeBtn click_sound_default");
            ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
            _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// This class sends okBtn only the two click sound events.
        /// </summary>
        public void okBtn_click_sound_play()
        {
            Log.Info("Sending event okBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        public void okBtn_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event okBtn click_sound_play");
            ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
            _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        public void okBtn_click_sound_default()
        {
            Log.Info("Sending event okBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        public void okBtn_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event okBtn click_sound_default");
            ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
            _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Logs the click, then raises ShareChbClicked if anything is subscribed, so with no
        /// subscribers the click is only logged; the other three handlers follow the same pattern.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked");

            // The null check is needed because invoking an event with no subscribers would throw
            // NullReferenceException.
            if(ShareChbClicked != null)
            {
                ShareChbClicked();
            }
        }

        protected virtual void OnplayBtnClicked()
        {
            Log.Info("playBtnClicked");

            if(playBtnClicked != null)
            {
                playBtnClicked();
            }
        }

        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");

            if(closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }

        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");

            if(okBtnClicked != null)
            {
                okBtnClicked();
            }
        }

        /// <summary>
        /// Unsubscribes with new delegates built from the same methods. Delegate equality matches
        /// them to the ones added in InitializeComponent, so those subscriptions are removed. The
        /// null guards skip fields that were never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if(_shareChb != null) _shareChb.Clicked -= new System.Action(OnShareChbClicked);
            if(_playBtn != null) _playBtn.Clicked -= new System.Action(OnplayBtnClicked);
            if(_closeBtn != null) _closeBtn.Clicked -= new System.Action(OncloseBtnClicked);
            if(_okBtn != null) _okBtn.Clicked -= new System.Action(OnokBtnClicked);
            // Base disposal runs only after the click handlers are detached.
            base.Dispose(disposing);
        }
    }
}
