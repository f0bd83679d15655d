/*
 * Wraps an already built scene subtree as a popup view. The constructor adopts the given root
 * node, and InitializeComponent then looks up a fixed tree of named child nodes, throwing
 * ViewVerificationException if any one is missing. Read-only properties expose those nodes. Each
 * pair of state methods sends one named string event to one node's StateMachine, either through
 * ContextMarshaller with the Game or directly. Checkbox and button clicks are logged and re-raised
 * as plain Action events, and Dispose detaches those click handlers before base disposal; the
 * state methods dereference the looked-up fields, so they rely on construction having succeeded.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using MetroLog;
using Solrivex.Common.View;
using Solrivex.Common;

namespace Solrivex.BaseViews
{
    /// <summary>
    /// Built for extension: the node fields are protected and both click handlers are protected
    /// virtual, so a subclass can reach the nodes directly and intercept clicks before the public
    /// events fire.
    /// </summary>
    public class BonusWheelJackpotPopupViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// One static logger is shared by every instance. Constructor, lifecycle and Dispose
        /// messages go out at Trace level, while state events and clicks go out at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusWheelJackpotPopupViewBase");

        /// <summary>
        /// Every field is assigned once, in InitializeComponent, during construction. Lookups start
        /// at root for Modes; panel, the checkbox, the button, glowBg and bg_states are searched
        /// from Modes; winPanel and infoPanel from panel; WinType from winPanel; PopupWinStates
        /// from infoPanel.
        /// </summary>
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Parent for five lookups, so it has to be found before any of them can run.
        /// </summary>
        protected Pulse.Scene.Node _modes;
        /// <summary>
        /// The checkbox and the collect button are the only nodes whose Clicked events this class
        /// subscribes to, in InitializeComponent, and unsubscribes from in Dispose.
        /// </summary>
        protected Pulse.Scene.CheckBoxNode _shareChb;
        protected Pulse.Scene.ButtonNode _collectBtn;
        /// <summary>
        /// Searched from Modes and then used as the starting point for both winPanel and infoPanel.
        /// </summary>
        protected Pulse.Scene.Node _panel;
        protected Pulse.Scene.Node _winPanel;
        /// <summary>
        /// Starting point for XPDurationStates, ContestBoosterCountStates, FSBoosterCountStates,
        /// TotalWinTxt and FSWheelStates.
        /// </summary>
        protected Pulse.Scene.Node _winType;
        protected Pulse.Scene.Node _xPDurationStates;
        protected Pulse.Scene.BitmapTextNode _xPDuration;
        /// <summary>
        /// ContestStaticText and ContestBoosterCountText are searched from this node, not from
        /// WinType, so they have to sit beneath it in the scene.
        /// </summary>
        protected Pulse.Scene.Node _contestBoosterCountStates;
        protected Pulse.Scene.BitmapTextNode _contestStaticText;
        protected Pulse.Scene.BitmapTextNode _contestBoosterCountText;
        /// <summary>
        /// FSBoosterCountText is searched from this node, the same way the contest texts are
        /// searched from their states node.
        /// </summary>
        protected Pulse.Scene.Node _fSBoosterCountStates;
        protected Pulse.Scene.BitmapTextNode _fSBoosterCountText;
        protected Pulse.Scene.BitmapTextNode _totalWinTxt;
        protected Pulse.Scene.Node _fSWheelStates;
        protected Pulse.Scene.Node _infoPanel;
        /// <summary>
        /// The four bonus text fields below are all searched from this node.
        /// </summary>
        protected Pulse.Scene.Node _popupWinStates;
        protected Pulse.Scene.BitmapTextNode _returnBonusTxt;
        protected Pulse.Scene.BitmapTextNode _friendsBonusTxt;
        protected Pulse.Scene.BitmapTextNode _tierBonusTxt;
        protected Pulse.Scene.BitmapTextNode _wheelBonusTxt;
        protected Pulse.Scene.Node _glowBg;
        protected Pulse.Scene.Node _bg_states;

        /// <summary>
        /// The getters return the fields unchanged, so callers get the same node instances the view
        /// holds. Each one is non-null once construction has returned, because InitializeComponent
        /// throws on the first missing node.
        /// </summary>
        public Pulse.Scene.Node SceneRoot => _root;

        public Pulse.Scene.Node Modes => _modes;

        public Pulse.Scene.CheckBoxNode ShareChb => _shareChb;

        public Pulse.Scene.ButtonNode CollectBtn => _collectBtn;

        public Pulse.Scene.Node Panel => _panel;

        public Pulse.Scene.Node WinPanel => _winPanel;

        public Pulse.Scene.Node WinType => _winType;

        public Pulse.Scene.Node XPDurationStates => _xPDurationStates;

        public Pulse.Scene.BitmapTextNode XPDuration => _xPDuration;

        public Pulse.Scene.Node ContestBoosterCountStates => _contestBoosterCountStates;

        public Pulse.Scene.BitmapTextNode ContestStaticText => _contestStaticText;

        public Pulse.Scene.BitmapTextNode ContestBoosterCountText => _contestBoosterCountText;

        public Pulse.Scene.Node FSBoosterCountStates => _fSBoosterCountStates;

        public Pulse.Scene.BitmapTextNode FSBoosterCountText => _fSBoosterCountText;

        public Pulse.Scene.BitmapTextNode TotalWinTxt => _totalWinTxt;

        public Pulse.Scene.Node FSWheelStates => _fSWheelStates;

        public Pulse.Scene.Node InfoPanel => _infoPanel;

        public Pulse.Scene.Node PopupWinStates => _popupWinStates;

        public Pulse.Scene.BitmapTextNode ReturnBonusTxt => _returnBonusTxt;

        public Pulse.Scene.BitmapTextNode FriendsBonusTxt => _friendsBonusTxt;

        public Pulse.Scene.BitmapTextNode TierBonusTxt => _tierBonusTxt;

        public Pulse.Scene.BitmapTextNode WheelBonusTxt => _wheelBonusTxt;

        public Pulse.Scene.Node GlowBg => _glowBg;

        public Pulse.Scene.Node Bg_states => _bg_states;


        /// <summary>
        /// Game and ContentManager are read from root while the base constructor arguments are
        /// evaluated, so a null root fails with NullReferenceException before anything is logged.
        /// Any missing node makes the constructor throw after root has already been added as a
        /// child.
        /// </summary>
        public BonusWheelJackpotPopupViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            
            // Bounds come from root at construction time, and nothing else in this class sets
            // them.
            BoundingRect = root.BoundingRect;
            // root becomes this view's child, and its children stay reachable through the node
            // fields found next.
            AddChild(root);
            
           
            // Runs last. Every lookup here starts from root itself, so it does not depend on the
            // AddChild call above.
            InitializeComponent(root);
            
           
        }

        protected override void OnInitialize()
        {
            // Adds only a Trace line and then defers to the base; the deinitialize override below
            // does the same.
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each lookup searches from a node found earlier in this method, so the order of the steps
        /// is required: moving a lookup above the lookup of its parent would call BfSearch on a
        /// still-null field. A null result throws ViewVerificationException naming the field and
        /// stops at the first missing node, while earlier fields keep their values. Click handlers
        /// are attached only after every lookup has passed.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
    
            _root = root;

            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");

            _shareChb = _modes.BfSearch<Pulse.Scene.CheckBoxNode>("ShareChb");
            if (_shareChb == null)
                throw new ViewVerificationException("Can not find field _shareChb");

            _collectBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("CollectBtn");
            if (_collectBtn == null)
                throw new ViewVerificationException("Can not find field _collectBtn");

            _panel = _modes.BfSearch<Pulse.Scene.Node>("panel");
            if (_panel == null)
                throw new ViewVerificationException("Can not find field _panel");

            _winPanel = _panel.BfSearch<Pulse.Scene.Node>("winPanel");
            if (_winPanel == null)
                throw new ViewVerificationException("Can not find field _winPanel");

            _winType = _winPanel.BfSearch<Pulse.Scene.Node>("WinType");
            if (_winType == null)
                throw new ViewVerificationException("Can not find field _winType");

            _xPDurationStates = _winType.BfSearch<Pulse.Scene.Node>("XPDurationStates");
            if (_xPDurationStates == null)
                throw new ViewVerificationException("Can not find field _xPDurationStates");

            _xPDuration = _xPDurationStates.BfSearch<Pulse.Scene.BitmapTextNode>("XPDuration");
            if (_xPDuration == null)
                throw new ViewVerificationException("Can not find field _xPDuration");

            _contestBoosterCountStates = _winType.BfSearch<Pulse.Scene.Node>("ContestBoosterCountStates");
            if (_contestBoosterCountStates == null)
                throw new ViewVerificationException("Can not find field _contestBoosterCountStates");

            _contestStaticText = _contestBoosterCountStates.BfSearch<Pulse.Scene.BitmapTextNode>("ContestStaticText");
            if (_contestStaticText == null)
                throw new ViewVerificationException("Can not find field _contestStaticText");

            _contestBoosterCountText = _contestBoosterCountStates.BfSearch<Pulse.Scene.BitmapTextNode>("ContestBoosterCountText");
            if (_contestBoosterCountText == null)
                throw new ViewVerificationException("Can not find field _contestBoosterCountText");

            _fSBoosterCountStates = _winType.BfSearch<Pulse.Scene.Node>("FSBoosterCountStates");
            if (_fSBoosterCountStates == null)
                throw new ViewVerificationException("Can not find field _fSBoosterCountStates");

            _fSBoosterCountText = _fSBoosterCountStates.BfSearch<Pulse.Scene.BitmapTextNode>("FSBoosterCountText");
            if (_fSBoosterCountText == null)
                throw new ViewVerificationException("Can not find field _fSBoosterCountText");

            _totalWinTxt = _winType.BfSearch<Pulse.Scene.BitmapTextNode>("TotalWinTxt");
            if (_totalWinTxt == null)
                throw new ViewVerificationException("Can not find field _totalWinTxt");

            _fSWheelStates = _winType.BfSearch<Pulse.Scene.Node>("FSWheelStates");
            if (_fSWheelStates == null)
                throw new ViewVerificationException("Can not find field _fSWheelStates");

            _infoPanel = _panel.BfSearch<Pulse.Scene.Node>("infoPanel");
            if (_infoPanel == null)
                throw new ViewVerificationException("Can not find field _infoPanel");

            _popupWinStates = _infoPanel.BfSearch<Pulse.Scene.Node>("PopupWinStates");
            if (_popupWinStates == null)
                throw new ViewVerificationException("Can not find field _popupWinStates");

            _returnBonusTxt = _popupWinStates.BfSearch<Pulse.Scene.BitmapTextNode>("ReturnBonusTxt");
            if (_returnBonusTxt == null)
                throw new ViewVerificationException("Can not find field _returnBonusTxt");

            _friendsBonusTxt = _popupWinStates.BfSearch<Pulse.Scene.BitmapTextNode>("FriendsBonusTxt");
            if (_friendsBonusTxt == null)
                throw new ViewVerificationException("Can not find field _friendsBonusTxt");

            _tierBonusTxt = _popupWinStates.BfSearch<Pulse.Scene.BitmapTextNode>("TierBonusTxt");
            if (_tierBonusTxt == null)
                throw new ViewVerificationException("Can not find field _tierBonusTxt");

            _wheelBonusTxt = _popupWinStates.BfSearch<Pulse.Scene.BitmapTextNode>("WheelBonusTxt");
            if (_wheelBonusTxt == null)
                throw new ViewVerificationException("Can not find field _wheelBonusTxt");

            _glowBg = _modes.BfSearch<Pulse.Scene.Node>("glowBg");
            if (_glowBg == null)
                throw new ViewVerificationException("Can not find field _glowBg");

            _bg_states = _modes.BfSearch<Pulse.Scene.Node>("bg_states");
            if (_bg_states == null)
                throw new ViewVerificationException("Can not find field _bg_states");

            _shareChb.Clicked += OnShareChbClicked;
            _collectBtn.Clicked += OnCollectBtnClicked;
        }
        //State: default, show
        public void Modes_show()
        {
            // MarshalAsync receives Game and a lambda that sends the event. Any value it returns
            // is discarded, so nothing in this method waits for the event to be delivered.
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
        }

        /// <summary>
        /// Uses ContextMarshaller.Marshal instead of MarshalAsync. Passing marshal: false calls
        /// SendEvent directly on the calling thread and also skips the Info log line. Every _Sync
        /// method in this class follows this same two-branch pattern.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
            }
            else
            {
                // No marshalling here, so SendEvent runs on whatever thread called this method.
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Event names are literal strings repeated in the log text and in both lambdas of each
        /// pair, so renaming a state in the scene means editing three places per method pair.
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }

        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }


        //State: up, hide
        public void ShareChb_up()
        {
            // Sends to the checkbox's own state machine, which is separate from the one on Modes.
            Log.Info("Sending event ShareChb up");
            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        public void ShareChb_up_Sync(bool marshal = true)
        {
            if (marshal)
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
            if (marshal)
            {
                Log.Info("Sending event ShareChb hide");
                ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }


        //State: up, dis
        public void CollectBtn_dis()
        {
            // Only a state event is sent; the Clicked subscription stays in place, so this class
            // itself does nothing to stop clicks from arriving after dis.
            Log.Info("Sending event CollectBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        public void CollectBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CollectBtn dis");
                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        public void CollectBtn_up()
        {
            Log.Info("Sending event CollectBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        public void CollectBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CollectBtn up");
                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }


        //State: click_sound_default, click_sound_play
        public void CollectBtn_click_sound_play()
        {
            // Goes to the same _collectBtn state machine as up and dis. This class neither tracks
            // nor orders these events, so resetting with click_sound_default is up to the caller.
            Log.Info("Sending event CollectBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        public void CollectBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CollectBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        public void CollectBtn_click_sound_default()
        {
            Log.Info("Sending event CollectBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        public void CollectBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CollectBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }


        //State: wheelSpin, xpBooster, contestBooster, coins
        public void WinType_wheelSpin()
        {
            // None of the WinType methods write text. Callers set TotalWinTxt, XPDuration and the
            // booster count texts through the properties, and nothing here checks that the text
            // matches the state they chose.
            Log.Info("Sending event WinType wheelSpin");
            ContextMarshaller.MarshalAsync(Game, () => _winType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wheelSpin")));
        }

        public void WinType_wheelSpin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinType wheelSpin");
                ContextMarshaller.Marshal(Game, () => _winType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wheelSpin")));
            }
            else
            {
                _winType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("wheelSpin"));
            }
        }


        public void WinType_xpBooster()
        {
            Log.Info("Sending event WinType xpBooster");
            ContextMarshaller.MarshalAsync(Game, () => _winType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xpBooster")));
        }

        public void WinType_xpBooster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinType xpBooster");
                ContextMarshaller.Marshal(Game, () => _winType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xpBooster")));
            }
            else
            {
                _winType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("xpBooster"));
            }
        }


        public void WinType_contestBooster()
        {
            Log.Info("Sending event WinType contestBooster");
            // The lambda captures this instance and reads _winType when it runs, not when this
            // method is called.
            ContextMarshaller.MarshalAsync(Game, () => _winType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contestBooster")));
        }

        public void WinType_contestBooster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinType contestBooster");
                ContextMarshaller.Marshal(Game, () => _winType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contestBooster")));
            }
            else
            {
                _winType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contestBooster"));
            }
        }


        public void WinType_coins()
        {
            Log.Info("Sending event WinType coins");
            ContextMarshaller.MarshalAsync(Game, () => _winType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
        }

        public void WinType_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinType coins");
                ContextMarshaller.Marshal(Game, () => _winType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
            }
            else
            {
                _winType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
            }
        }


        //State: hours, hours_1, minutes, minutes_1
        public void XPDurationStates_hours()
        {
            // There is no logic here for choosing among the four duration events; the caller picks
            // one from its own data and calls the matching method.
            Log.Info("Sending event XPDurationStates hours");
            ContextMarshaller.MarshalAsync(Game, () => _xPDurationStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
        }

        public void XPDurationStates_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event XPDurationStates hours");
                ContextMarshaller.Marshal(Game, () => _xPDurationStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours")));
            }
            else
            {
                _xPDurationStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours"));
            }
        }


        public void XPDurationStates_minutes_1()
        {
            Log.Info("Sending event XPDurationStates minutes_1");
            ContextMarshaller.MarshalAsync(Game, () => _xPDurationStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes_1")));
        }

        public void XPDurationStates_minutes_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event XPDurationStates minutes_1");
                ContextMarshaller.Marshal(Game, () => _xPDurationStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes_1")));
            }
            else
            {
                _xPDurationStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes_1"));
            }
        }


        public void XPDurationStates_hours_1()
        {
            Log.Info("Sending event XPDurationStates hours_1");
            ContextMarshaller.MarshalAsync(Game, () => _xPDurationStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours_1")));
        }

        public void XPDurationStates_hours_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event XPDurationStates hours_1");
                ContextMarshaller.Marshal(Game, () => _xPDurationStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours_1")));
            }
            else
            {
                _xPDurationStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hours_1"));
            }
        }


        public void XPDurationStates_minutes()
        {
            Log.Info("Sending event XPDurationStates minutes");
            ContextMarshaller.MarshalAsync(Game, () => _xPDurationStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
        }

        public void XPDurationStates_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event XPDurationStates minutes");
                ContextMarshaller.Marshal(Game, () => _xPDurationStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes")));
            }
            else
            {
                _xPDurationStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("minutes"));
            }
        }


        //State: many_boosters, one_booster
        public void ContestBoosterCountStates_many_boosters()
        {
            // The contest and FS booster count nodes accept the same event names, but each method
            // sends only to its own node's state machine.
            Log.Info("Sending event ContestBoosterCountStates many_boosters");
            ContextMarshaller.MarshalAsync(Game, () => _contestBoosterCountStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("many_boosters")));
        }

        public void ContestBoosterCountStates_many_boosters_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ContestBoosterCountStates many_boosters");
                ContextMarshaller.Marshal(Game, () => _contestBoosterCountStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("many_boosters")));
            }
            else
            {
                _contestBoosterCountStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("many_boosters"));
            }
        }


        public void ContestBoosterCountStates_one_booster()
        {
            Log.Info("Sending event ContestBoosterCountStates one_booster");
            ContextMarshaller.MarshalAsync(Game, () => _contestBoosterCountStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
        }

        public void ContestBoosterCountStates_one_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ContestBoosterCountStates one_booster");
                ContextMarshaller.Marshal(Game, () => _contestBoosterCountStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
            }
            else
            {
                _contestBoosterCountStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster"));
            }
        }


        //State: many_boosters, one_booster
        public void FSBoosterCountStates_many_boosters()
        {
            // Targets _fSBoosterCountStates, so it leaves the contest booster node above without
            // any event.
            Log.Info("Sending event FSBoosterCountStates many_boosters");
            ContextMarshaller.MarshalAsync(Game, () => _fSBoosterCountStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("many_boosters")));
        }

        public void FSBoosterCountStates_many_boosters_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event FSBoosterCountStates many_boosters");
                ContextMarshaller.Marshal(Game, () => _fSBoosterCountStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("many_boosters")));
            }
            else
            {
                _fSBoosterCountStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("many_boosters"));
            }
        }


        public void FSBoosterCountStates_one_booster()
        {
            Log.Info("Sending event FSBoosterCountStates one_booster");
            ContextMarshaller.MarshalAsync(Game, () => _fSBoosterCountStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
        }

        public void FSBoosterCountStates_one_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event FSBoosterCountStates one_booster");
                ContextMarshaller.Marshal(Game, () => _fSBoosterCountStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
            }
            else
            {
                _fSBoosterCountStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster"));
            }
        }


        //State: epic, mega, bonus
        public void FSWheelStates_epic()
        {
            // FSWheelStates and infoPanel both accept an epic event. They are separate nodes, so a
            // caller that wants both must call FSWheelStates_epic and infoPanel_epic.
            Log.Info("Sending event FSWheelStates epic");
            ContextMarshaller.MarshalAsync(Game, () => _fSWheelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic")));
        }

        public void FSWheelStates_epic_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event FSWheelStates epic");
                ContextMarshaller.Marshal(Game, () => _fSWheelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic")));
            }
            else
            {
                _fSWheelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic"));
            }
        }


        public void FSWheelStates_mega()
        {
            Log.Info("Sending event FSWheelStates mega");
            ContextMarshaller.MarshalAsync(Game, () => _fSWheelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega")));
        }

        public void FSWheelStates_mega_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event FSWheelStates mega");
                ContextMarshaller.Marshal(Game, () => _fSWheelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega")));
            }
            else
            {
                _fSWheelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mega"));
            }
        }


        public void FSWheelStates_bonus()
        {
            Log.Info("Sending event FSWheelStates bonus");
            ContextMarshaller.MarshalAsync(Game, () => _fSWheelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus")));
        }

        public void FSWheelStates_bonus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event FSWheelStates bonus");
                ContextMarshaller.Marshal(Game, () => _fSWheelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus")));
            }
            else
            {
                _fSWheelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bonus"));
            }
        }


        //State: none, epic
        public void infoPanel_none()
        {
            // infoPanel's state machine receives none or epic. It is searched from panel, the same
            // parent that winPanel is searched from.
            Log.Info("Sending event infoPanel none");
            ContextMarshaller.MarshalAsync(Game, () => _infoPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("none")));
        }

        public void infoPanel_none_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event infoPanel none");
                ContextMarshaller.Marshal(Game, () => _infoPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("none")));
            }
            else
            {
                _infoPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("none"));
            }
        }


        public void infoPanel_epic()
        {
            Log.Info("Sending event infoPanel epic");
            ContextMarshaller.MarshalAsync(Game, () => _infoPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic")));
        }

        public void infoPanel_epic_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event infoPanel epic");
                ContextMarshaller.Marshal(Game, () => _infoPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic")));
            }
            else
            {
                _infoPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("epic"));
            }
        }


        //State: win_regular, win_return
        public void PopupWinStates_win_regular()
        {
            // Switches the state of the node that holds the four bonus texts; filling their text
            // is left to callers through the properties.
            Log.Info("Sending event PopupWinStates win_regular");
            ContextMarshaller.MarshalAsync(Game, () => _popupWinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("win_regular")));
        }

        public void PopupWinStates_win_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PopupWinStates win_regular");
                ContextMarshaller.Marshal(Game, () => _popupWinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("win_regular")));
            }
            else
            {
                _popupWinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("win_regular"));
            }
        }


        public void PopupWinStates_win_return()
        {
            Log.Info("Sending event PopupWinStates win_return");
            ContextMarshaller.MarshalAsync(Game, () => _popupWinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("win_return")));
        }

        public void PopupWinStates_win_return_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PopupWinStates win_return");
                ContextMarshaller.Marshal(Game, () => _popupWinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("win_return")));
            }
            else
            {
                _popupWinStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("win_return"));
            }
        }


        /// <summary>
        /// Raised only by OnShareChbClicked after the checkbox's Clicked fires. With no
        /// subscribers, the null-conditional call means the click is only logged.
        /// </summary>
        public event System.Action ShareChbClicked;

        /// <summary>
        /// An override that skips calling the base stops ShareChbClicked from being raised, because
        /// this is the only place it is invoked.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked");
            ShareChbClicked?.Invoke();
        }
        public event System.Action CollectBtnClicked;

        /// <summary>
        /// Runs on whatever thread raises the button's Clicked event. Unlike the state methods, no
        /// marshalling is applied before CollectBtnClicked subscribers run.
        /// </summary>
        protected virtual void OnCollectBtnClicked()
        {
            Log.Info("CollectBtnClicked");
            CollectBtnClicked?.Invoke();
        }
        /// <summary>
        /// Each unsubscribe is guarded on its field being assigned. Removing a handler that was
        /// never added is a no-op, so a construction that threw after assigning _shareChb but
        /// before subscribing still disposes without error. Base disposal runs last, after both
        /// handlers are detached.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
            if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
            if (_collectBtn != null) _collectBtn.Clicked -= OnCollectBtnClicked;

            base.Dispose(disposing);
        }
    }
}
