/*
 * Wraps a prepared popup scene tree in a typed view. The constructor adopts the given root node,
 * then resolves 23 named descendants into fields, and the first one that cannot be found throws.
 * Seven button nodes have their Clicked events passed through virtual On…Clicked hooks to public
 * Action events that outside code subscribes to. The remaining public methods push fixed string
 * events into the StateMachine of the scene, page, indicator, tip, booster and button nodes. They
 * do this through ContextMarshaller.MarshalAsync, or, in the _Sync forms, through
 * ContextMarshaller.Marshal or a direct call. Dispose detaches the click handlers that
 * InitializeComponent attached.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// Subclasses reach the resolved nodes through the protected fields or the read-only
    /// properties, and can change click handling by overriding the On…Clicked hooks. Construction
    /// only succeeds when every required node is present under the given root.
    /// </summary>
    public class PopupsPiggyBankPopupRocketPiggyViewBase : Node
    {
        /// <summary>
        /// A single logger is shared by every instance and named with a fixed class-name string.
        /// The "Sending event" Info lines below are written when a sender method is called, not
        /// when a marshalled send actually runs, so the log can show a send that has not happened
        /// yet.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPiggyBankPopupRocketPiggyViewBase", null);

        #region Private properties
        /// <summary>
        /// The fields are assigned only in InitializeComponent, and after a successful constructor
        /// none of them is null. A subclass that reassigns one changes what its property returns
        /// and which node later sends reach, because the send lambdas read the field when they run.
        /// It also changes which button Dispose unsubscribes from.
        /// </summary>
        protected Node _root;
        protected Node _scene;
        protected ButtonNode _next;
        protected ButtonNode _back;
        protected Node _page;
        /// <summary>
        /// Text and other non-button nodes are resolved and exposed, but no method here writes to
        /// them. Callers fill them in through the properties.
        /// </summary>
        protected BitmapTextNode _winCounterText;
        protected ButtonNode _pigBtn;
        protected Node _fullIndicator;
        protected Node _tapTip;
        protected Node _content;
        /// <summary>
        /// This node is searched only inside _content. The two booster holders below are then
        /// searched only inside it, so same-named nodes elsewhere in the tree do not count.
        /// </summary>
        protected Node _boostersController;
        protected Node _boosterHolder_1;
        protected Node _boosterHolder;
        protected ButtonNode _closeInfoBtn;
        protected BitmapTextNode _winText;
        protected BitmapTextNode _loyaltyPoints;
        protected ButtonNode _closeBtn;
        protected ButtonNode _buyBtn;
        /// <summary>
        /// This node is looked up inside _buyBtn rather than _content. That is why _buyBtn has to
        /// be resolved first.
        /// </summary>
        protected BitmapTextNode _priceText;
        protected ButtonNode _infoBtn;
        protected ProgressBarNode _piggyProgress;
        protected BitmapTextNode _multiplierText2;
        protected BitmapTextNode _multiplierText;
        protected Node _piggyBankTouch;
        #endregion


        #region Public properties
        /// <summary>
        /// SceneRoot returns the root passed to the constructor. Scene returns the node named
        /// "scene" that was found by searching from that root.
        /// </summary>
        public Node SceneRoot => _root;
        public Node Scene => _scene;
        /// <summary>
        /// Each getter reads its field on every access. After a subclass reassigns a field, the
        /// property returns the new node at once.
        /// </summary>
        public ButtonNode Next => _next;
        public ButtonNode Back => _back;
        public Node Page => _page;
        public BitmapTextNode WinCounterText => _winCounterText;
        public ButtonNode PigBtn => _pigBtn;
        public Node FullIndicator => _fullIndicator;
        public Node TapTip => _tapTip;
        public Node Content => _content;
        public Node BoostersController => _boostersController;
        public Node BoosterHolder_1 => _boosterHolder_1;
        public Node BoosterHolder => _boosterHolder;
        public ButtonNode CloseInfoBtn => _closeInfoBtn;
        public BitmapTextNode WinText => _winText;
        public BitmapTextNode LoyaltyPoints => _loyaltyPoints;
        public ButtonNode CloseBtn => _closeBtn;
        public ButtonNode BuyBtn => _buyBtn;
        public BitmapTextNode PriceText => _priceText;
        public ButtonNode InfoBtn => _infoBtn;
        public ProgressBarNode PiggyProgress => _piggyProgress;
        public BitmapTextNode MultiplierText2 => _multiplierText2;
        public BitmapTextNode MultiplierText => _multiplierText;
        public Node PiggyBankTouch => _piggyBankTouch;
        #endregion
        #region Public events
        /// <summary>
        /// Each event is raised with no arguments after the matching button's Clicked fires, so a
        /// subscriber only learns which button it was. nextClicked and backClicked start in lower
        /// case, unlike the other five, and must be referenced exactly that way.
        /// </summary>
        public event Action nextClicked;
        public event Action backClicked;
        public event Action PigBtnClicked;
        public event Action CloseInfoBtnClicked;
        public event Action CloseBtnClicked;
        public event Action BuyBtnClicked;
        public event Action InfoBtnClicked;
        #endregion

        /// <summary>
        /// The base Node is built from root.Game and root.ContentManager, so a null root throws
        /// NullReferenceException before anything is logged. Next, root's BoundingRect is copied
        /// onto this wrapper, root is added as a child, and InitializeComponent resolves the named
        /// nodes. If a lookup fails, ViewVerificationException leaves the constructor, and no click
        /// handler has been attached by then.
        /// </summary>
        public PopupsPiggyBankPopupRocketPiggyViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        /// <summary>
        /// Only adds a trace line and calls Node.OnInitialize. None of the lookups depend on this
        /// step, because they all ran in the constructor.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        /// <summary>
        /// Traces and calls Node.OnDeinitialize. The click handlers stay attached at this point and
        /// are removed only in Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        #region Public methods
        /// <summary>
        /// Each node is found by searching from a parent that is already resolved, so the order
        /// matters. _scene is searched from root, and most controls from _scene. CloseInfoBtn,
        /// CloseBtn, BuyBtn, InfoBtn, winText and LoyaltyPoints come from _content, both booster
        /// holders from _boostersController, and _priceText from _buyBtn. Every result is checked
        /// at once, and a null one throws ViewVerificationException naming the field, which leaves
        /// the later fields unassigned. The seven Clicked handlers are attached only after all 23
        /// lookups succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _scene = _root.BfSearch<Node>("scene");
            if (_scene == null) throw new ViewVerificationException("Can not find field _scene");
            _next = _scene.BfSearch<ButtonNode>("next");
            if (_next == null) throw new ViewVerificationException("Can not find field _next");
            _back = _scene.BfSearch<ButtonNode>("back");
            if (_back == null) throw new ViewVerificationException("Can not find field _back");
            _page = _scene.BfSearch<Node>("page");
            if (_page == null) throw new ViewVerificationException("Can not find field _page");
            _winCounterText = _scene.BfSearch<BitmapTextNode>("winCounterText");
            if (_winCounterText == null) throw new ViewVerificationException("Can not find field _winCounterText");
            _pigBtn = _scene.BfSearch<ButtonNode>("PigBtn");
            if (_pigBtn == null) throw new ViewVerificationException("Can not find field _pigBtn");
            _fullIndicator = _scene.BfSearch<Node>("FullIndicator");
            if (_fullIndicator == null) throw new ViewVerificationException("Can not find field _fullIndicator");
            _tapTip = _scene.BfSearch<Node>("tapTip");
            if (_tapTip == null) throw new ViewVerificationException("Can not find field _tapTip");
            _content = _scene.BfSearch<Node>("Content");
            if (_content == null) throw new ViewVerificationException("Can not find field _content");
            _boostersController = _content.BfSearch<Node>("boostersController");
            if (_boostersController == null) throw new ViewVerificationException("Can not find field _boostersController");
            _boosterHolder_1 = _boostersController.BfSearch<Node>("boosterHolder_1");
            if (_boosterHolder_1 == null) throw new ViewVerificationException("Can not find field _boosterHolder_1");
            _boosterHolder = _boostersController.BfSearch<Node>("boosterHolder");
            if (_boosterHolder == null) throw new ViewVerificationException("Can not find field _boosterHolder");
            _closeInfoBtn = _content.BfSearch<ButtonNode>("CloseInfoBtn");
            if (_closeInfoBtn == null) throw new ViewVerificationException("Can not find field _closeInfoBtn");
            _winText = _content.BfSearch<BitmapTextNode>("winText");
            if (_winText == null) throw new ViewVerificationException("Can not find field _winText");
            _loyaltyPoints = _content.BfSearch<BitmapTextNode>("LoyaltyPoints");
            if (_loyaltyPoints == null) throw new ViewVerificationException("Can not find field _loyaltyPoints");
            _closeBtn = _content.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _buyBtn = _content.BfSearch<ButtonNode>("BuyBtn");
            if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");
            _priceText = _buyBtn.BfSearch<BitmapTextNode>("PriceText");
            if (_priceText == null) throw new ViewVerificationException("Can not find field _priceText");
            _infoBtn = _content.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
            _piggyProgress = _scene.BfSearch<ProgressBarNode>("PiggyProgress");
            if (_piggyProgress == null) throw new ViewVerificationException("Can not find field _piggyProgress");
            _multiplierText2 = _scene.BfSearch<BitmapTextNode>("MultiplierText2");
            if (_multiplierText2 == null) throw new ViewVerificationException("Can not find field _multiplierText2");
            _multiplierText = _scene.BfSearch<BitmapTextNode>("MultiplierText");
            if (_multiplierText == null) throw new ViewVerificationException("Can not find field _multiplierText");
            _piggyBankTouch = _scene.BfSearch<Node>("PiggyBankTouch");
            if (_piggyBankTouch == null) throw new ViewVerificationException("Can not find field _piggyBankTouch");
            _next.Clicked += OnnextClicked;
            _back.Clicked += OnbackClicked;
            _pigBtn.Clicked += OnPigBtnClicked;
            _closeInfoBtn.Clicked += OnCloseInfoBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
            _buyBtn.Clicked += OnBuyBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }
        /// <summary>
        /// Queues a send of "info" to _scene's state machine through
        /// ContextMarshaller.MarshalAsync, bound to Game. The method returns nothing and does not
        /// inspect any result of that call. The lambda reads _scene when it runs, not when it is
        /// queued.
        /// </summary>
        public void scene_info()
        {
            Log.Info("Sending event scene info");
            ContextMarshaller.MarshalAsync(Game, () =>
                _scene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("info"))
            );
        }

        /// <summary>
        /// With marshal true, the default, the same "info" send goes through
        /// ContextMarshaller.Marshal instead of MarshalAsync. With false, SendEvent runs directly
        /// on the calling thread and no log line is written.
        /// </summary>
        public void scene_info_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event scene info");
                ContextMarshaller.Marshal(Game, () =>
                    _scene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("info"))
                );
            }
            else
            {
                _scene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("info"));
            }
        }

        /// <summary>
        /// This sender differs from scene_break_anim_0_auto below only in its event string,
        /// "break_anim_0" versus "break_anim_0_auto". Both target _scene.
        /// </summary>
        public void scene_break_anim_0()
        {
            Log.Info("Sending event scene break_anim_0");
            ContextMarshaller.MarshalAsync(Game, () =>
                _scene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_0"))
            );
        }

        /// <summary>
        /// Worked example: scene_break_anim_0_Sync(false) calls _scene.StateMachine.SendEvent at
        /// once with a ParamEvent&lt;string&gt; carrying "break_anim_0". It writes no log line and
        /// does not involve ContextMarshaller.
        /// </summary>
        public void scene_break_anim_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event scene break_anim_0");
                ContextMarshaller.Marshal(Game, () =>
                    _scene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_0"))
                );
            }
            else
            {
                _scene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_0"));
            }
        }

        /// <summary>
        /// Same shape as scene_break_anim_0, but with "break_anim_1". A new
        /// ParamEvent&lt;string&gt; is built inside the lambda each time it runs, so two queued
        /// calls never share an event object.
        /// </summary>
        public void scene_break_anim_1()
        {
            Log.Info("Sending event scene break_anim_1");
            ContextMarshaller.MarshalAsync(Game, () =>
                _scene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_1"))
            );
        }

        /// <summary>
        /// By default this goes through ContextMarshaller.Marshal, and the Info line is written
        /// only on that branch, before the marshal call.
        /// </summary>
        public void scene_break_anim_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event scene break_anim_1");
                ContextMarshaller.Marshal(Game, () =>
                    _scene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_1"))
                );
            }
            else
            {
                _scene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_1"));
            }
        }

        /// <summary>
        /// Sends "break_auto". Repeated calls are not merged: each one queues its own separate
        /// send.
        /// </summary>
        public void scene_break_auto()
        {
            Log.Info("Sending event scene break_auto");
            ContextMarshaller.MarshalAsync(Game, () =>
                _scene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_auto"))
            );
        }

        /// <summary>
        /// Because marshal defaults to true, scene_break_auto_Sync() with no argument goes through
        /// Marshal rather than sending directly.
        /// </summary>
        public void scene_break_auto_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event scene break_auto");
                ContextMarshaller.Marshal(Game, () =>
                    _scene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_auto"))
                );
            }
            else
            {
                _scene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_auto"));
            }
        }

        /// <summary>
        /// Sends the plain "break" event. The string is passed unchanged, and this class does not
        /// check it against anything.
        /// </summary>
        public void scene_break()
        {
            Log.Info("Sending event scene break");
            ContextMarshaller.MarshalAsync(Game, () =>
                _scene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break"))
            );
        }

        /// <summary>
        /// As with every _Sync sender, passing false skips both the log line and the marshaller, so
        /// those sends leave no trace in the Info log.
        /// </summary>
        public void scene_break_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event scene break");
                ContextMarshaller.Marshal(Game, () =>
                    _scene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break"))
                );
            }
            else
            {
                _scene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break"));
            }
        }

        /// <summary>
        /// The "_auto" suffix belongs to the event string "break_anim_1_auto" itself. It is not a
        /// separate option of the send.
        /// </summary>
        public void scene_break_anim_1_auto()
        {
            Log.Info("Sending event scene break_anim_1_auto");
            ContextMarshaller.MarshalAsync(Game, () =>
                _scene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_1_auto"))
            );
        }

        /// <summary>
        /// Sends "break_anim_1_auto" to _scene, either through Marshal or directly when marshal is
        /// false.
        /// </summary>
        public void scene_break_anim_1_auto_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event scene break_anim_1_auto");
                ContextMarshaller.Marshal(Game, () =>
                    _scene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_1_auto"))
                );
            }
            else
            {
                _scene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_1_auto"));
            }
        }

        /// <summary>
        /// Queues "break_anim_0_auto" for _scene through MarshalAsync, the counterpart of
        /// scene_break_anim_1_auto.
        /// </summary>
        public void scene_break_anim_0_auto()
        {
            Log.Info("Sending event scene break_anim_0_auto");
            ContextMarshaller.MarshalAsync(Game, () =>
                _scene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_0_auto"))
            );
        }

        /// <summary>
        /// Sends "break_anim_0_auto" either through Marshal or directly on the calling thread.
        /// </summary>
        public void scene_break_anim_0_auto_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event scene break_anim_0_auto");
                ContextMarshaller.Marshal(Game, () =>
                    _scene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_0_auto"))
                );
            }
            else
            {
                _scene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_0_auto"));
            }
        }

        /// <summary>
        /// Queues "default" for _scene's state machine. It is the last of the eight scene-level
        /// event senders.
        /// </summary>
        public void scene_default()
        {
            Log.Info("Sending event scene default");
            ContextMarshaller.MarshalAsync(Game, () =>
                _scene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"))
            );
        }

        /// <summary>
        /// Sends "default" to _scene through Marshal, or directly and without logging when marshal
        /// is false.
        /// </summary>
        public void scene_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event scene default");
                ContextMarshaller.Marshal(Game, () =>
                    _scene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"))
                );
            }
            else
            {
                _scene.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Targets the state machine of the _next button itself, not _scene, with the event "dis".
        /// back_dis sends the same string to _back.
        /// </summary>
        public void next_dis()
        {
            Log.Info("Sending event next dis");
            ContextMarshaller.MarshalAsync(Game, () =>
                _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"))
            );
        }

        /// <summary>
        /// Sends "dis" to _next, either marshalled or directly.
        /// </summary>
        public void next_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next dis");
                ContextMarshaller.Marshal(Game, () =>
                    _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"))
                );
            }
            else
            {
                _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Queues "up" for _next. back_up and BuyBtn_up send the same string to their own buttons.
        /// </summary>
        public void next_up()
        {
            Log.Info("Sending event next up");
            ContextMarshaller.MarshalAsync(Game, () =>
                _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"))
            );
        }

        /// <summary>
        /// Sends "up" to _next through Marshal, or directly when marshal is false.
        /// </summary>
        public void next_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next up");
                ContextMarshaller.Marshal(Game, () =>
                    _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"))
                );
            }
            else
            {
                _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// The string "click_sound_play" is shared by the next, back, CloseInfoBtn, CloseBtn,
        /// BuyBtn and InfoBtn senders. Each of them reaches only its own button's state machine.
        /// </summary>
        public void next_click_sound_play()
        {
            Log.Info("Sending event next click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () =>
                _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"))
            );
        }

        /// <summary>
        /// Sends "click_sound_play" to _next, either marshalled or directly.
        /// </summary>
        public void next_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next click_sound_play");
                ContextMarshaller.Marshal(Game, () =>
                    _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"))
                );
            }
            else
            {
                _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Queues "click_sound_default" for _next. It is the companion event of
        /// next_click_sound_play.
        /// </summary>
        public void next_click_sound_default()
        {
            Log.Info("Sending event next click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () =>
                _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"))
            );
        }

        /// <summary>
        /// Sends "click_sound_default" to _next through Marshal, or directly when marshal is false.
        /// </summary>
        public void next_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next click_sound_default");
                ContextMarshaller.Marshal(Game, () =>
                    _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"))
                );
            }
            else
            {
                _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Queues "up" for _back. Calling it does not affect _next.
        /// </summary>
        public void back_up()
        {
            Log.Info("Sending event back up");
            ContextMarshaller.MarshalAsync(Game, () =>
                _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"))
            );
        }

        /// <summary>
        /// Sends "up" to _back, either marshalled or directly.
        /// </summary>
        public void back_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back up");
                ContextMarshaller.Marshal(Game, () =>
                    _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"))
                );
            }
            else
            {
                _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Queues "dis" for _back's state machine.
        /// </summary>
        public void back_dis()
        {
            Log.Info("Sending event back dis");
            ContextMarshaller.MarshalAsync(Game, () =>
                _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"))
            );
        }

        /// <summary>
        /// Sends "dis" to _back through Marshal, or directly without a log line.
        /// </summary>
        public void back_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back dis");
                ContextMarshaller.Marshal(Game, () =>
                    _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"))
                );
            }
            else
            {
                _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Queues "click_sound_play" for _back.
        /// </summary>
        public void back_click_sound_play()
        {
            Log.Info("Sending event back click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () =>
                _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"))
            );
        }

        /// <summary>
        /// Sends "click_sound_play" to _back, either marshalled or directly.
        /// </summary>
        public void back_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back click_sound_play");
                ContextMarshaller.Marshal(Game, () =>
                    _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"))
                );
            }
            else
            {
                _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Queues "click_sound_default" for _back.
        /// </summary>
        public void back_click_sound_default()
        {
            Log.Info("Sending event back click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () =>
                _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"))
            );
        }

        /// <summary>
        /// Sends "click_sound_default" to _back through Marshal, or directly when marshal is false.
        /// </summary>
        public void back_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back click_sound_default");
                ContextMarshaller.Marshal(Game, () =>
                    _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"))
                );
            }
            else
            {
                _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// The method name joins the node name "page" with the event name "page_1_0", which is why
        /// the prefix appears twice. The event actually sent to _page is "page_1_0".
        /// </summary>
        public void page_page_1_0()
        {
            Log.Info("Sending event page page_1_0");
            ContextMarshaller.MarshalAsync(Game, () =>
                _page.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("page_1_0"))
            );
        }

        /// <summary>
        /// Sends "page_1_0" to _page, either marshalled or directly.
        /// </summary>
        public void page_page_1_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event page page_1_0");
                ContextMarshaller.Marshal(Game, () =>
                    _page.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("page_1_0"))
                );
            }
            else
            {
                _page.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("page_1_0"));
            }
        }

        /// <summary>
        /// Queues "page_0" for _page, the second of the two page events.
        /// </summary>
        public void page_page_0()
        {
            Log.Info("Sending event page page_0");
            ContextMarshaller.MarshalAsync(Game, () =>
                _page.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("page_0"))
            );
        }

        /// <summary>
        /// Sends "page_0" to _page through Marshal, or directly when marshal is false.
        /// </summary>
        public void page_page_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event page page_0");
                ContextMarshaller.Marshal(Game, () =>
                    _page.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("page_0"))
                );
            }
            else
            {
                _page.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("page_0"));
            }
        }
        /// <summary>
        /// Sends "show_indicator" to _fullIndicator's state machine. FullIndicator_hide_indicator
        /// sends the matching "hide_indicator".
        /// </summary>
        public void FullIndicator_show_indicator()
        {
            Log.Info("Sending event FullIndicator show_indicator");
            ContextMarshaller.MarshalAsync(Game, () =>
                _fullIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_indicator"))
            );
        }

        /// <summary>
        /// Sends "show_indicator" either marshalled or directly.
        /// </summary>
        public void FullIndicator_show_indicator_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event FullIndicator show_indicator");
                ContextMarshaller.Marshal(Game, () =>
                    _fullIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_indicator"))
                );
            }
            else
            {
                _fullIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_indicator"));
            }
        }

        /// <summary>
        /// Queues "hide_indicator" for _fullIndicator. Calling this and the show method in turn
        /// queues two independent sends, and nothing here cancels the first one.
        /// </summary>
        public void FullIndicator_hide_indicator()
        {
            Log.Info("Sending event FullIndicator hide_indicator");
            ContextMarshaller.MarshalAsync(Game, () =>
                _fullIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_indicator"))
            );
        }

        /// <summary>
        /// Sends "hide_indicator" through Marshal, or directly and without a log line.
        /// </summary>
        public void FullIndicator_hide_indicator_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event FullIndicator hide_indicator");
                ContextMarshaller.Marshal(Game, () =>
                    _fullIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_indicator"))
                );
            }
            else
            {
                _fullIndicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_indicator"));
            }
        }

        /// <summary>
        /// Queues "tapTipHide" for _tapTip. Unlike most events here, this name starts with the node
        /// name, in camel case.
        /// </summary>
        public void tapTip_tapTipHide()
        {
            Log.Info("Sending event tapTip tapTipHide");
            ContextMarshaller.MarshalAsync(Game, () =>
                _tapTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tapTipHide"))
            );
        }

        /// <summary>
        /// Sends "tapTipHide" to _tapTip, either marshalled or directly.
        /// </summary>
        public void tapTip_tapTipHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tapTip tapTipHide");
                ContextMarshaller.Marshal(Game, () =>
                    _tapTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tapTipHide"))
                );
            }
            else
            {
                _tapTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tapTipHide"));
            }
        }

        /// <summary>
        /// Queues "tapTipShow" for _tapTip.
        /// </summary>
        public void tapTip_tapTipShow()
        {
            Log.Info("Sending event tapTip tapTipShow");
            ContextMarshaller.MarshalAsync(Game, () =>
                _tapTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tapTipShow"))
            );
        }

        /// <summary>
        /// Sends "tapTipShow" to _tapTip through Marshal, or directly when marshal is false.
        /// </summary>
        public void tapTip_tapTipShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tapTip tapTipShow");
                ContextMarshaller.Marshal(Game, () =>
                    _tapTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tapTipShow"))
                );
            }
            else
            {
                _tapTip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tapTipShow"));
            }
        }
        /// <summary>
        /// Sends "two_booster" to _boostersController, the node under _content that holds both
        /// booster holders. No code here changes boosterHolder or boosterHolder_1 directly.
        /// </summary>
        public void boostersController_two_booster()
        {
            Log.Info("Sending event boostersController two_booster");
            ContextMarshaller.MarshalAsync(Game, () =>
                _boostersController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("two_booster"))
            );
        }

        /// <summary>
        /// Sends "two_booster" either marshalled or directly.
        /// </summary>
        public void boostersController_two_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boostersController two_booster");
                ContextMarshaller.Marshal(Game, () =>
                    _boostersController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("two_booster"))
                );
            }
            else
            {
                _boostersController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("two_booster"));
            }
        }

        /// <summary>
        /// Queues "one_booster" for _boostersController.
        /// </summary>
        public void boostersController_one_booster()
        {
            Log.Info("Sending event boostersController one_booster");
            ContextMarshaller.MarshalAsync(Game, () =>
                _boostersController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster"))
            );
        }

        /// <summary>
        /// Sends "one_booster" through Marshal, or directly without logging.
        /// </summary>
        public void boostersController_one_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boostersController one_booster");
                ContextMarshaller.Marshal(Game, () =>
                    _boostersController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster"))
                );
            }
            else
            {
                _boostersController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster"));
            }
        }

        /// <summary>
        /// Queues "coins" for _boostersController, the third of its events.
        /// </summary>
        public void boostersController_coins()
        {
            Log.Info("Sending event boostersController coins");
            ContextMarshaller.MarshalAsync(Game, () =>
                _boostersController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"))
            );
        }

        /// <summary>
        /// Sends "coins" either marshalled or directly.
        /// </summary>
        public void boostersController_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boostersController coins");
                ContextMarshaller.Marshal(Game, () =>
                    _boostersController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"))
                );
            }
            else
            {
                _boostersController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
            }
        }
        /// <summary>
        /// Queues "click_sound_play" for _closeInfoBtn, a button resolved under _content.
        /// </summary>
        public void CloseInfoBtn_click_sound_play()
        {
            Log.Info("Sending event CloseInfoBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () =>
                _closeInfoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"))
            );
        }

        /// <summary>
        /// Sends "click_sound_play" to _closeInfoBtn, either marshalled or directly.
        /// </summary>
        public void CloseInfoBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseInfoBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () =>
                    _closeInfoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"))
                );
            }
            else
            {
                _closeInfoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Queues "click_sound_default" for _closeInfoBtn.
        /// </summary>
        public void CloseInfoBtn_click_sound_default()
        {
            Log.Info("Sending event CloseInfoBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () =>
                _closeInfoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"))
            );
        }

        /// <summary>
        /// Sends "click_sound_default" to _closeInfoBtn through Marshal, or directly.
        /// </summary>
        public void CloseInfoBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseInfoBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () =>
                    _closeInfoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"))
                );
            }
            else
            {
                _closeInfoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Queues "click_sound_play" for _closeBtn. _closeBtn and _closeInfoBtn are separate nodes
        /// with separate state machines.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () =>
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"))
            );
        }

        /// <summary>
        /// Sends "click_sound_play" to _closeBtn, either marshalled or directly.
        /// </summary>
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () =>
                    _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"))
                );
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Queues "click_sound_default" for _closeBtn.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () =>
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"))
            );
        }

        /// <summary>
        /// Sends "click_sound_default" to _closeBtn through Marshal, or directly when marshal is
        /// false.
        /// </summary>
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () =>
                    _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"))
                );
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// _buyBtn has the most senders of any button here: "up", "hide" and the two click sound
        /// events. This one queues "up".
        /// </summary>
        public void BuyBtn_up()
        {
            Log.Info("Sending event BuyBtn up");
            ContextMarshaller.MarshalAsync(Game, () =>
                _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"))
            );
        }

        /// <summary>
        /// Sends "up" to _buyBtn, either marshalled or directly.
        /// </summary>
        public void BuyBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn up");
                ContextMarshaller.Marshal(Game, () =>
                    _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"))
                );
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sends "hide" only to _buyBtn's state machine. The Clicked subscription made in
        /// InitializeComponent stays in place, so this class still raises BuyBtnClicked whenever
        /// the button reports a click.
        /// </summary>
        public void BuyBtn_hide()
        {
            Log.Info("Sending event BuyBtn hide");
            ContextMarshaller.MarshalAsync(Game, () =>
                _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"))
            );
        }

        /// <summary>
        /// Sends "hide" through Marshal, or directly without a log line.
        /// </summary>
        public void BuyBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn hide");
                ContextMarshaller.Marshal(Game, () =>
                    _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"))
                );
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Queues "click_sound_play" for _buyBtn.
        /// </summary>
        public void BuyBtn_click_sound_play()
        {
            Log.Info("Sending event BuyBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () =>
                _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"))
            );
        }

        /// <summary>
        /// Sends "click_sound_play" to _buyBtn, either marshalled or directly.
        /// </summary>
        public void BuyBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () =>
                    _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"))
                );
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Queues "click_sound_default" for _buyBtn.
        /// </summary>
        public void BuyBtn_click_sound_default()
        {
            Log.Info("Sending event BuyBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () =>
                _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"))
            );
        }

        /// <summary>
        /// Sends "click_sound_default" to _buyBtn through Marshal, or directly.
        /// </summary>
        public void BuyBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BuyBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () =>
                    _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"))
                );
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Queues "click_sound_play" for _infoBtn. _pigBtn has no sender at all and only raises
        /// PigBtnClicked.
        /// </summary>
        public void InfoBtn_click_sound_play()
        {
            Log.Info("Sending event InfoBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () =>
                _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"))
            );
        }

        /// <summary>
        /// Sends "click_sound_play" to _infoBtn, either marshalled or directly.
        /// </summary>
        public void InfoBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InfoBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () =>
                    _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"))
                );
            }
            else
            {
                _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Queues "click_sound_default" for _infoBtn. It is the last of the state-machine senders.
        /// </summary>
        public void InfoBtn_click_sound_default()
        {
            Log.Info("Sending event InfoBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () =>
                _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"))
            );
        }

        /// <summary>
        /// Sends "click_sound_default" to _infoBtn through Marshal, or directly when marshal is
        /// false.
        /// </summary>
        public void InfoBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InfoBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () =>
                    _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"))
                );
            }
            else
            {
                _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        #endregion

        #region Protected methods
        /// <summary>
        /// Attached to _next.Clicked in InitializeComponent. It logs, then invokes nextClicked only
        /// if at least one handler is subscribed, so a click with no subscribers is just logged. An
        /// override that does not call base stops the public event from firing.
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
        /// Attached to _back.Clicked. It logs the click and raises backClicked when anyone is
        /// subscribed.
        /// </summary>
        protected virtual void OnbackClicked()
        {
            Log.Info("backClicked");
            if (backClicked != null)
            {
                backClicked();
            }
        }
        /// <summary>
        /// Handles _pigBtn.Clicked and raises PigBtnClicked in the same null-checked way.
        /// </summary>
        protected virtual void OnPigBtnClicked()
        {
            Log.Info("PigBtnClicked");
            if (PigBtnClicked != null)
            {
                PigBtnClicked();
            }
        }
        /// <summary>
        /// Handles _closeInfoBtn.Clicked and raises CloseInfoBtnClicked.
        /// </summary>
        protected virtual void OnCloseInfoBtnClicked()
        {
            Log.Info("CloseInfoBtnClicked");
            if (CloseInfoBtnClicked != null)
            {
                CloseInfoBtnClicked();
            }
        }
        /// <summary>
        /// Handles _closeBtn.Clicked and raises CloseBtnClicked. It does not close or dispose
        /// anything by itself.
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
        /// Handles _buyBtn.Clicked and raises BuyBtnClicked. This class takes no other action on
        /// the click.
        /// </summary>
        protected virtual void OnBuyBtnClicked()
        {
            Log.Info("BuyBtnClicked");
            if (BuyBtnClicked != null)
            {
                BuyBtnClicked();
            }
        }
        /// <summary>
        /// Handles _infoBtn.Clicked and raises InfoBtnClicked.
        /// </summary>
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");
            if (InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }
        /// <summary>
        /// Removes the seven click handlers before calling Node.Dispose, whether disposing is true
        /// or false. The null checks skip fields that were never assigned. A button field that a
        /// subclass replaced is unsubscribed from the replacement node, not the one found at
        /// construction.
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

            base.Dispose(disposing);
        }
        #endregion
    }
}
