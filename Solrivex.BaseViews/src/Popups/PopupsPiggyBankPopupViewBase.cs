/*
 * Wraps a prebuilt node tree for a piggy bank popup in a Node that exposes its named parts,
 * forwards their button clicks and lets callers drive their state machines. The constructor adds
 * the given root as a child and copies its bounds. It then resolves every named node, throwing
 * ViewVerificationException at the first one it cannot find. The Clicked event of each of the
 * seven buttons is relayed through a protected virtual On...Clicked method to a public Action
 * event, and Dispose detaches those relays. The remaining public methods come in pairs that send
 * one fixed string event to one node's StateMachine, either at once or through Game.Marshal.
 */
using System;

using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// Derives from Node, so the wrapper itself sits in the node tree with root as the child it
    /// adds. Subclasses add behavior by overriding the virtual hooks below or by subscribing to the
    /// events.
    /// </summary>
    public class PopupsPiggyBankPopupViewBase : Node
    {
        /// <summary>
        /// One logger is shared by all instances. The constructor, the lifecycle hooks and Dispose
        /// log at Trace level, while event sends and click relays log at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PopupsPiggyBankPopupViewBase>();

        /// <summary>
        /// The node passed to the constructor; it is added as a child of this wrapper, and every
        /// other field is found below it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Found directly under _root. It is the search origin for the buttons, page, indicators,
        /// progress bar and touch node, and the target of the scene_ event methods.
        /// </summary>
        protected Node _scene;
        protected ButtonNode _next;
        protected ButtonNode _back;
        /// <summary>
        /// Target of the page_ methods; which page is showing is held by its state machine, not by
        /// any field in this class.
        /// </summary>
        protected Node _page;
        protected BitmapTextNode _winCounterText;
        protected ButtonNode _pigBtn;
        protected Node _fullIndicator;
        protected Node _tapTip;
        /// <summary>
        /// Search origin for the boosters controller, the info and close buttons, the two text
        /// nodes and the buy button, so those names are looked up starting from this node rather
        /// than from _scene.
        /// </summary>
        protected Node _content;
        /// <summary>
        /// Found under _content. Both booster holders are looked up from here, and it alone
        /// receives the one_booster, two_booster and coins events.
        /// </summary>
        protected Node _boostersController;
        protected Node _boosterHolder_1;
        protected Node _boosterHolder;
        protected ButtonNode _closeInfoBtn;
        protected BitmapTextNode _loyaltyPoints;
        protected BitmapTextNode _winText;
        protected ButtonNode _closeBtn;
        protected ButtonNode _buyBtn;
        /// <summary>
        /// Looked up from _buyBtn rather than from _content, so the price label has to be reachable
        /// by BfSearch starting at the buy button.
        /// </summary>
        protected BitmapTextNode _priceText;
        protected ButtonNode _infoBtn;
        protected ProgressBarNode _piggyProgress;
        protected Node _piggyBankTouch;

        /// <summary>
        /// Each property just returns its field. The constructor either fills every field or
        /// throws, so on a constructed instance these are non-null unless a subclass reassigns the
        /// protected field.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node Scene { get { return _scene; } }
        public ButtonNode Next { get { return _next; } }
        public ButtonNode Back { get { return _back; } }
        public Node Page { get { return _page; } }
        public BitmapTextNode WinCounterText { get { return _winCounterText; } }
        public ButtonNode PigBtn { get { return _pigBtn; } }
        public Node FullIndicator { get { return _fullIndicator; } }
        public Node TapTip { get { return _tapTip; } }
        public Node Content { get { return _content; } }
        public Node BoostersController { get { return _boostersController; } }
        public Node BoosterHolder_1 { get { return _boosterHolder_1; } }
        public Node BoosterHolder { get { return _boosterHolder; } }
        public ButtonNode CloseInfoBtn { get { return _closeInfoBtn; } }
        public BitmapTextNode LoyaltyPoints { get { return _loyaltyPoints; } }
        public BitmapTextNode WinText { get { return _winText; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public ButtonNode BuyBtn { get { return _buyBtn; } }
        public BitmapTextNode PriceText { get { return _priceText; } }
        public ButtonNode InfoBtn { get { return _infoBtn; } }
        public ProgressBarNode PiggyProgress { get { return _piggyProgress; } }
        public Node PiggyBankTouch { get { return _piggyBankTouch; } }



        /// <summary>
        /// Raised by OnnextClicked when the next button's Clicked fires; with no subscriber the
        /// click is only logged. The six events below follow the same pattern, each with its own
        /// button.
        /// </summary>
        public event Action nextClicked; 
        public event Action backClicked; 
        public event Action PigBtnClicked; 
        public event Action CloseInfoBtnClicked; 
        public event Action CloseBtnClicked; 
        public event Action BuyBtnClicked; 
        public event Action InfoBtnClicked; 


        /// <summary>
        /// root must not be null, because root.Game and root.ContentManager are read before the
        /// body runs. The wrapper gets the same Game and ContentManager as root.
        /// </summary>
        public PopupsPiggyBankPopupViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Assigned once here; nothing else in this class updates the wrapper's bounds later.
            this.BoundingRect = root.BoundingRect;
            // Root is added before the lookups. If InitializeComponent throws, root is already
            // attached to this wrapper when the exception leaves the constructor.
            AddChild(root);

            // Runs last in the constructor; every property, send method and click relay depends on
            // the fields it sets.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only logs and defers to Node. A subclass override reaches this logging and the base
        /// behavior only if it calls base.OnInitialize().
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();


        }

        /// <summary>
        /// Mirrors OnInitialize by logging and deferring to Node. The button subscriptions are not
        /// removed here; that happens only in Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();


        }


        /// <summary>
        /// Resolves each field by name with BfSearch from its parent (_root, _scene, _content,
        /// _boostersController or _buyBtn) and throws ViewVerificationException naming the field at
        /// the first miss. For example, if "Content" is absent, _scene through _tapTip are set,
        /// while _content, every node searched under it, _piggyProgress and _piggyBankTouch stay
        /// null. The seven Clicked subscriptions are added only after all lookups pass, so a failed
        /// lookup leaves no handler attached.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _scene = _root.BfSearch<Node>("scene");
            if (_scene == null)
            {
                throw new ViewVerificationException("Can not find field _scene");
            }

            _next = _scene.BfSearch<ButtonNode>("next");
            if (_next == null)
            {
                throw new ViewVerificationException("Can not find field _next");
            }

            _back = _scene.BfSearch<ButtonNode>("back");
            if (_back == null)
            {
                throw new ViewVerificationException("Can not find field _back");
            }

            _page = _scene.BfSearch<Node>("page");
            if (_page == null)
            {
                throw new ViewVerificationException("Can not find field _page");
            }

            _winCounterText = _scene.BfSearch<BitmapTextNode>("winCounterText");
            if (_winCounterText == null)
            {
                throw new ViewVerificationException("Can not find field _winCounterText");
            }

            _pigBtn = _scene.BfSearch<ButtonNode>("PigBtn");
            if (_pigBtn == null)
            {
                throw new ViewVerificationException("Can not find field _pigBtn");
            }

            _fullIndicator = _scene.BfSearch<Node>("FullIndicator");
            if (_fullIndicator == null)
            {
                throw new ViewVerificationException("Can not find field _fullIndicator");
            }

            _tapTip = _scene.BfSearch<Node>("tapTip");
            if (_tapTip == null)
            {
                throw new ViewVerificationException("Can not find field _tapTip");
            }

            _content = _scene.BfSearch<Node>("Content");
            if (_content == null)
            {
                throw new ViewVerificationException("Can not find field _content");
            }

            _boostersController = _content.BfSearch<Node>("boostersController");
            if (_boostersController == null)
            {
                throw new ViewVerificationException("Can not find field _boostersController");
            }

            _boosterHolder_1 = _boostersController.BfSearch<Node>("boosterHolder_1");
            if (_boosterHolder_1 == null)
            {
                throw new ViewVerificationException("Can not find field _boosterHolder_1");
            }

            _boosterHolder = _boostersController.BfSearch<Node>("boosterHolder");
            if (_boosterHolder == null)
            {
                throw new ViewVerificationException("Can not find field _boosterHolder");
            }

            _closeInfoBtn = _content.BfSearch<ButtonNode>("CloseInfoBtn");
            if (_closeInfoBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeInfoBtn");
            }

            _loyaltyPoints = _content.BfSearch<BitmapTextNode>("LoyaltyPoints");
            if (_loyaltyPoints == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPoints");
            }

            _winText = _content.BfSearch<BitmapTextNode>("winText");
            if (_winText == null)
            {
                throw new ViewVerificationException("Can not find field _winText");
            }

            _closeBtn = _content.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }

            _buyBtn = _content.BfSearch<ButtonNode>("BuyBtn");
            if (_buyBtn == null)
            {
                throw new ViewVerificationException("Can not find field _buyBtn");
            }

            _priceText = _buyBtn.BfSearch<BitmapTextNode>("PriceText");
            if (_priceText == null)
            {
                throw new ViewVerificationException("Can not find field _priceText");
            }

            _infoBtn = _content.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null)
            {
                throw new ViewVerificationException("Can not find field _infoBtn");
            }

            _piggyProgress = _scene.BfSearch<ProgressBarNode>("PiggyProgress");
            if (_piggyProgress == null)
            {
                throw new ViewVerificationException("Can not find field _piggyProgress");
            }

            _piggyBankTouch = _scene.BfSearch<Node>("PiggyBankTouch");
            if (_piggyBankTouch == null)
            {
                throw new ViewVerificationException("Can not find field _piggyBankTouch");
            }


            _next.Clicked += OnnextClicked;
            _back.Clicked += OnbackClicked;
            _pigBtn.Clicked += OnPigBtnClicked;
            _closeInfoBtn.Clicked += OnCloseInfoBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
            _buyBtn.Clicked += OnBuyBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }


        /// <summary>
        /// Logs, then sends "info" to the scene's state machine on the calling thread. This class
        /// does not check the string; it is matched by that state machine. Every plain send method
        /// below follows this shape with its own node and string.
        /// </summary>
        public void scene_info()
        {
            Log.Info("Sending event scene info");
            _scene.StateMachine.SendEvent(new ParamEvent<string>("info"));
        }
        
        /// <summary>
        /// With marshal true, it logs now and hands Game.Marshal a closure that performs the send;
        /// the closure reads _scene when it is invoked, not when it is created. With marshal false,
        /// it sends at once and logs nothing. All _Sync methods share this shape.
        /// </summary>
        public void scene_info_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event scene info");
                Game.Marshal(() => _scene.StateMachine.SendEvent(new ParamEvent<string>("info")));
            }
            else
            {
                _scene.StateMachine.SendEvent(new ParamEvent<string>("info"));
            }
        }
        /// <summary>
        /// Same scene target as scene_info; only the event string differs. The method returns
        /// nothing, so a caller cannot tell from here whether the event changed the scene's state.
        /// </summary>
        public void scene_break_anim_0()
        {
            Log.Info("Sending event scene break_anim_0");
            _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0"));
        }
        
        /// <summary>
        /// Because marshal defaults to true, a call with no argument goes through Game.Marshal.
        /// </summary>
        public void scene_break_anim_0_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event scene break_anim_0");
                Game.Marshal(() => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0")));
            }
            else
            {
                _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0"));
            }
        }
        /// <summary>
        /// Sends "break_anim_1". This string is distinct from "break_anim_0" above and from
        /// "break_anim_1_auto" below, and the scene's state machine receives each one separately.
        /// </summary>
        public void scene_break_anim_1()
        {
            Log.Info("Sending event scene break_anim_1");
            _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1"));
        }
        
        public void scene_break_anim_1_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event scene break_anim_1");
                Game.Marshal(() => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1")));
            }
            else
            {
                _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1"));
            }
        }
        /// <summary>
        /// "break_auto" is a different string from "break"; nothing in this class maps one to the
        /// other.
        /// </summary>
        public void scene_break_auto()
        {
            Log.Info("Sending event scene break_auto");
            _scene.StateMachine.SendEvent(new ParamEvent<string>("break_auto"));
        }
        
        public void scene_break_auto_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event scene break_auto");
                Game.Marshal(() => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_auto")));
            }
            else
            {
                _scene.StateMachine.SendEvent(new ParamEvent<string>("break_auto"));
            }
        }
        /// <summary>
        /// Sends plain "break" to the scene. The other break_ strings are separate events, not
        /// parameters of this one.
        /// </summary>
        public void scene_break()
        {
            Log.Info("Sending event scene break");
            _scene.StateMachine.SendEvent(new ParamEvent<string>("break"));
        }
        
        public void scene_break_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event scene break");
                Game.Marshal(() => _scene.StateMachine.SendEvent(new ParamEvent<string>("break")));
            }
            else
            {
                _scene.StateMachine.SendEvent(new ParamEvent<string>("break"));
            }
        }
        /// <summary>
        /// Identical to scene_break_anim_1 except for the "_auto" suffix in the string it sends.
        /// </summary>
        public void scene_break_anim_1_auto()
        {
            Log.Info("Sending event scene break_anim_1_auto");
            _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto"));
        }
        
        public void scene_break_anim_1_auto_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event scene break_anim_1_auto");
                Game.Marshal(() => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto")));
            }
            else
            {
                _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_1_auto"));
            }
        }
        /// <summary>
        /// Identical to scene_break_anim_0 except for the "_auto" suffix in the string it sends.
        /// </summary>
        public void scene_break_anim_0_auto()
        {
            Log.Info("Sending event scene break_anim_0_auto");
            _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto"));
        }
        
        public void scene_break_anim_0_auto_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event scene break_anim_0_auto");
                Game.Marshal(() => _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto")));
            }
            else
            {
                _scene.StateMachine.SendEvent(new ParamEvent<string>("break_anim_0_auto"));
            }
        }
        /// <summary>
        /// Sends "default" to the same scene state machine as the break events. Any return to a
        /// default look is up to that state machine, not to this class.
        /// </summary>
        public void scene_default()
        {
            Log.Info("Sending event scene default");
            _scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }
        
        public void scene_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event scene default");
                Game.Marshal(() => _scene.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Targets the next button's own state machine, which is separate from its Clicked event.
        /// Sending "dis" here does not detach OnnextClicked, so clicks still relay unless the state
        /// machine itself stops them.
        /// </summary>
        public void next_dis()
        {
            Log.Info("Sending event next dis");
            _next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }
        
        public void next_dis_Sync(bool marshal=true)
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
        /// <summary>
        /// "up" is also sent to _back and _buyBtn. Each button has its own state machine, so the
        /// event reaches only the button named in the method.
        /// </summary>
        public void next_up()
        {
            Log.Info("Sending event next up");
            _next.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }
        
        public void next_up_Sync(bool marshal=true)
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
        /// <summary>
        /// Sound events go through the same state machine as the visual ones, and this class keeps
        /// no record of which of the two sound strings was sent last.
        /// </summary>
        public void next_click_sound_play()
        {
            Log.Info("Sending event next click_sound_play");
            _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }
        
        public void next_click_sound_play_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event next click_sound_play");
                Game.Marshal(() => _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        public void next_click_sound_default()
        {
            Log.Info("Sending event next click_sound_default");
            _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }
        
        public void next_click_sound_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event next click_sound_default");
                Game.Marshal(() => _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Same "up" string as next_up, but sent to the back button's state machine.
        /// </summary>
        public void back_up()
        {
            Log.Info("Sending event back up");
            _back.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }
        
        public void back_up_Sync(bool marshal=true)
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
        /// Sends "dis" to the back button only; the next button is unaffected unless next_dis is
        /// also called.
        /// </summary>
        public void back_dis()
        {
            Log.Info("Sending event back dis");
            _back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }
        
        public void back_dis_Sync(bool marshal=true)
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
        public void back_click_sound_play()
        {
            Log.Info("Sending event back click_sound_play");
            _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }
        
        public void back_click_sound_play_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event back click_sound_play");
                Game.Marshal(() => _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        public void back_click_sound_default()
        {
            Log.Info("Sending event back click_sound_default");
            _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }
        
        public void back_click_sound_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event back click_sound_default");
                Game.Marshal(() => _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Clicks on next or back do not call the page methods. A subscriber to nextClicked or
        /// backClicked has to call page_page_1_0 or page_page_0 itself.
        /// </summary>
        public void page_page_1_0()
        {
            Log.Info("Sending event page page_1_0");
            _page.StateMachine.SendEvent(new ParamEvent<string>("page_1_0"));
        }
        
        public void page_page_1_0_Sync(bool marshal=true)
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
        /// <summary>
        /// Sends "page_0" to _page. No page index is stored here, so the caller decides which of
        /// the two page events fits the current state.
        /// </summary>
        public void page_page_0()
        {
            Log.Info("Sending event page page_0");
            _page.StateMachine.SendEvent(new ParamEvent<string>("page_0"));
        }
        
        public void page_page_0_Sync(bool marshal=true)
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
        /// No visibility flag is stored, so calling this twice sends "show_indicator" twice; any
        /// deduplication is up to the indicator's state machine.
        /// </summary>
        public void FullIndicator_show_indicator()
        {
            Log.Info("Sending event FullIndicator show_indicator");
            _fullIndicator.StateMachine.SendEvent(new ParamEvent<string>("show_indicator"));
        }
        
        public void FullIndicator_show_indicator_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event FullIndicator show_indicator");
                Game.Marshal(() => _fullIndicator.StateMachine.SendEvent(new ParamEvent<string>("show_indicator")));
            }
            else
            {
                _fullIndicator.StateMachine.SendEvent(new ParamEvent<string>("show_indicator"));
            }
        }
        /// <summary>
        /// Opposite string to FullIndicator_show_indicator, sent to the same node.
        /// </summary>
        public void FullIndicator_hide_indicator()
        {
            Log.Info("Sending event FullIndicator hide_indicator");
            _fullIndicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator"));
        }
        
        public void FullIndicator_hide_indicator_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event FullIndicator hide_indicator");
                Game.Marshal(() => _fullIndicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator")));
            }
            else
            {
                _fullIndicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator"));
            }
        }
        /// <summary>
        /// Like the indicator pair, the tap tip keeps its shown or hidden state only in its own
        /// state machine.
        /// </summary>
        public void tapTip_tapTipHide()
        {
            Log.Info("Sending event tapTip tapTipHide");
            _tapTip.StateMachine.SendEvent(new ParamEvent<string>("tapTipHide"));
        }
        
        public void tapTip_tapTipHide_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tapTip tapTipHide");
                Game.Marshal(() => _tapTip.StateMachine.SendEvent(new ParamEvent<string>("tapTipHide")));
            }
            else
            {
                _tapTip.StateMachine.SendEvent(new ParamEvent<string>("tapTipHide"));
            }
        }
        public void tapTip_tapTipShow()
        {
            Log.Info("Sending event tapTip tapTipShow");
            _tapTip.StateMachine.SendEvent(new ParamEvent<string>("tapTipShow"));
        }
        
        public void tapTip_tapTipShow_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tapTip tapTipShow");
                Game.Marshal(() => _tapTip.StateMachine.SendEvent(new ParamEvent<string>("tapTipShow")));
            }
            else
            {
                _tapTip.StateMachine.SendEvent(new ParamEvent<string>("tapTipShow"));
            }
        }
        /// <summary>
        /// Only the controller receives events. _boosterHolder and _boosterHolder_1 get no events
        /// from this class and are exposed only through their properties.
        /// </summary>
        public void boostersController_two_booster()
        {
            Log.Info("Sending event boostersController two_booster");
            _boostersController.StateMachine.SendEvent(new ParamEvent<string>("two_booster"));
        }
        
        public void boostersController_two_booster_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event boostersController two_booster");
                Game.Marshal(() => _boostersController.StateMachine.SendEvent(new ParamEvent<string>("two_booster")));
            }
            else
            {
                _boostersController.StateMachine.SendEvent(new ParamEvent<string>("two_booster"));
            }
        }
        public void boostersController_one_booster()
        {
            Log.Info("Sending event boostersController one_booster");
            _boostersController.StateMachine.SendEvent(new ParamEvent<string>("one_booster"));
        }
        
        public void boostersController_one_booster_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event boostersController one_booster");
                Game.Marshal(() => _boostersController.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
            }
            else
            {
                _boostersController.StateMachine.SendEvent(new ParamEvent<string>("one_booster"));
            }
        }
        /// <summary>
        /// "coins" goes to the same controller as the one_booster and two_booster events.
        /// </summary>
        public void boostersController_coins()
        {
            Log.Info("Sending event boostersController coins");
            _boostersController.StateMachine.SendEvent(new ParamEvent<string>("coins"));
        }
        
        public void boostersController_coins_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event boostersController coins");
                Game.Marshal(() => _boostersController.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            }
            else
            {
                _boostersController.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }
        /// <summary>
        /// The close info button's sound strings match those of the other buttons, but they reach
        /// only this button's state machine.
        /// </summary>
        public void CloseInfoBtn_click_sound_play()
        {
            Log.Info("Sending event CloseInfoBtn click_sound_play");
            _closeInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }
        
        public void CloseInfoBtn_click_sound_play_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseInfoBtn click_sound_play");
                Game.Marshal(() => _closeInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        public void CloseInfoBtn_click_sound_default()
        {
            Log.Info("Sending event CloseInfoBtn click_sound_default");
            _closeInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }
        
        public void CloseInfoBtn_click_sound_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseInfoBtn click_sound_default");
                Game.Marshal(() => _closeInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Sound event for the close button; its Clicked relay to CloseBtnClicked is independent of
        /// this call.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }
        
        public void CloseBtn_click_sound_play_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }
        
        public void CloseBtn_click_sound_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// "up" for the buy button, separate from next_up and back_up.
        /// </summary>
        public void BuyBtn_up()
        {
            Log.Info("Sending event BuyBtn up");
            _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }
        
        public void BuyBtn_up_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn up");
                Game.Marshal(() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Sends "hide" to the buy button's state machine. Its Clicked subscription stays in place,
        /// and this class does not stop the relay.
        /// </summary>
        public void BuyBtn_hide()
        {
            Log.Info("Sending event BuyBtn hide");
            _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
        
        public void BuyBtn_hide_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn hide");
                Game.Marshal(() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// The buy button's sound events target _buyBtn, the parent that _priceText was looked up
        /// from.
        /// </summary>
        public void BuyBtn_click_sound_play()
        {
            Log.Info("Sending event BuyBtn click_sound_play");
            _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }
        
        public void BuyBtn_click_sound_play_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn click_sound_play");
                Game.Marshal(() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        public void BuyBtn_click_sound_default()
        {
            Log.Info("Sending event BuyBtn click_sound_default");
            _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }
        
        public void BuyBtn_click_sound_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn click_sound_default");
                Game.Marshal(() => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Info button sound event. The matching click relays to InfoBtnClicked, and CloseInfoBtn
        /// has its own relay.
        /// </summary>
        public void InfoBtn_click_sound_play()
        {
            Log.Info("Sending event InfoBtn click_sound_play");
            _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }
        
        public void InfoBtn_click_sound_play_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event InfoBtn click_sound_play");
                Game.Marshal(() => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        public void InfoBtn_click_sound_default()
        {
            Log.Info("Sending event InfoBtn click_sound_default");
            _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }
        
        public void InfoBtn_click_sound_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event InfoBtn click_sound_default");
                Game.Marshal(() => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// The event is copied to a local before the null check, so a subscriber removed between
        /// check and call cannot cause a NullReferenceException. Since this method is virtual, an
        /// override that skips base stops nextClicked from being raised.
        /// </summary>
        protected virtual void OnnextClicked()
        {
            Log.Info("nextClicked");

            var handler = nextClicked;
            if (handler != null)
            {
                handler();
            }
        }
        /// <summary>
        /// Same relay pattern as OnnextClicked, for the back button.
        /// </summary>
        protected virtual void OnbackClicked()
        {
            Log.Info("backClicked");

            var handler = backClicked;
            if (handler != null)
            {
                handler();
            }
        }
        /// <summary>
        /// Relays the pig button's Clicked to PigBtnClicked after logging.
        /// </summary>
        protected virtual void OnPigBtnClicked()
        {
            Log.Info("PigBtnClicked");

            var handler = PigBtnClicked;
            if (handler != null)
            {
                handler();
            }
        }
        /// <summary>
        /// Relays the close info button's click; subscribers run in subscription order on the
        /// thread that raised Clicked.
        /// </summary>
        protected virtual void OnCloseInfoBtnClicked()
        {
            Log.Info("CloseInfoBtnClicked");

            var handler = CloseInfoBtnClicked;
            if (handler != null)
            {
                handler();
            }
        }
        /// <summary>
        /// Relays the close button's click to CloseBtnClicked.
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
        /// <summary>
        /// Nothing here catches exceptions, so an exception from a BuyBtnClicked subscriber
        /// propagates back to whatever raised the buy button's Clicked event.
        /// </summary>
        protected virtual void OnBuyBtnClicked()
        {
            Log.Info("BuyBtnClicked");

            var handler = BuyBtnClicked;
            if (handler != null)
            {
                handler();
            }
        }
        /// <summary>
        /// Relays the info button's click to InfoBtnClicked.
        /// </summary>
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");

            var handler = InfoBtnClicked;
            if (handler != null)
            {
                handler();
            }
        }


        /// <summary>
        /// Detaches the relays from each button, with null checks because a failed lookup can leave
        /// later button fields null. This runs regardless of the value of disposing. Subscribers to
        /// this class's own events are not cleared.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_next != null) _next.Clicked -= OnnextClicked; 
            if (_back != null) _back.Clicked -= OnbackClicked; 
            if (_pigBtn != null) _pigBtn.Clicked -= OnPigBtnClicked; 
            if (_closeInfoBtn != null) _closeInfoBtn.Clicked -= OnCloseInfoBtnClicked; 
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked; 
            if (_buyBtn != null) _buyBtn.Clicked -= OnBuyBtnClicked; 
            if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked; 

            // Called after the relays are detached, so the buttons are no longer wired to this
            // object when Node's own disposal runs.
            base.Dispose(disposing);
        }

    }
}
