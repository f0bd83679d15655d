/*
 * Wraps a scene tree, passed in as root, in a Node subclass. The constructor attaches root, then
 * InitializeComponent finds named descendants once, stores them in protected fields and exposes
 * them through read-only properties. A failed lookup throws ViewVerificationException, so a
 * finished instance holds no null field. Four button Clicked events are forwarded through virtual
 * handlers as public Action events, and Dispose detaches them. The remaining public methods each
 * send one fixed string event to one node's state machine, in pairs: one always routes through
 * ContextMarshaller.MarshalAsync, while the _Sync one routes through ContextMarshaller.Marshal, or
 * calls SendEvent directly when marshal is false.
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
    /// Game and ContentManager are taken from root in the base-constructor call, so the view is
    /// built on the same Game and ContentManager as the tree it wraps.
    /// </summary>
    public class PopupsLevelUpChallengeLottoViewBase : Node
    {
        /// <summary>
        /// _root holds the constructor argument. Every other field is found beneath it, either
        /// straight under _modes or under a node that was itself found under _modes.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected Node _soundBg;
        /// <summary>
        /// _closeBtn, _closeBtn_free, _playBtn_paid and _playBtn are the four ButtonNode fields.
        /// Each one's Clicked is subscribed at the end of InitializeComponent and unsubscribed in
        /// Dispose, and each gets its own play_sound and stop_sound senders.
        /// </summary>
        protected ButtonNode _closeBtn;
        protected Node _winController;
        /// <summary>
        /// _boosterCount_1, _boosterHolder_1, _boosterCount and _boosterHolder are four separate
        /// lookups under _winController. The _1 suffix is part of the searched scene name and is
        /// not an index used by this class.
        /// </summary>
        protected BitmapTextNode _boosterCount_1;
        protected Node _boosterHolder_1;
        protected BitmapTextNode _boosterCount;
        protected Node _boosterHolder;
        protected ButtonNode _closeBtn_free;
        protected ButtonNode _playBtn_paid;
        /// <summary>
        /// _priceTxt is searched for under _playBtn_paid rather than under _modes, so it has to sit
        /// inside that button in the scene.
        /// </summary>
        protected BitmapTextNode _priceTxt;
        /// <summary>
        /// _boardPrizePaidStates is the parent for the five _ballBoard_N_paid lookups, with N from
        /// 0 to 4. Each of those in turn yields a node named prizeTxt, stored in the matching
        /// _ballBoard_N_paidprizeTxt field.
        /// </summary>
        protected Node _boardPrizePaidStates;
        protected Node _ballBoard_0_paid;
        protected BitmapTextNode _ballBoard_0_paidprizeTxt;
        protected Node _ballBoard_1_paid;
        protected BitmapTextNode _ballBoard_1_paidprizeTxt;
        protected Node _ballBoard_2_paid;
        protected BitmapTextNode _ballBoard_2_paidprizeTxt;
        protected Node _ballBoard_3_paid;
        protected BitmapTextNode _ballBoard_3_paidprizeTxt;
        protected Node _ballBoard_4_paid;
        protected BitmapTextNode _ballBoard_4_paidprizeTxt;
        /// <summary>
        /// _listener is found under _modes and exposed through Listener. As with every field here,
        /// construction fails if the scene lacks it.
        /// </summary>
        protected Node _listener;
        /// <summary>
        /// _winBall and _winBall_paid receive the same six event strings, winBall_0 to winBall_4
        /// and empty_winBall. Only the field a sender uses decides which of the two state machines
        /// gets them.
        /// </summary>
        protected Node _winBall;
        /// <summary>
        /// _winBallParticles and _winBallPaidParticles likewise share the event names
        /// particles_play and particles_stop.
        /// </summary>
        protected Node _winBallParticles;
        /// <summary>
        /// _orbs and _orbsPaid share nine event names: orbs_start, orbs_loop_0, orbs_loop_1,
        /// orbs_stop_0 to orbs_stop_4 and orbs_static.
        /// </summary>
        protected Node _orbs;
        protected ButtonNode _playBtn;
        /// <summary>
        /// _boardPrizeStates mirrors _boardPrizePaidStates. It has five _ballBoard_N children, each
        /// holding its own prizeTxt, and it receives the same six board event names.
        /// </summary>
        protected Node _boardPrizeStates;
        /// <summary>
        /// All ten prize text fields are looked up with the same name, prizeTxt. The search start
        /// tells them apart, so each board node is resolved before its text, and the text search
        /// begins at that board.
        /// </summary>
        protected Node _ballBoard_0;
        protected BitmapTextNode _ballBoard_0prizeTxt;
        protected Node _ballBoard_1;
        protected BitmapTextNode _ballBoard_1prizeTxt;
        protected Node _ballBoard_2;
        protected BitmapTextNode _ballBoard_2prizeTxt;
        protected Node _ballBoard_3;
        protected BitmapTextNode _ballBoard_3prizeTxt;
        protected Node _ballBoard_4;
        protected BitmapTextNode _ballBoard_4prizeTxt;
        /// <summary>
        /// _winBall_paid and _winBallPaidParticles are searched for under _modes, like their
        /// unsuffixed counterparts. The scene has to contain both sets for construction to succeed.
        /// </summary>
        protected Node _winBall_paid;
        protected Node _winBallPaidParticles;
        protected Node _orbsPaid;

        /// <summary>
        /// SceneRoot returns the node given to the constructor. That node has also been added as
        /// this view's child, so it is the top of the tree the view wraps.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root;}
        }
        /// <summary>
        /// Modes is the node whose state machine receives free_to_paid, hide and show_free from the
        /// Modes_ senders.
        /// </summary>
        public Node Modes
        {
            get { return _modes;}
        }
        public Node SoundBg
        {
            get { return _soundBg;}
        }
        public ButtonNode CloseBtn
        {
            get { return _closeBtn;}
        }
        public Node WinController
        {
            get { return _winController;}
        }
        /// <summary>
        /// BoosterCount_1 and BoosterCount are text nodes under WinController. No method here
        /// writes to them, so any content they show is set by callers through these getters.
        /// </summary>
        public BitmapTextNode BoosterCount_1
        {
            get { return _boosterCount_1;}
        }
        public Node BoosterHolder_1
        {
            get { return _boosterHolder_1;}
        }
        public BitmapTextNode BoosterCount
        {
            get { return _boosterCount;}
        }
        public Node BoosterHolder
        {
            get { return _boosterHolder;}
        }
        public ButtonNode CloseBtn_free
        {
            get { return _closeBtn_free;}
        }
        public ButtonNode PlayBtn_paid
        {
            get { return _playBtn_paid;}
        }
        /// <summary>
        /// PriceTxt is the text node nested in the PlayBtn_paid button.
        /// </summary>
        public BitmapTextNode PriceTxt
        {
            get { return _priceTxt;}
        }
        /// <summary>
        /// The BallBoard_N_paid and BallBoard_N_paidprizeTxt getters that follow cover N from 0 to
        /// 4 within the paid board group.
        /// </summary>
        public Node BoardPrizePaidStates
        {
            get { return _boardPrizePaidStates;}
        }
        public Node BallBoard_0_paid
        {
            get { return _ballBoard_0_paid;}
        }
        public BitmapTextNode BallBoard_0_paidprizeTxt
        {
            get { return _ballBoard_0_paidprizeTxt;}
        }
        public Node BallBoard_1_paid
        {
            get { return _ballBoard_1_paid;}
        }
        public BitmapTextNode BallBoard_1_paidprizeTxt
        {
            get { return _ballBoard_1_paidprizeTxt;}
        }
        public Node BallBoard_2_paid
        {
            get { return _ballBoard_2_paid;}
        }
        public BitmapTextNode BallBoard_2_paidprizeTxt
        {
            get { return _ballBoard_2_paidprizeTxt;}
        }
        public Node BallBoard_3_paid
        {
            get { return _ballBoard_3_paid;}
        }
        public BitmapTextNode BallBoard_3_paidprizeTxt
        {
            get { return _ballBoard_3_paidprizeTxt;}
        }
        public Node BallBoard_4_paid
        {
            get { return _ballBoard_4_paid;}
        }
        public BitmapTextNode BallBoard_4_paidprizeTxt
        {
            get { return _ballBoard_4_paidprizeTxt;}
        }
        public Node Listener
        {
            get { return _listener;}
        }
        public Node WinBall
        {
            get { return _winBall;}
        }
        public Node WinBallParticles
        {
            get { return _winBallParticles;}
        }
        public Node Orbs
        {
            get { return _orbs;}
        }
        public ButtonNode PlayBtn
        {
            get { return _playBtn;}
        }
        public Node BoardPrizeStates
        {
            get { return _boardPrizeStates;}
        }
        /// <summary>
        /// BallBoard_0 to BallBoard_4 and their prizeTxt getters are the boardPrizeStates
        /// counterparts of the paid ones above. They hold different node instances, found under a
        /// different parent.
        /// </summary>
        public Node BallBoard_0
        {
            get { return _ballBoard_0;}
        }
        public BitmapTextNode BallBoard_0prizeTxt
        {
            get { return _ballBoard_0prizeTxt;}
        }
        public Node BallBoard_1
        {
            get { return _ballBoard_1;}
        }
        public BitmapTextNode BallBoard_1prizeTxt
        {
            get { return _ballBoard_1prizeTxt;}
        }
        public Node BallBoard_2
        {
            get { return _ballBoard_2;}
        }
        public BitmapTextNode BallBoard_2prizeTxt
        {
            get { return _ballBoard_2prizeTxt;}
        }
        public Node BallBoard_3
        {
            get { return _ballBoard_3;}
        }
        public BitmapTextNode BallBoard_3prizeTxt
        {
            get { return _ballBoard_3prizeTxt;}
        }
        public Node BallBoard_4
        {
            get { return _ballBoard_4;}
        }
        public BitmapTextNode BallBoard_4prizeTxt
        {
            get { return _ballBoard_4prizeTxt;}
        }
        public Node WinBall_paid
        {
            get { return _winBall_paid;}
        }
        public Node WinBallPaidParticles
        {
            get { return _winBallPaidParticles;}
        }
        public Node OrbsPaid
        {
            get { return _orbsPaid;}
        }

        /// <summary>
        /// Each of these four events is raised by the matching On...Clicked method when its
        /// button's Clicked fires. They are plain Actions, so a handler learns which button was
        /// pressed but receives no click data.
        /// </summary>
        public event Action closeBtnClicked;
        public event Action closeBtn_freeClicked;
        public event Action playBtn_paidClicked;
        public event Action playBtnClicked;

        /// <summary>
        /// root must not be null: root.Game is read in the base-constructor call before this body
        /// runs, so a null root throws there.
        /// </summary>
        public PopupsLevelUpChallengeLottoViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            // Log is a static readonly field. It is initialised before any instance constructor
            // runs, so it can be used here even though it is declared further down.
            Log.Trace("Constructor");
            // The view takes root's BoundingRect as its own before root is added as a child.
            BoundingRect = root.BoundingRect;
            // root is attached before InitializeComponent runs. If a lookup then throws, the
            // exception leaves the constructor and no instance reaches the caller.
            AddChild(root);
            // Lookups and click subscriptions happen once, here. The fields keep the references
            // found at this point, so nodes replaced in the tree later are not picked up.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only traces and defers to the base. An override in a subclass that skips the base call
        /// also skips whatever Node.OnInitialize does.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize: it traces and then runs the base deinitialisation, and adds
        /// nothing else.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// There is one logger per class, named by a string literal rather than derived from the
        /// type, so renaming the class leaves log output under the old name. Every Trace and Info
        /// call in this file writes through it.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsLevelUpChallengeLottoViewBase");

        /// <summary>
        /// Resolves fields in a fixed order, each with BfSearch&lt;T&gt; on a parent assigned
        /// earlier in the same method, and throws ViewVerificationException naming the field on the
        /// first null result. The order matters: _modes comes first, _winController before the
        /// booster nodes, _playBtn_paid before _priceTxt, each board group before its boards, and
        /// each board before its prizeTxt. The four Clicked subscriptions are made only after every
        /// lookup has passed, so a failed verification leaves no handler attached to any button.
        /// Adding a field means adding its lookup after its parent's.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _soundBg = _modes.BfSearch<Node>("soundBg");
            if (_soundBg == null)
                throw new ViewVerificationException("Can not find field _soundBg");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            _winController = _modes.BfSearch<Node>("winController");
            if (_winController == null)
                throw new ViewVerificationException("Can not find field _winController");
            _boosterCount_1 = _winController.BfSearch<BitmapTextNode>("boosterCount_1");
            if (_boosterCount_1 == null)
                throw new ViewVerificationException("Can not find field _boosterCount_1");
            _boosterHolder_1 = _winController.BfSearch<Node>("boosterHolder_1");
            if (_boosterHolder_1 == null)
                throw new ViewVerificationException("Can not find field _boosterHolder_1");
            _boosterCount = _winController.BfSearch<BitmapTextNode>("boosterCount");
            if (_boosterCount == null)
                throw new ViewVerificationException("Can not find field _boosterCount");
            _boosterHolder = _winController.BfSearch<Node>("boosterHolder");
            if (_boosterHolder == null)
                throw new ViewVerificationException("Can not find field _boosterHolder");
            _closeBtn_free = _modes.BfSearch<ButtonNode>("closeBtn_free");
            if (_closeBtn_free == null)
                throw new ViewVerificationException("Can not find field _closeBtn_free");
            _playBtn_paid = _modes.BfSearch<ButtonNode>("playBtn_paid");
            if (_playBtn_paid == null)
                throw new ViewVerificationException("Can not find field _playBtn_paid");
            _priceTxt = _playBtn_paid.BfSearch<BitmapTextNode>("priceTxt");
            if (_priceTxt == null)
                throw new ViewVerificationException("Can not find field _priceTxt");
            _boardPrizePaidStates = _modes.BfSearch<Node>("boardPrizePaidStates");
            if (_boardPrizePaidStates == null)
                throw new ViewVerificationException("Can not find field _boardPrizePaidStates");
            _ballBoard_0_paid = _boardPrizePaidStates.BfSearch<Node>("ballBoard_0_paid");
            if (_ballBoard_0_paid == null)
                throw new ViewVerificationException("Can not find field _ballBoard_0_paid");
            _ballBoard_0_paidprizeTxt = _ballBoard_0_paid.BfSearch<BitmapTextNode>("prizeTxt");
            if (_ballBoard_0_paidprizeTxt == null)
                throw new ViewVerificationException("Can not find field _ballBoard_0_paidprizeTxt");
            _ballBoard_1_paid = _boardPrizePaidStates.BfSearch<Node>("ballBoard_1_paid");
            if (_ballBoard_1_paid == null)
                throw new ViewVerificationException("Can not find field _ballBoard_1_paid");
            _ballBoard_1_paidprizeTxt = _ballBoard_1_paid.BfSearch<BitmapTextNode>("prizeTxt");
            if (_ballBoard_1_paidprizeTxt == null)
                throw new ViewVerificationException("Can not find field _ballBoard_1_paidprizeTxt");
            _ballBoard_2_paid = _boardPrizePaidStates.BfSearch<Node>("ballBoard_2_paid");
            if (_ballBoard_2_paid == null)
                throw new ViewVerificationException("Can not find field _ballBoard_2_paid");
            _ballBoard_2_paidprizeTxt = _ballBoard_2_paid.BfSearch<BitmapTextNode>("prizeTxt");
            if (_ballBoard_2_paidprizeTxt == null)
                throw new ViewVerificationException("Can not find field _ballBoard_2_paidprizeTxt");
            _ballBoard_3_paid = _boardPrizePaidStates.BfSearch<Node>("ballBoard_3_paid");
            if (_ballBoard_3_paid == null)
                throw new ViewVerificationException("Can not find field _ballBoard_3_paid");
            _ballBoard_3_paidprizeTxt = _ballBoard_3_paid.BfSearch<BitmapTextNode>("prizeTxt");
            if (_ballBoard_3_paidprizeTxt == null)
                throw new ViewVerificationException("Can not find field _ballBoard_3_paidprizeTxt");
            _ballBoard_4_paid = _boardPrizePaidStates.BfSearch<Node>("ballBoard_4_paid");
            if (_ballBoard_4_paid == null)
                throw new ViewVerificationException("Can not find field _ballBoard_4_paid");
            _ballBoard_4_paidprizeTxt = _ballBoard_4_paid.BfSearch<BitmapTextNode>("prizeTxt");
            if (_ballBoard_4_paidprizeTxt == null)
                throw new ViewVerificationException("Can not find field _ballBoard_4_paidprizeTxt");
            _listener = _modes.BfSearch<Node>("listener");
            if (_listener == null)
                throw new ViewVerificationException("Can not find field _listener");
            _winBall = _modes.BfSearch<Node>("winBall");
            if (_winBall == null)
                throw new ViewVerificationException("Can not find field _winBall");
            _winBallParticles = _modes.BfSearch<Node>("winBallParticles");
            if (_winBallParticles == null)
                throw new ViewVerificationException("Can not find field _winBallParticles");
            _orbs = _modes.BfSearch<Node>("orbs");
            if (_orbs == null)
                throw new ViewVerificationException("Can not find field _orbs");
            _playBtn = _modes.BfSearch<ButtonNode>("playBtn");
            if (_playBtn == null)
                throw new ViewVerificationException("Can not find field _playBtn");
            _boardPrizeStates = _modes.BfSearch<Node>("boardPrizeStates");
            if (_boardPrizeStates == null)
                throw new ViewVerificationException("Can not find field _boardPrizeStates");
            _ballBoard_0 = _boardPrizeStates.BfSearch<Node>("ballBoard_0");
            if (_ballBoard_0 == null)
                throw new ViewVerificationException("Can not find field _ballBoard_0");
            _ballBoard_0prizeTxt = _ballBoard_0.BfSearch<BitmapTextNode>("prizeTxt");
            if (_ballBoard_0prizeTxt == null)
                throw new ViewVerificationException("Can not find field _ballBoard_0prizeTxt");
            _ballBoard_1 = _boardPrizeStates.BfSearch<Node>("ballBoard_1");
            if (_ballBoard_1 == null)
                throw new ViewVerificationException("Can not find field _ballBoard_1");
            _ballBoard_1prizeTxt = _ballBoard_1.BfSearch<BitmapTextNode>("prizeTxt");
            if (_ballBoard_1prizeTxt == null)
                throw new ViewVerificationException("Can not find field _ballBoard_1prizeTxt");
            _ballBoard_2 = _boardPrizeStates.BfSearch<Node>("ballBoard_2");
            if (_ballBoard_2 == null)
                throw new ViewVerificationException("Can not find field _ballBoard_2");
            _ballBoard_2prizeTxt = _ballBoard_2.BfSearch<BitmapTextNode>("prizeTxt");
            if (_ballBoard_2prizeTxt == null)
                throw new ViewVerificationException("Can not find field _ballBoard_2prizeTxt");
            _ballBoard_3 = _boardPrizeStates.BfSearch<Node>("ballBoard_3");
            if (_ballBoard_3 == null)
                throw new ViewVerificationException("Can not find field _ballBoard_3");
            _ballBoard_3prizeTxt = _ballBoard_3.BfSearch<BitmapTextNode>("prizeTxt");
            if (_ballBoard_3prizeTxt == null)
                throw new ViewVerificationException("Can not find field _ballBoard_3prizeTxt");
            _ballBoard_4 = _boardPrizeStates.BfSearch<Node>("ballBoard_4");
            if (_ballBoard_4 == null)
                throw new ViewVerificationException("Can not find field _ballBoard_4");
            _ballBoard_4prizeTxt = _ballBoard_4.BfSearch<BitmapTextNode>("prizeTxt");
            if (_ballBoard_4prizeTxt == null)
                throw new ViewVerificationException("Can not find field _ballBoard_4prizeTxt");
            _winBall_paid = _modes.BfSearch<Node>("winBall_paid");
            if (_winBall_paid == null)
                throw new ViewVerificationException("Can not find field _winBall_paid");
            _winBallPaidParticles = _modes.BfSearch<Node>("winBallPaidParticles");
            if (_winBallPaidParticles == null)
                throw new ViewVerificationException("Can not find field _winBallPaidParticles");
            _orbsPaid = _modes.BfSearch<Node>("orbsPaid");
            if (_orbsPaid == null)
                throw new ViewVerificationException("Can not find field _orbsPaid");
            _closeBtn.Clicked += OncloseBtnClicked;
            _closeBtn_free.Clicked += OncloseBtn_freeClicked;
            _playBtn_paid.Clicked += OnplayBtn_paidClicked;
            _playBtn.Clicked += OnplayBtnClicked;
        }

        /// <summary>
        /// Logs, then hands a lambda sending free_to_paid to _modes' state machine to
        /// ContextMarshaller.MarshalAsync with Game. The lambda reads _modes when it executes, not
        /// when it is handed over. The method returns void, so the caller gets no result from the
        /// state machine.
        /// </summary>
        public void Modes_free_to_paid()
        {
            Log.Info("Sending event Modes free_to_paid");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _modes.StateMachine.SendEvent(
                    new ParamEvent<string>("free_to_paid")));
        }
        /// <summary>
        /// With marshal true, the default, this logs and passes the same lambda to
        /// ContextMarshaller.Marshal instead of MarshalAsync. With marshal false it neither logs
        /// nor marshals. Example: Modes_free_to_paid_Sync() logs "Sending event Modes free_to_paid"
        /// and calls Marshal, while Modes_free_to_paid_Sync(false) calls SendEvent at once on the
        /// caller's thread.
        /// </summary>
        public void Modes_free_to_paid_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes free_to_paid");
                ContextMarshaller.Marshal(
                    Game,
                    () => _modes.StateMachine.SendEvent(
                        new ParamEvent<string>("free_to_paid")));
            }
            else
            {
                // The direct path runs SendEvent synchronously on the calling thread and writes no
                // log line, so events sent this way leave no Info trace. Every _Sync method in
                // this class follows the same split.
                _modes.StateMachine.SendEvent(
                    new ParamEvent<string>("free_to_paid"));
            }
        }
        /// <summary>
        /// Same shape as Modes_free_to_paid, with the event name hide. ParamEvent&lt;string&gt;
        /// carries only the name, so how the state machine reacts is not decided in this class.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _modes.StateMachine.SendEvent(
                    new ParamEvent<string>("hide")));
        }
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(
                    Game,
                    () => _modes.StateMachine.SendEvent(
                        new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(
                    new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Sends show_free to _modes. This method, Modes_hide and Modes_free_to_paid, with their
        /// _Sync forms, are the only senders aimed at _modes.
        /// </summary>
        public void Modes_show_free()
        {
            Log.Info("Sending event Modes show_free");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _modes.StateMachine.SendEvent(
                    new ParamEvent<string>("show_free")));
        }
        public void Modes_show_free_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show_free");
                ContextMarshaller.Marshal(
                    Game,
                    () => _modes.StateMachine.SendEvent(
                        new ParamEvent<string>("show_free")));
            }
            else
            {
                _modes.StateMachine.SendEvent(
                    new ParamEvent<string>("show_free"));
            }
        }
        /// <summary>
        /// Sends play to _soundBg's state machine. Each call sends a separate event, and nothing
        /// here tracks whether play was already sent or whether stop came in between.
        /// </summary>
        public void soundBg_play()
        {
            Log.Info("Sending event soundBg play");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _soundBg.StateMachine.SendEvent(
                    new ParamEvent<string>("play")));
        }
        public void soundBg_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundBg play");
                ContextMarshaller.Marshal(
                    Game,
                    () => _soundBg.StateMachine.SendEvent(
                        new ParamEvent<string>("play")));
            }
            else
            {
                _soundBg.StateMachine.SendEvent(
                    new ParamEvent<string>("play"));
            }
        }
        /// <summary>
        /// Sends stop to _soundBg. A direct _Sync(false) call runs immediately while a MarshalAsync
        /// lambda runs whenever ContextMarshaller executes it, so mixing the two can reach the
        /// state machine in a different order than the calls were made.
        /// </summary>
        public void soundBg_stop()
        {
            Log.Info("Sending event soundBg stop");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _soundBg.StateMachine.SendEvent(
                    new ParamEvent<string>("stop")));
        }
        public void soundBg_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundBg stop");
                ContextMarshaller.Marshal(
                    Game,
                    () => _soundBg.StateMachine.SendEvent(
                        new ParamEvent<string>("stop")));
            }
            else
            {
                _soundBg.StateMachine.SendEvent(
                    new ParamEvent<string>("stop"));
            }
        }
        /// <summary>
        /// Sends play_sound to _closeBtn's own state machine. The same event name goes to
        /// _closeBtn_free, _playBtn_paid and _playBtn through their own senders, so each button is
        /// driven separately.
        /// </summary>
        public void closeBtn_play_sound()
        {
            Log.Info("Sending event closeBtn play_sound");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _closeBtn.StateMachine.SendEvent(
                    new ParamEvent<string>("play_sound")));
        }
        public void closeBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn play_sound");
                ContextMarshaller.Marshal(
                    Game,
                    () => _closeBtn.StateMachine.SendEvent(
                        new ParamEvent<string>("play_sound")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(
                    new ParamEvent<string>("play_sound"));
            }
        }
        /// <summary>
        /// Pairs with closeBtn_play_sound. The stop_sound event reaches _closeBtn only, and the
        /// other three buttons keep whatever state they are in.
        /// </summary>
        public void closeBtn_stop_sound()
        {
            Log.Info("Sending event closeBtn stop_sound");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _closeBtn.StateMachine.SendEvent(
                    new ParamEvent<string>("stop_sound")));
        }
        public void closeBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn stop_sound");
                ContextMarshaller.Marshal(
                    Game,
                    () => _closeBtn.StateMachine.SendEvent(
                        new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(
                    new ParamEvent<string>("stop_sound"));
            }
        }
        /// <summary>
        /// First of three _winController senders, with two_booster, one_booster and regular. They
        /// only send a state event: the text in BoosterCount and BoosterCount_1 is not changed by
        /// any of them.
        /// </summary>
        public void winController_two_booster()
        {
            Log.Info("Sending event winController two_booster");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _winController.StateMachine.SendEvent(
                    new ParamEvent<string>("two_booster")));
        }
        public void winController_two_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winController two_booster");
                ContextMarshaller.Marshal(
                    Game,
                    () => _winController.StateMachine.SendEvent(
                        new ParamEvent<string>("two_booster")));
            }
            else
            {
                _winController.StateMachine.SendEvent(
                    new ParamEvent<string>("two_booster"));
            }
        }
        /// <summary>
        /// Sends one_booster to _winController. It has the same log-then-marshal shape as the other
        /// senders.
        /// </summary>
        public void winController_one_booster()
        {
            Log.Info("Sending event winController one_booster");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _winController.StateMachine.SendEvent(
                    new ParamEvent<string>("one_booster")));
        }
        public void winController_one_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winController one_booster");
                ContextMarshaller.Marshal(
                    Game,
                    () => _winController.StateMachine.SendEvent(
                        new ParamEvent<string>("one_booster")));
            }
            else
            {
                _winController.StateMachine.SendEvent(
                    new ParamEvent<string>("one_booster"));
            }
        }
        /// <summary>
        /// Sends regular to _winController. This and the two booster senders above are the only
        /// methods that reach _winController's state machine.
        /// </summary>
        public void winController_regular()
        {
            Log.Info("Sending event winController regular");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _winController.StateMachine.SendEvent(
                    new ParamEvent<string>("regular")));
        }
        public void winController_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winController regular");
                ContextMarshaller.Marshal(
                    Game,
                    () => _winController.StateMachine.SendEvent(
                        new ParamEvent<string>("regular")));
            }
            else
            {
                _winController.StateMachine.SendEvent(
                    new ParamEvent<string>("regular"));
            }
        }
        /// <summary>
        /// Targets _closeBtn_free. Its log text names closeBtn_free, which is the only way to tell
        /// it apart in the log from closeBtn_play_sound, since both send play_sound.
        /// </summary>
        public void closeBtn_free_play_sound()
        {
            Log.Info("Sending event closeBtn_free play_sound");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _closeBtn_free.StateMachine.SendEvent(
                    new ParamEvent<string>("play_sound")));
        }
        public void closeBtn_free_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn_free play_sound");
                ContextMarshaller.Marshal(
                    Game,
                    () => _closeBtn_free.StateMachine.SendEvent(
                        new ParamEvent<string>("play_sound")));
            }
            else
            {
                _closeBtn_free.StateMachine.SendEvent(
                    new ParamEvent<string>("play_sound"));
            }
        }
        /// <summary>
        /// Sends stop_sound to _closeBtn_free only.
        /// </summary>
        public void closeBtn_free_stop_sound()
        {
            Log.Info("Sending event closeBtn_free stop_sound");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _closeBtn_free.StateMachine.SendEvent(
                    new ParamEvent<string>("stop_sound")));
        }
        public void closeBtn_free_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn_free stop_sound");
                ContextMarshaller.Marshal(
                    Game,
                    () => _closeBtn_free.StateMachine.SendEvent(
                        new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _closeBtn_free.StateMachine.SendEvent(
                    new ParamEvent<string>("stop_sound"));
            }
        }
        /// <summary>
        /// Sends play_sound to _playBtn_paid, the button that also contains PriceTxt.
        /// </summary>
        public void playBtn_paid_play_sound()
        {
            Log.Info("Sending event playBtn_paid play_sound");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _playBtn_paid.StateMachine.SendEvent(
                    new ParamEvent<string>("play_sound")));
        }
        public void playBtn_paid_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event playBtn_paid play_sound");
                ContextMarshaller.Marshal(
                    Game,
                    () => _playBtn_paid.StateMachine.SendEvent(
                        new ParamEvent<string>("play_sound")));
            }
            else
            {
                _playBtn_paid.StateMachine.SendEvent(
                    new ParamEvent<string>("play_sound"));
            }
        }
        /// <summary>
        /// Sends stop_sound to _playBtn_paid only.
        /// </summary>
        public void playBtn_paid_stop_sound()
        {
            Log.Info("Sending event playBtn_paid stop_sound");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _playBtn_paid.StateMachine.SendEvent(
                    new ParamEvent<string>("stop_sound")));
        }
        public void playBtn_paid_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event playBtn_paid stop_sound");
                ContextMarshaller.Marshal(
                    Game,
                    () => _playBtn_paid.StateMachine.SendEvent(
                        new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _playBtn_paid.StateMachine.SendEvent(
                    new ParamEvent<string>("stop_sound"));
            }
        }
        /// <summary>
        /// Sends board_win_1 to _boardPrizePaidStates. The group has one sender per board index
        /// from 0 to 4, plus board_default. The index is fixed in each method's name, so a caller
        /// holding a computed index has to map it to a method, for example 3 to
        /// boardPrizePaidStates_board_win_3.
        /// </summary>
        public void boardPrizePaidStates_board_win_1()
        {
            Log.Info("Sending event boardPrizePaidStates board_win_1");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _boardPrizePaidStates.StateMachine.SendEvent(
                    new ParamEvent<string>("board_win_1")));
        }
        public void boardPrizePaidStates_board_win_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardPrizePaidStates board_win_1");
                ContextMarshaller.Marshal(
                    Game,
                    () => _boardPrizePaidStates.StateMachine.SendEvent(
                        new ParamEvent<string>("board_win_1")));
            }
            else
            {
                _boardPrizePaidStates.StateMachine.SendEvent(
                    new ParamEvent<string>("board_win_1"));
            }
        }
        /// <summary>
        /// Sends board_win_0 to the paid board group. It is the counterpart of
        /// boardPrizeStates_board_win_0, which targets the other group.
        /// </summary>
        public void boardPrizePaidStates_board_win_0()
        {
            Log.Info("Sending event boardPrizePaidStates board_win_0");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _boardPrizePaidStates.StateMachine.SendEvent(
                    new ParamEvent<string>("board_win_0")));
        }
        public void boardPrizePaidStates_board_win_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardPrizePaidStates board_win_0");
                ContextMarshaller.Marshal(
                    Game,
                    () => _boardPrizePaidStates.StateMachine.SendEvent(
                        new ParamEvent<string>("board_win_0")));
            }
            else
            {
                _boardPrizePaidStates.StateMachine.SendEvent(
                    new ParamEvent<string>("board_win_0"));
            }
        }
        public void boardPrizePaidStates_board_win_3()
        {
            Log.Info("Sending event boardPrizePaidStates board_win_3");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _boardPrizePaidStates.StateMachine.SendEvent(
                    new ParamEvent<string>("board_win_3")));
        }
        public void boardPrizePaidStates_board_win_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardPrizePaidStates board_win_3");
                ContextMarshaller.Marshal(
                    Game,
                    () => _boardPrizePaidStates.StateMachine.SendEvent(
                        new ParamEvent<string>("board_win_3")));
            }
            else
            {
                _boardPrizePaidStates.StateMachine.SendEvent(
                    new ParamEvent<string>("board_win_3"));
            }
        }
        public void boardPrizePaidStates_board_win_2()
        {
            Log.Info("Sending event boardPrizePaidStates board_win_2");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _boardPrizePaidStates.StateMachine.SendEvent(
                    new ParamEvent<string>("board_win_2")));
        }
        public void boardPrizePaidStates_board_win_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardPrizePaidStates board_win_2");
                ContextMarshaller.Marshal(
                    Game,
                    () => _boardPrizePaidStates.StateMachine.SendEvent(
                        new ParamEvent<string>("board_win_2")));
            }
            else
            {
                _boardPrizePaidStates.StateMachine.SendEvent(
                    new ParamEvent<string>("board_win_2"));
            }
        }
        public void boardPrizePaidStates_board_win_4()
        {
            Log.Info("Sending event boardPrizePaidStates board_win_4");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _boardPrizePaidStates.StateMachine.SendEvent(
                    new ParamEvent<string>("board_win_4")));
        }
        public void boardPrizePaidStates_board_win_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardPrizePaidStates board_win_4");
                ContextMarshaller.Marshal(
                    Game,
                    () => _boardPrizePaidStates.StateMachine.SendEvent(
                        new ParamEvent<string>("board_win_4")));
            }
            else
            {
                _boardPrizePaidStates.StateMachine.SendEvent(
                    new ParamEvent<string>("board_win_4"));
            }
        }
        /// <summary>
        /// Sends board_default to the paid board group. No method here sends it before a
        /// board_win_N, so resetting between rounds is left to the caller.
        /// </summary>
        public void boardPrizePaidStates_board_default()
        {
            Log.Info("Sending event boardPrizePaidStates board_default");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _boardPrizePaidStates.StateMachine.SendEvent(
                    new ParamEvent<string>("board_default")));
        }
        public void boardPrizePaidStates_board_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardPrizePaidStates board_default");
                ContextMarshaller.Marshal(
                    Game,
                    () => _boardPrizePaidStates.StateMachine.SendEvent(
                        new ParamEvent<string>("board_default")));
            }
            else
            {
                _boardPrizePaidStates.StateMachine.SendEvent(
                    new ParamEvent<string>("board_default"));
            }
        }
        /// <summary>
        /// Sends winBall_1 to _winBall. The paid counterpart, winBall_paid_winBall_1, sends the
        /// identical string to _winBall_paid instead.
        /// </summary>
        public void winBall_winBall_1()
        {
            Log.Info("Sending event winBall winBall_1");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _winBall.StateMachine.SendEvent(
                    new ParamEvent<string>("winBall_1")));
        }
        public void winBall_winBall_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winBall winBall_1");
                ContextMarshaller.Marshal(
                    Game,
                    () => _winBall.StateMachine.SendEvent(
                        new ParamEvent<string>("winBall_1")));
            }
            else
            {
                _winBall.StateMachine.SendEvent(
                    new ParamEvent<string>("winBall_1"));
            }
        }
        public void winBall_winBall_0()
        {
            Log.Info("Sending event winBall winBall_0");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _winBall.StateMachine.SendEvent(
                    new ParamEvent<string>("winBall_0")));
        }
        public void winBall_winBall_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winBall winBall_0");
                ContextMarshaller.Marshal(
                    Game,
                    () => _winBall.StateMachine.SendEvent(
                        new ParamEvent<string>("winBall_0")));
            }
            else
            {
                _winBall.StateMachine.SendEvent(
                    new ParamEvent<string>("winBall_0"));
            }
        }
        public void winBall_winBall_3()
        {
            Log.Info("Sending event winBall winBall_3");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _winBall.StateMachine.SendEvent(
                    new ParamEvent<string>("winBall_3")));
        }
        public void winBall_winBall_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winBall winBall_3");
                ContextMarshaller.Marshal(
                    Game,
                    () => _winBall.StateMachine.SendEvent(
                        new ParamEvent<string>("winBall_3")));
            }
            else
            {
                _winBall.StateMachine.SendEvent(
                    new ParamEvent<string>("winBall_3"));
            }
        }
        public void winBall_winBall_2()
        {
            Log.Info("Sending event winBall winBall_2");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _winBall.StateMachine.SendEvent(
                    new ParamEvent<string>("winBall_2")));
        }
        public void winBall_winBall_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winBall winBall_2");
                ContextMarshaller.Marshal(
                    Game,
                    () => _winBall.StateMachine.SendEvent(
                        new ParamEvent<string>("winBall_2")));
            }
            else
            {
                _winBall.StateMachine.SendEvent(
                    new ParamEvent<string>("winBall_2"));
            }
        }
        public void winBall_winBall_4()
        {
            Log.Info("Sending event winBall winBall_4");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _winBall.StateMachine.SendEvent(
                    new ParamEvent<string>("winBall_4")));
        }
        public void winBall_winBall_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winBall winBall_4");
                ContextMarshaller.Marshal(
                    Game,
                    () => _winBall.StateMachine.SendEvent(
                        new ParamEvent<string>("winBall_4")));
            }
            else
            {
                _winBall.StateMachine.SendEvent(
                    new ParamEvent<string>("winBall_4"));
            }
        }
        /// <summary>
        /// Sends empty_winBall to _winBall. This is the sixth event name that this node and
        /// _winBall_paid share.
        /// </summary>
        public void winBall_empty_winBall()
        {
            Log.Info("Sending event winBall empty_winBall");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _winBall.StateMachine.SendEvent(
                    new ParamEvent<string>("empty_winBall")));
        }
        public void winBall_empty_winBall_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winBall empty_winBall");
                ContextMarshaller.Marshal(
                    Game,
                    () => _winBall.StateMachine.SendEvent(
                        new ParamEvent<string>("empty_winBall")));
            }
            else
            {
                _winBall.StateMachine.SendEvent(
                    new ParamEvent<string>("empty_winBall"));
            }
        }
        /// <summary>
        /// Sends particles_play to _winBallParticles. winBallPaidParticles_particles_play sends the
        /// same name to the paid particles node.
        /// </summary>
        public void winBallParticles_particles_play()
        {
            Log.Info("Sending event winBallParticles particles_play");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _winBallParticles.StateMachine.SendEvent(
                    new ParamEvent<string>("particles_play")));
        }
        public void winBallParticles_particles_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winBallParticles particles_play");
                ContextMarshaller.Marshal(
                    Game,
                    () => _winBallParticles.StateMachine.SendEvent(
                        new ParamEvent<string>("particles_play")));
            }
            else
            {
                _winBallParticles.StateMachine.SendEvent(
                    new ParamEvent<string>("particles_play"));
            }
        }
        /// <summary>
        /// Sends particles_stop to _winBallParticles and does not affect the paid particles node.
        /// </summary>
        public void winBallParticles_particles_stop()
        {
            Log.Info("Sending event winBallParticles particles_stop");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _winBallParticles.StateMachine.SendEvent(
                    new ParamEvent<string>("particles_stop")));
        }
        public void winBallParticles_particles_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winBallParticles particles_stop");
                ContextMarshaller.Marshal(
                    Game,
                    () => _winBallParticles.StateMachine.SendEvent(
                        new ParamEvent<string>("particles_stop")));
            }
            else
            {
                _winBallParticles.StateMachine.SendEvent(
                    new ParamEvent<string>("particles_stop"));
            }
        }
        /// <summary>
        /// First of nine _orbs senders. The doubled orbs_ in the name is the node name followed by
        /// the event name orbs_start, which is the node_event naming rule every sender here
        /// follows.
        /// </summary>
        public void orbs_orbs_start()
        {
            Log.Info("Sending event orbs orbs_start");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _orbs.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_start")));
        }
        public void orbs_orbs_start_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event orbs orbs_start");
                ContextMarshaller.Marshal(
                    Game,
                    () => _orbs.StateMachine.SendEvent(
                        new ParamEvent<string>("orbs_start")));
            }
            else
            {
                _orbs.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_start"));
            }
        }
        /// <summary>
        /// Sends orbs_loop_0 to _orbs. orbs_loop_1 below is a separate event name, not a parameter
        /// of this one.
        /// </summary>
        public void orbs_orbs_loop_0()
        {
            Log.Info("Sending event orbs orbs_loop_0");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _orbs.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_loop_0")));
        }
        public void orbs_orbs_loop_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event orbs orbs_loop_0");
                ContextMarshaller.Marshal(
                    Game,
                    () => _orbs.StateMachine.SendEvent(
                        new ParamEvent<string>("orbs_loop_0")));
            }
            else
            {
                _orbs.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_loop_0"));
            }
        }
        public void orbs_orbs_loop_1()
        {
            Log.Info("Sending event orbs orbs_loop_1");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _orbs.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_loop_1")));
        }
        public void orbs_orbs_loop_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event orbs orbs_loop_1");
                ContextMarshaller.Marshal(
                    Game,
                    () => _orbs.StateMachine.SendEvent(
                        new ParamEvent<string>("orbs_loop_1")));
            }
            else
            {
                _orbs.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_loop_1"));
            }
        }
        /// <summary>
        /// orbs_stop_0 to orbs_stop_4 are five distinct event strings. As with the boards, the
        /// index is part of the string, so there is no sender that takes the index as an argument.
        /// </summary>
        public void orbs_orbs_stop_0()
        {
            Log.Info("Sending event orbs orbs_stop_0");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _orbs.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_stop_0")));
        }
        public void orbs_orbs_stop_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event orbs orbs_stop_0");
                ContextMarshaller.Marshal(
                    Game,
                    () => _orbs.StateMachine.SendEvent(
                        new ParamEvent<string>("orbs_stop_0")));
            }
            else
            {
                _orbs.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_stop_0"));
            }
        }
        public void orbs_orbs_stop_1()
        {
            Log.Info("Sending event orbs orbs_stop_1");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _orbs.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_stop_1")));
        }
        public void orbs_orbs_stop_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event orbs orbs_stop_1");
                ContextMarshaller.Marshal(
                    Game,
                    () => _orbs.StateMachine.SendEvent(
                        new ParamEvent<string>("orbs_stop_1")));
            }
            else
            {
                _orbs.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_stop_1"));
            }
        }
        public void orbs_orbs_stop_2()
        {
            Log.Info("Sending event orbs orbs_stop_2");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _orbs.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_stop_2")));
        }
        public void orbs_orbs_stop_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event orbs orbs_stop_2");
                ContextMarshaller.Marshal(
                    Game,
                    () => _orbs.StateMachine.SendEvent(
                        new ParamEvent<string>("orbs_stop_2")));
            }
            else
            {
                _orbs.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_stop_2"));
            }
        }
        public void orbs_orbs_stop_3()
        {
            Log.Info("Sending event orbs orbs_stop_3");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _orbs.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_stop_3")));
        }
        public void orbs_orbs_stop_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event orbs orbs_stop_3");
                ContextMarshaller.Marshal(
                    Game,
                    () => _orbs.StateMachine.SendEvent(
                        new ParamEvent<string>("orbs_stop_3")));
            }
            else
            {
                _orbs.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_stop_3"));
            }
        }
        public void orbs_orbs_stop_4()
        {
            Log.Info("Sending event orbs orbs_stop_4");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _orbs.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_stop_4")));
        }
        public void orbs_orbs_stop_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event orbs orbs_stop_4");
                ContextMarshaller.Marshal(
                    Game,
                    () => _orbs.StateMachine.SendEvent(
                        new ParamEvent<string>("orbs_stop_4")));
            }
            else
            {
                _orbs.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_stop_4"));
            }
        }
        /// <summary>
        /// Sends orbs_static to _orbs. This is the last of the nine _orbs event names.
        /// </summary>
        public void orbs_orbs_static()
        {
            Log.Info("Sending event orbs orbs_static");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _orbs.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_static")));
        }
        public void orbs_orbs_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event orbs orbs_static");
                ContextMarshaller.Marshal(
                    Game,
                    () => _orbs.StateMachine.SendEvent(
                        new ParamEvent<string>("orbs_static")));
            }
            else
            {
                _orbs.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_static"));
            }
        }
        /// <summary>
        /// Sends play_sound to _playBtn, as opposed to _playBtn_paid.
        /// </summary>
        public void playBtn_play_sound()
        {
            Log.Info("Sending event playBtn play_sound");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _playBtn.StateMachine.SendEvent(
                    new ParamEvent<string>("play_sound")));
        }
        public void playBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event playBtn play_sound");
                ContextMarshaller.Marshal(
                    Game,
                    () => _playBtn.StateMachine.SendEvent(
                        new ParamEvent<string>("play_sound")));
            }
            else
            {
                _playBtn.StateMachine.SendEvent(
                    new ParamEvent<string>("play_sound"));
            }
        }
        public void playBtn_stop_sound()
        {
            Log.Info("Sending event playBtn stop_sound");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _playBtn.StateMachine.SendEvent(
                    new ParamEvent<string>("stop_sound")));
        }
        public void playBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event playBtn stop_sound");
                ContextMarshaller.Marshal(
                    Game,
                    () => _playBtn.StateMachine.SendEvent(
                        new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _playBtn.StateMachine.SendEvent(
                    new ParamEvent<string>("stop_sound"));
            }
        }
        /// <summary>
        /// Uses the same event set as the boardPrizePaidStates senders but aims it at
        /// _boardPrizeStates. Sending board_win_1 here leaves the paid group's state machine
        /// untouched.
        /// </summary>
        public void boardPrizeStates_board_win_1()
        {
            Log.Info("Sending event boardPrizeStates board_win_1");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _boardPrizeStates.StateMachine.SendEvent(
                    new ParamEvent<string>("board_win_1")));
        }
        public void boardPrizeStates_board_win_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardPrizeStates board_win_1");
                ContextMarshaller.Marshal(
                    Game,
                    () => _boardPrizeStates.StateMachine.SendEvent(
                        new ParamEvent<string>("board_win_1")));
            }
            else
            {
                _boardPrizeStates.StateMachine.SendEvent(
                    new ParamEvent<string>("board_win_1"));
            }
        }
        public void boardPrizeStates_board_win_0()
        {
            Log.Info("Sending event boardPrizeStates board_win_0");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _boardPrizeStates.StateMachine.SendEvent(
                    new ParamEvent<string>("board_win_0")));
        }
        public void boardPrizeStates_board_win_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardPrizeStates board_win_0");
                ContextMarshaller.Marshal(
                    Game,
                    () => _boardPrizeStates.StateMachine.SendEvent(
                        new ParamEvent<string>("board_win_0")));
            }
            else
            {
                _boardPrizeStates.StateMachine.SendEvent(
                    new ParamEvent<string>("board_win_0"));
            }
        }
        public void boardPrizeStates_board_win_3()
        {
            Log.Info("Sending event boardPrizeStates board_win_3");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _boardPrizeStates.StateMachine.SendEvent(
                    new ParamEvent<string>("board_win_3")));
        }
        public void boardPrizeStates_board_win_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardPrizeStates board_win_3");
                ContextMarshaller.Marshal(
                    Game,
                    () => _boardPrizeStates.StateMachine.SendEvent(
                        new ParamEvent<string>("board_win_3")));
            }
            else
            {
                _boardPrizeStates.StateMachine.SendEvent(
                    new ParamEvent<string>("board_win_3"));
            }
        }
        public void boardPrizeStates_board_win_2()
        {
            Log.Info("Sending event boardPrizeStates board_win_2");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _boardPrizeStates.StateMachine.SendEvent(
                    new ParamEvent<string>("board_win_2")));
        }
        public void boardPrizeStates_board_win_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardPrizeStates board_win_2");
                ContextMarshaller.Marshal(
                    Game,
                    () => _boardPrizeStates.StateMachine.SendEvent(
                        new ParamEvent<string>("board_win_2")));
            }
            else
            {
                _boardPrizeStates.StateMachine.SendEvent(
                    new ParamEvent<string>("board_win_2"));
            }
        }
        public void boardPrizeStates_board_win_4()
        {
            Log.Info("Sending event boardPrizeStates board_win_4");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _boardPrizeStates.StateMachine.SendEvent(
                    new ParamEvent<string>("board_win_4")));
        }
        public void boardPrizeStates_board_win_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardPrizeStates board_win_4");
                ContextMarshaller.Marshal(
                    Game,
                    () => _boardPrizeStates.StateMachine.SendEvent(
                        new ParamEvent<string>("board_win_4")));
            }
            else
            {
                _boardPrizeStates.StateMachine.SendEvent(
                    new ParamEvent<string>("board_win_4"));
            }
        }
        /// <summary>
        /// Sends board_default to _boardPrizeStates only. The paid group needs its own
        /// board_default call.
        /// </summary>
        public void boardPrizeStates_board_default()
        {
            Log.Info("Sending event boardPrizeStates board_default");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _boardPrizeStates.StateMachine.SendEvent(
                    new ParamEvent<string>("board_default")));
        }
        public void boardPrizeStates_board_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardPrizeStates board_default");
                ContextMarshaller.Marshal(
                    Game,
                    () => _boardPrizeStates.StateMachine.SendEvent(
                        new ParamEvent<string>("board_default")));
            }
            else
            {
                _boardPrizeStates.StateMachine.SendEvent(
                    new ParamEvent<string>("board_default"));
            }
        }
        /// <summary>
        /// Sends winBall_1 to _winBall_paid. Its log line names winBall_paid, which distinguishes
        /// it from winBall_winBall_1.
        /// </summary>
        public void winBall_paid_winBall_1()
        {
            Log.Info("Sending event winBall_paid winBall_1");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _winBall_paid.StateMachine.SendEvent(
                    new ParamEvent<string>("winBall_1")));
        }
        public void winBall_paid_winBall_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winBall_paid winBall_1");
                ContextMarshaller.Marshal(
                    Game,
                    () => _winBall_paid.StateMachine.SendEvent(
                        new ParamEvent<string>("winBall_1")));
            }
            else
            {
                _winBall_paid.StateMachine.SendEvent(
                    new ParamEvent<string>("winBall_1"));
            }
        }
        public void winBall_paid_winBall_0()
        {
            Log.Info("Sending event winBall_paid winBall_0");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _winBall_paid.StateMachine.SendEvent(
                    new ParamEvent<string>("winBall_0")));
        }
        public void winBall_paid_winBall_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winBall_paid winBall_0");
                ContextMarshaller.Marshal(
                    Game,
                    () => _winBall_paid.StateMachine.SendEvent(
                        new ParamEvent<string>("winBall_0")));
            }
            else
            {
                _winBall_paid.StateMachine.SendEvent(
                    new ParamEvent<string>("winBall_0"));
            }
        }
        public void winBall_paid_winBall_3()
        {
            Log.Info("Sending event winBall_paid winBall_3");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _winBall_paid.StateMachine.SendEvent(
                    new ParamEvent<string>("winBall_3")));
        }
        public void winBall_paid_winBall_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winBall_paid winBall_3");
                ContextMarshaller.Marshal(
                    Game,
                    () => _winBall_paid.StateMachine.SendEvent(
                        new ParamEvent<string>("winBall_3")));
            }
            else
            {
                _winBall_paid.StateMachine.SendEvent(
                    new ParamEvent<string>("winBall_3"));
            }
        }
        public void winBall_paid_winBall_2()
        {
            Log.Info("Sending event winBall_paid winBall_2");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _winBall_paid.StateMachine.SendEvent(
                    new ParamEvent<string>("winBall_2")));
        }
        public void winBall_paid_winBall_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winBall_paid winBall_2");
                ContextMarshaller.Marshal(
                    Game,
                    () => _winBall_paid.StateMachine.SendEvent(
                        new ParamEvent<string>("winBall_2")));
            }
            else
            {
                _winBall_paid.StateMachine.SendEvent(
                    new ParamEvent<string>("winBall_2"));
            }
        }
        public void winBall_paid_winBall_4()
        {
            Log.Info("Sending event winBall_paid winBall_4");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _winBall_paid.StateMachine.SendEvent(
                    new ParamEvent<string>("winBall_4")));
        }
        public void winBall_paid_winBall_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winBall_paid winBall_4");
                ContextMarshaller.Marshal(
                    Game,
                    () => _winBall_paid.StateMachine.SendEvent(
                        new ParamEvent<string>("winBall_4")));
            }
            else
            {
                _winBall_paid.StateMachine.SendEvent(
                    new ParamEvent<string>("winBall_4"));
            }
        }
        /// <summary>
        /// Sends empty_winBall to _winBall_paid.
        /// </summary>
        public void winBall_paid_empty_winBall()
        {
            Log.Info("Sending event winBall_paid empty_winBall");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _winBall_paid.StateMachine.SendEvent(
                    new ParamEvent<string>("empty_winBall")));
        }
        public void winBall_paid_empty_winBall_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winBall_paid empty_winBall");
                ContextMarshaller.Marshal(
                    Game,
                    () => _winBall_paid.StateMachine.SendEvent(
                        new ParamEvent<string>("empty_winBall")));
            }
            else
            {
                _winBall_paid.StateMachine.SendEvent(
                    new ParamEvent<string>("empty_winBall"));
            }
        }
        /// <summary>
        /// Sends particles_play to _winBallPaidParticles, the node looked up under that name
        /// beneath _modes.
        /// </summary>
        public void winBallPaidParticles_particles_play()
        {
            Log.Info("Sending event winBallPaidParticles particles_play");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _winBallPaidParticles.StateMachine.SendEvent(
                    new ParamEvent<string>("particles_play")));
        }
        public void winBallPaidParticles_particles_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winBallPaidParticles particles_play");
                ContextMarshaller.Marshal(
                    Game,
                    () => _winBallPaidParticles.StateMachine.SendEvent(
                        new ParamEvent<string>("particles_play")));
            }
            else
            {
                _winBallPaidParticles.StateMachine.SendEvent(
                    new ParamEvent<string>("particles_play"));
            }
        }
        public void winBallPaidParticles_particles_stop()
        {
            Log.Info("Sending event winBallPaidParticles particles_stop");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _winBallPaidParticles.StateMachine.SendEvent(
                    new ParamEvent<string>("particles_stop")));
        }
        public void winBallPaidParticles_particles_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winBallPaidParticles particles_stop");
                ContextMarshaller.Marshal(
                    Game,
                    () => _winBallPaidParticles.StateMachine.SendEvent(
                        new ParamEvent<string>("particles_stop")));
            }
            else
            {
                _winBallPaidParticles.StateMachine.SendEvent(
                    new ParamEvent<string>("particles_stop"));
            }
        }
        /// <summary>
        /// First of nine _orbsPaid senders. They use exactly the event names of the _orbs senders,
        /// with only the target node changed.
        /// </summary>
        public void orbsPaid_orbs_start()
        {
            Log.Info("Sending event orbsPaid orbs_start");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _orbsPaid.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_start")));
        }
        public void orbsPaid_orbs_start_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event orbsPaid orbs_start");
                ContextMarshaller.Marshal(
                    Game,
                    () => _orbsPaid.StateMachine.SendEvent(
                        new ParamEvent<string>("orbs_start")));
            }
            else
            {
                _orbsPaid.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_start"));
            }
        }
        public void orbsPaid_orbs_loop_0()
        {
            Log.Info("Sending event orbsPaid orbs_loop_0");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _orbsPaid.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_loop_0")));
        }
        public void orbsPaid_orbs_loop_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event orbsPaid orbs_loop_0");
                ContextMarshaller.Marshal(
                    Game,
                    () => _orbsPaid.StateMachine.SendEvent(
                        new ParamEvent<string>("orbs_loop_0")));
            }
            else
            {
                _orbsPaid.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_loop_0"));
            }
        }
        public void orbsPaid_orbs_loop_1()
        {
            Log.Info("Sending event orbsPaid orbs_loop_1");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _orbsPaid.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_loop_1")));
        }
        public void orbsPaid_orbs_loop_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event orbsPaid orbs_loop_1");
                ContextMarshaller.Marshal(
                    Game,
                    () => _orbsPaid.StateMachine.SendEvent(
                        new ParamEvent<string>("orbs_loop_1")));
            }
            else
            {
                _orbsPaid.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_loop_1"));
            }
        }
        /// <summary>
        /// Sends orbs_stop_0 to _orbsPaid. The stop senders run from 0 to 4, as for _orbs.
        /// </summary>
        public void orbsPaid_orbs_stop_0()
        {
            Log.Info("Sending event orbsPaid orbs_stop_0");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _orbsPaid.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_stop_0")));
        }
        public void orbsPaid_orbs_stop_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event orbsPaid orbs_stop_0");
                ContextMarshaller.Marshal(
                    Game,
                    () => _orbsPaid.StateMachine.SendEvent(
                        new ParamEvent<string>("orbs_stop_0")));
            }
            else
            {
                _orbsPaid.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_stop_0"));
            }
        }
        public void orbsPaid_orbs_stop_1()
        {
            Log.Info("Sending event orbsPaid orbs_stop_1");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _orbsPaid.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_stop_1")));
        }
        public void orbsPaid_orbs_stop_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event orbsPaid orbs_stop_1");
                ContextMarshaller.Marshal(
                    Game,
                    () => _orbsPaid.StateMachine.SendEvent(
                        new ParamEvent<string>("orbs_stop_1")));
            }
            else
            {
                _orbsPaid.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_stop_1"));
            }
        }
        public void orbsPaid_orbs_stop_2()
        {
            Log.Info("Sending event orbsPaid orbs_stop_2");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _orbsPaid.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_stop_2")));
        }
        public void orbsPaid_orbs_stop_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event orbsPaid orbs_stop_2");
                ContextMarshaller.Marshal(
                    Game,
                    () => _orbsPaid.StateMachine.SendEvent(
                        new ParamEvent<string>("orbs_stop_2")));
            }
            else
            {
                _orbsPaid.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_stop_2"));
            }
        }
        public void orbsPaid_orbs_stop_3()
        {
            Log.Info("Sending event orbsPaid orbs_stop_3");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _orbsPaid.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_stop_3")));
        }
        public void orbsPaid_orbs_stop_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event orbsPaid orbs_stop_3");
                ContextMarshaller.Marshal(
                    Game,
                    () => _orbsPaid.StateMachine.SendEvent(
                        new ParamEvent<string>("orbs_stop_3")));
            }
            else
            {
                _orbsPaid.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_stop_3"));
            }
        }
        public void orbsPaid_orbs_stop_4()
        {
            Log.Info("Sending event orbsPaid orbs_stop_4");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _orbsPaid.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_stop_4")));
        }
        public void orbsPaid_orbs_stop_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event orbsPaid orbs_stop_4");
                ContextMarshaller.Marshal(
                    Game,
                    () => _orbsPaid.StateMachine.SendEvent(
                        new ParamEvent<string>("orbs_stop_4")));
            }
            else
            {
                _orbsPaid.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_stop_4"));
            }
        }
        /// <summary>
        /// Sends orbs_static to _orbsPaid. This is the final sender: the methods below handle
        /// clicks and disposal.
        /// </summary>
        public void orbsPaid_orbs_static()
        {
            Log.Info("Sending event orbsPaid orbs_static");
            ContextMarshaller.MarshalAsync(
                Game,
                () => _orbsPaid.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_static")));
        }
        public void orbsPaid_orbs_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event orbsPaid orbs_static");
                ContextMarshaller.Marshal(
                    Game,
                    () => _orbsPaid.StateMachine.SendEvent(
                        new ParamEvent<string>("orbs_static")));
            }
            else
            {
                _orbsPaid.StateMachine.SendEvent(
                    new ParamEvent<string>("orbs_static"));
            }
        }


        /// <summary>
        /// Subscribed to _closeBtn.Clicked in InitializeComponent. It logs, then raises
        /// closeBtnClicked. Because it is protected and virtual, a subclass can add to it or
        /// replace it, and the public event then fires only if the override calls this base method.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot make the call hit null. With no
            // subscribers, the click is only logged.
            var handler = closeBtnClicked;
            if (handler != null)
                handler();
        }
        /// <summary>
        /// Same pattern for _closeBtn_free: it logs, then raises closeBtn_freeClicked if anyone is
        /// subscribed.
        /// </summary>
        protected virtual void OncloseBtn_freeClicked()
        {
            Log.Info("closeBtn_freeClicked");
            var handler = closeBtn_freeClicked;
            if (handler != null)
                handler();
        }
        /// <summary>
        /// Same pattern for _playBtn_paid and playBtn_paidClicked.
        /// </summary>
        protected virtual void OnplayBtn_paidClicked()
        {
            Log.Info("playBtn_paidClicked");
            var handler = playBtn_paidClicked;
            if (handler != null)
                handler();
        }
        /// <summary>
        /// Same pattern for _playBtn and playBtnClicked.
        /// </summary>
        protected virtual void OnplayBtnClicked()
        {
            Log.Info("playBtnClicked");
            var handler = playBtnClicked;
            if (handler != null)
                handler();
        }
        /// <summary>
        /// Detaches the four click handlers before the base disposal, so a later Clicked on a
        /// button still referenced elsewhere no longer calls into this view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Each null check keeps Dispose from throwing on a button field that was never
            // assigned.
            if (_closeBtn != null)
                _closeBtn.Clicked -= OncloseBtnClicked;
            if (_closeBtn_free != null)
                _closeBtn_free.Clicked -= OncloseBtn_freeClicked;
            if (_playBtn_paid != null)
                _playBtn_paid.Clicked -= OnplayBtn_paidClicked;
            if (_playBtn != null)
                _playBtn.Clicked -= OnplayBtnClicked;
            // The base disposal runs last, after the view has stopped listening, and receives the
            // disposing flag unchanged.
            base.Dispose(disposing);
        }
    }




}
