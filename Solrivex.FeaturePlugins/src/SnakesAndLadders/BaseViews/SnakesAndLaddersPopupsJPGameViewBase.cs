/*
 * Binds a loaded scene subtree to typed handles and turns named operations into state-machine
 * events on its nodes. The constructor gives this node the root's BoundingRect and adopts the root
 * as a child. It then resolves thirteen named descendants and throws ViewVerificationException at
 * the first one it cannot find. Each action method sends one resolved node's StateMachine a
 * ParamEvent<string> with a fixed event name, either through ContextMarshaller with the owning
 * Game or, in a Sync variant called with marshal false, directly on the calling thread. Clicks on
 * the spin button are relayed through spinBtnClicked, and Dispose detaches that relay before the
 * base class cleans up.
 */
using System;
using Solrivex.BaseViews;


using Pulse;
using Pulse.Images;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Audio;
using MetroLog;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews
{
    /// <summary>
    /// Base view whose protected fields are assigned within this class only by InitializeComponent.
    /// Once the constructor returns, every field holds a node found under the root; if a lookup
    /// fails, construction throws instead.
    /// </summary>
    public class SnakesAndLaddersPopupsJPGameViewBase: Node
    {
        /// <summary>
        /// One static logger shared by every instance. Trace lines mark lifecycle steps; Info lines
        /// mark each event sent through ContextMarshaller and each click relayed.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<SnakesAndLaddersPopupsJPGameViewBase>();

        #region Properties and fields for scene nodes

        /// <summary>
        /// The subtree passed to the constructor. It becomes a child of this node, and every other
        /// field is found by searching beneath it.
        /// </summary>
        protected Node _root;
        public Node SceneRoot
        {
            get { return _root; }
        }

        /// <summary>
        /// Target of the hide and show events sent by the Modes_ methods.
        /// </summary>
        protected Node _modes;
        public Node Modes
        {
            get { return _modes; }
        }

        protected Node _listener;
        public Node Listener
        {
            get { return _listener; }
        }

        /// <summary>
        /// Declared as ButtonNode rather than Node because its Clicked event is subscribed, so its
        /// lookup in InitializeComponent requests a ButtonNode named spinBtn.
        /// </summary>
        protected ButtonNode _spinBtn;
        public ButtonNode SpinBtn
        {
            get { return _spinBtn; }
        }

        /// <summary>
        /// Receives sound_winPlay and sound_winStop. These are kept apart from the button's own
        /// sound_play and sound_stop, which go to _spinBtn.
        /// </summary>
        protected Node _soundStates;
        public Node SoundStates
        {
            get { return _soundStates; }
        }

        /// <summary>
        /// Receives five events whose strings themselves start with wheelController_, which is why
        /// each method name repeats the prefix after the field name.
        /// </summary>
        protected Node _wheelController;
        public Node WheelController
        {
            get { return _wheelController; }
        }

        /// <summary>
        /// First of eight nodes that accept the same four event names: winAnim, disAnim, disAnim2
        /// and default. majorJP, grandJP, miniJP and minorJP each occur twice, so only the numeric
        /// suffix tells a pair apart.
        /// </summary>
        protected Node _majorJP_0;
        public Node MajorJP_0
        {
            get { return _majorJP_0; }
        }

        protected Node _grandJP_1;
        public Node GrandJP_1
        {
            get { return _grandJP_1; }
        }

        protected Node _miniJP_2;
        public Node MiniJP_2
        {
            get { return _miniJP_2; }
        }

        protected Node _majorJP_3;
        public Node MajorJP_3
        {
            get { return _majorJP_3; }
        }

        protected Node _minorJP_4;
        public Node MinorJP_4
        {
            get { return _minorJP_4; }
        }

        protected Node _grandJP_5;
        public Node GrandJP_5
        {
            get { return _grandJP_5; }
        }

        protected Node _miniJP_6;
        public Node MiniJP_6
        {
            get { return _miniJP_6; }
        }

        protected Node _minorJP_7;
        public Node MinorJP_7
        {
            get { return _minorJP_7; }
        }

        #endregion

        /// <summary>
        /// Raised with no arguments by OnspinBtnClicked after each Clicked from _spinBtn.
        /// Subscribers get no information beyond the fact that a click happened.
        /// </summary>
        public event Action spinBtnClicked;

        #region Constructors

        /// <summary>
        /// The base constructor is passed root.Game and root.ContentManager, so a null root fails
        /// with NullReferenceException before any other setup runs.
        /// </summary>
        public SnakesAndLaddersPopupsJPGameViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Assigned before AddChild and before any lookup, so this wrapper reports the root's
            // bounds from the start.
            BoundingRect = root.BoundingRect;
            // The root is attached before InitializeComponent runs. A missing node therefore
            // throws with the root already a child of this instance.
            AddChild(root);
            
            // initialize component
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace around the base behaviour. No lookup happens here because every field
        /// was resolved in the constructor.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Adds only a trace. It does not detach the click handler; that removal happens in
        /// Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Looks up each name below root with BfSearch&lt;T&gt; in a fixed order and throws at the
        /// first null. For example, if soundStates is missing, _modes, _listener and _spinBtn are
        /// already set, while _soundStates and every later field stay null. The Clicked
        /// subscription is the last step, so it is made only when all thirteen lookups succeed. A
        /// partly built view never relays clicks.
        /// </summary>
        private void InitializeComponent(Node root)
        {
        
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
            {
                throw new ViewVerificationException("Can not find field _modes");
            }
            
            _listener = _root.BfSearch<Node>("listener");
            if (_listener == null)
            {
                throw new ViewVerificationException("Can not find field _listener");
            }
            
            _spinBtn = _root.BfSearch<ButtonNode>("spinBtn");
            if (_spinBtn == null)
            {
                throw new ViewVerificationException("Can not find field _spinBtn");
            }
            
            _soundStates = _root.BfSearch<Node>("soundStates");
            if (_soundStates == null)
            {
                throw new ViewVerificationException("Can not find field _soundStates");
            }
            
            _wheelController = _root.BfSearch<Node>("wheelController");
            if (_wheelController == null)
            {
                throw new ViewVerificationException("Can not find field _wheelController");
            }
            
            _majorJP_0 = _root.BfSearch<Node>("majorJP_0");
            if (_majorJP_0 == null)
            {
                throw new ViewVerificationException("Can not find field _majorJP_0");
            }
            
            _grandJP_1 = _root.BfSearch<Node>("grandJP_1");
            if (_grandJP_1 == null)
            {
                throw new ViewVerificationException("Can not find field _grandJP_1");
            }
            
            _miniJP_2 = _root.BfSearch<Node>("miniJP_2");
            if (_miniJP_2 == null)
            {
                throw new ViewVerificationException("Can not find field _miniJP_2");
            }
            
            _majorJP_3 = _root.BfSearch<Node>("majorJP_3");
            if (_majorJP_3 == null)
            {
                throw new ViewVerificationException("Can not find field _majorJP_3");
            }
            
            _minorJP_4 = _root.BfSearch<Node>("minorJP_4");
            if (_minorJP_4 == null)
            {
                throw new ViewVerificationException("Can not find field _minorJP_4");
            }
            
            _grandJP_5 = _root.BfSearch<Node>("grandJP_5");
            if (_grandJP_5 == null)
            {
                throw new ViewVerificationException("Can not find field _grandJP_5");
            }
            
            _miniJP_6 = _root.BfSearch<Node>("miniJP_6");
            if (_miniJP_6 == null)
            {
                throw new ViewVerificationException("Can not find field _miniJP_6");
            }
            
            _minorJP_7 = _root.BfSearch<Node>("minorJP_7");
            if (_minorJP_7 == null)
            {
                throw new ViewVerificationException("Can not find field _minorJP_7");
            }
            
            _spinBtn.Clicked += OnspinBtnClicked;
        }

        #endregion

        #region Action methods

                /// <summary>
                /// The lambda captures this instance and reads _modes only when it runs, not when
                /// this method is called. The Info line is written before the lambda is handed to
                /// MarshalAsync, so the log shows the request, not its handling.
                /// </summary>
                public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

        /// <summary>
        /// With marshal true, the same lambda goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync. With marshal false, the event is sent straight from the calling thread and
        /// no Info line is written, so hides sent that way leave no trace in the log.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
            }
            else
            {
                // Skips both ContextMarshaller and logging. An exception from SendEvent on this
                // path reaches the caller directly.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Counterpart of Modes_hide. The string show is this method's only link to the Modes state
        /// machine, so the name here and the name the scene handles must change together.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("show")); });
        }

        /// <summary>
        /// marshal defaults to true, so a bare Modes_show_Sync() logs and marshals just like the
        /// true branch. Only an explicit false bypasses ContextMarshaller.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("show")); });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Sends sound_play to the button's own state machine, not to _soundStates, so the button's
        /// sound is driven separately from the win sounds.
        /// </summary>
        public void spinBtn_sound_play()
        {
            Log.Info("Sending event spinBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => { _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")); });
        }

        /// <summary>
        /// The true branch writes exactly the same log text as spinBtn_sound_play. The log alone
        /// cannot show whether Marshal or MarshalAsync carried the event.
        /// </summary>
        public void spinBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event spinBtn sound_play");
                ContextMarshaller.Marshal(Game, () => { _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")); });
            }
            else
            {
                _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }
        /// <summary>
        /// Nothing here checks whether sound_play was sent first. Sending sound_stop on its own is
        /// passed to the state machine like any other event.
        /// </summary>
        public void spinBtn_sound_stop()
        {
            Log.Info("Sending event spinBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => { _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")); });
        }

        public void spinBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event spinBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => { _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")); });
            }
            else
            {
                _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }
        /// <summary>
        /// Starts the sound state kept on _soundStates. Pairing it with soundStates_sound_winStop,
        /// and the order of the two, is left to the caller and the state machine.
        /// </summary>
        public void soundStates_sound_winPlay()
        {
            Log.Info("Sending event soundStates sound_winPlay");
            ContextMarshaller.MarshalAsync(Game, () => { _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_winPlay")); });
        }

        /// <summary>
        /// Each call builds a new ParamEvent inside the lambda, so repeated calls share no event
        /// object whichever branch is taken.
        /// </summary>
        public void soundStates_sound_winPlay_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates sound_winPlay");
                ContextMarshaller.Marshal(Game, () => { _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_winPlay")); });
            }
            else
            {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_winPlay"));
            }
        }
        /// <summary>
        /// Sends sound_winStop, a different event name from the button's sound_stop, so stopping
        /// one sound does not reach the other node's state machine.
        /// </summary>
        public void soundStates_sound_winStop()
        {
            Log.Info("Sending event soundStates sound_winStop");
            ContextMarshaller.MarshalAsync(Game, () => { _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_winStop")); });
        }

        public void soundStates_sound_winStop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates sound_winStop");
                ContextMarshaller.Marshal(Game, () => { _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_winStop")); });
            }
            else
            {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_winStop"));
            }
        }
        /// <summary>
        /// The wheel methods run sector 3, 2, 0, 1 and each sends one fixed string; none takes an
        /// index. To show sector 2, a caller picks wheelController_wheelController_sector_2 itself,
        /// since no method maps a number to a name.
        /// </summary>
        public void wheelController_wheelController_sector_3()
        {
            Log.Info("Sending event wheelController wheelController_sector_3");
            ContextMarshaller.MarshalAsync(Game, () => { _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_sector_3")); });
        }

        public void wheelController_wheelController_sector_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event wheelController wheelController_sector_3");
                ContextMarshaller.Marshal(Game, () => { _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_sector_3")); });
            }
            else
            {
                _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_sector_3"));
            }
        }
        /// <summary>
        /// Sends wheelController_sector_2. The sector suffix in the string has to match a name the
        /// wheel's state machine handles; nothing here validates it.
        /// </summary>
        public void wheelController_wheelController_sector_2()
        {
            Log.Info("Sending event wheelController wheelController_sector_2");
            ContextMarshaller.MarshalAsync(Game, () => { _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_sector_2")); });
        }

        public void wheelController_wheelController_sector_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event wheelController wheelController_sector_2");
                ContextMarshaller.Marshal(Game, () => { _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_sector_2")); });
            }
            else
            {
                _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_sector_2"));
            }
        }
        /// <summary>
        /// Sector 0 is sent the same way as the other sectors. No method sends a sequence, so any
        /// spin order comes from repeated calls by the caller.
        /// </summary>
        public void wheelController_wheelController_sector_0()
        {
            Log.Info("Sending event wheelController wheelController_sector_0");
            ContextMarshaller.MarshalAsync(Game, () => { _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_sector_0")); });
        }

        public void wheelController_wheelController_sector_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event wheelController wheelController_sector_0");
                ContextMarshaller.Marshal(Game, () => { _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_sector_0")); });
            }
            else
            {
                _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_sector_0"));
            }
        }
        /// <summary>
        /// Sends wheelController_sector_1. With the async form, this method returns once the lambda
        /// is handed to MarshalAsync, before any result is available here.
        /// </summary>
        public void wheelController_wheelController_sector_1()
        {
            Log.Info("Sending event wheelController wheelController_sector_1");
            ContextMarshaller.MarshalAsync(Game, () => { _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_sector_1")); });
        }

        public void wheelController_wheelController_sector_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event wheelController wheelController_sector_1");
                ContextMarshaller.Marshal(Game, () => { _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_sector_1")); });
            }
            else
            {
                _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_sector_1"));
            }
        }
        /// <summary>
        /// Sends wheelController_default, which is a different string from the default the eight JP
        /// nodes receive. Resetting the wheel and the JP nodes takes separate calls.
        /// </summary>
        public void wheelController_wheelController_default()
        {
            Log.Info("Sending event wheelController wheelController_default");
            ContextMarshaller.MarshalAsync(Game, () => { _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_default")); });
        }

        public void wheelController_wheelController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event wheelController wheelController_default");
                ContextMarshaller.Marshal(Game, () => { _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_default")); });
            }
            else
            {
                _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_default"));
            }
        }
        /// <summary>
        /// Every JP node receives the same winAnim string, but this call reaches only _majorJP_0.
        /// Animating both major nodes means calling majorJP_0_winAnim and majorJP_3_winAnim.
        /// </summary>
        public void majorJP_0_winAnim()
        {
            Log.Info("Sending event majorJP_0 winAnim");
            ContextMarshaller.MarshalAsync(Game, () => { _majorJP_0.StateMachine.SendEvent(new ParamEvent<string>("winAnim")); });
        }

        /// <summary>
        /// marshal true gives the same log text as the async form. marshal false sends at once on
        /// the caller's thread without logging.
        /// </summary>
        public void majorJP_0_winAnim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event majorJP_0 winAnim");
                ContextMarshaller.Marshal(Game, () => { _majorJP_0.StateMachine.SendEvent(new ParamEvent<string>("winAnim")); });
            }
            else
            {
                _majorJP_0.StateMachine.SendEvent(new ParamEvent<string>("winAnim"));
            }
        }
        /// <summary>
        /// disAnim and disAnim2 are distinct event names and nothing here relates them. Which one a
        /// node receives is entirely the caller's choice.
        /// </summary>
        public void majorJP_0_disAnim()
        {
            Log.Info("Sending event majorJP_0 disAnim");
            ContextMarshaller.MarshalAsync(Game, () => { _majorJP_0.StateMachine.SendEvent(new ParamEvent<string>("disAnim")); });
        }

        public void majorJP_0_disAnim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event majorJP_0 disAnim");
                ContextMarshaller.Marshal(Game, () => { _majorJP_0.StateMachine.SendEvent(new ParamEvent<string>("disAnim")); });
            }
            else
            {
                _majorJP_0.StateMachine.SendEvent(new ParamEvent<string>("disAnim"));
            }
        }
        public void majorJP_0_disAnim2()
        {
            Log.Info("Sending event majorJP_0 disAnim2");
            ContextMarshaller.MarshalAsync(Game, () => { _majorJP_0.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")); });
        }

        public void majorJP_0_disAnim2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event majorJP_0 disAnim2");
                ContextMarshaller.Marshal(Game, () => { _majorJP_0.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")); });
            }
            else
            {
                _majorJP_0.StateMachine.SendEvent(new ParamEvent<string>("disAnim2"));
            }
        }
        /// <summary>
        /// Resets only _majorJP_0. Returning all eight JP nodes to default takes eight calls, and
        /// with the async forms each is marshalled on its own.
        /// </summary>
        public void majorJP_0_default()
        {
            Log.Info("Sending event majorJP_0 default");
            ContextMarshaller.MarshalAsync(Game, () => { _majorJP_0.StateMachine.SendEvent(new ParamEvent<string>("default")); });
        }

        public void majorJP_0_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event majorJP_0 default");
                ContextMarshaller.Marshal(Game, () => { _majorJP_0.StateMachine.SendEvent(new ParamEvent<string>("default")); });
            }
            else
            {
                _majorJP_0.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// grandJP_1 and grandJP_5 carry the same tier word. They are separate nodes with separate
        /// state machines, and events sent to one do not reach the other.
        /// </summary>
        public void grandJP_1_winAnim()
        {
            Log.Info("Sending event grandJP_1 winAnim");
            ContextMarshaller.MarshalAsync(Game, () => { _grandJP_1.StateMachine.SendEvent(new ParamEvent<string>("winAnim")); });
        }

        public void grandJP_1_winAnim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event grandJP_1 winAnim");
                ContextMarshaller.Marshal(Game, () => { _grandJP_1.StateMachine.SendEvent(new ParamEvent<string>("winAnim")); });
            }
            else
            {
                _grandJP_1.StateMachine.SendEvent(new ParamEvent<string>("winAnim"));
            }
        }
        public void grandJP_1_disAnim()
        {
            Log.Info("Sending event grandJP_1 disAnim");
            ContextMarshaller.MarshalAsync(Game, () => { _grandJP_1.StateMachine.SendEvent(new ParamEvent<string>("disAnim")); });
        }

        public void grandJP_1_disAnim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event grandJP_1 disAnim");
                ContextMarshaller.Marshal(Game, () => { _grandJP_1.StateMachine.SendEvent(new ParamEvent<string>("disAnim")); });
            }
            else
            {
                _grandJP_1.StateMachine.SendEvent(new ParamEvent<string>("disAnim"));
            }
        }
        /// <summary>
        /// Sends disAnim2 to _grandJP_1 alone, even though _grandJP_5 accepts the same string.
        /// </summary>
        public void grandJP_1_disAnim2()
        {
            Log.Info("Sending event grandJP_1 disAnim2");
            ContextMarshaller.MarshalAsync(Game, () => { _grandJP_1.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")); });
        }

        public void grandJP_1_disAnim2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event grandJP_1 disAnim2");
                ContextMarshaller.Marshal(Game, () => { _grandJP_1.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")); });
            }
            else
            {
                _grandJP_1.StateMachine.SendEvent(new ParamEvent<string>("disAnim2"));
            }
        }
        public void grandJP_1_default()
        {
            Log.Info("Sending event grandJP_1 default");
            ContextMarshaller.MarshalAsync(Game, () => { _grandJP_1.StateMachine.SendEvent(new ParamEvent<string>("default")); });
        }

        public void grandJP_1_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event grandJP_1 default");
                ContextMarshaller.Marshal(Game, () => { _grandJP_1.StateMachine.SendEvent(new ParamEvent<string>("default")); });
            }
            else
            {
                _grandJP_1.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// miniJP_2 pairs by name with miniJP_6. Each pair member must be addressed through its own
        /// suffixed method.
        /// </summary>
        public void miniJP_2_winAnim()
        {
            Log.Info("Sending event miniJP_2 winAnim");
            ContextMarshaller.MarshalAsync(Game, () => { _miniJP_2.StateMachine.SendEvent(new ParamEvent<string>("winAnim")); });
        }

        public void miniJP_2_winAnim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event miniJP_2 winAnim");
                ContextMarshaller.Marshal(Game, () => { _miniJP_2.StateMachine.SendEvent(new ParamEvent<string>("winAnim")); });
            }
            else
            {
                _miniJP_2.StateMachine.SendEvent(new ParamEvent<string>("winAnim"));
            }
        }
        public void miniJP_2_disAnim()
        {
            Log.Info("Sending event miniJP_2 disAnim");
            ContextMarshaller.MarshalAsync(Game, () => { _miniJP_2.StateMachine.SendEvent(new ParamEvent<string>("disAnim")); });
        }

        public void miniJP_2_disAnim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event miniJP_2 disAnim");
                ContextMarshaller.Marshal(Game, () => { _miniJP_2.StateMachine.SendEvent(new ParamEvent<string>("disAnim")); });
            }
            else
            {
                _miniJP_2.StateMachine.SendEvent(new ParamEvent<string>("disAnim"));
            }
        }
        /// <summary>
        /// The field is read inside the lambda when it runs. If a subclass reassigns _miniJP_2
        /// before that, the new node receives the event.
        /// </summary>
        public void miniJP_2_disAnim2()
        {
            Log.Info("Sending event miniJP_2 disAnim2");
            ContextMarshaller.MarshalAsync(Game, () => { _miniJP_2.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")); });
        }

        public void miniJP_2_disAnim2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event miniJP_2 disAnim2");
                ContextMarshaller.Marshal(Game, () => { _miniJP_2.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")); });
            }
            else
            {
                _miniJP_2.StateMachine.SendEvent(new ParamEvent<string>("disAnim2"));
            }
        }
        public void miniJP_2_default()
        {
            Log.Info("Sending event miniJP_2 default");
            ContextMarshaller.MarshalAsync(Game, () => { _miniJP_2.StateMachine.SendEvent(new ParamEvent<string>("default")); });
        }

        public void miniJP_2_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event miniJP_2 default");
                ContextMarshaller.Marshal(Game, () => { _miniJP_2.StateMachine.SendEvent(new ParamEvent<string>("default")); });
            }
            else
            {
                _miniJP_2.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Second major node. A win on both major nodes needs this call as well as
        /// majorJP_0_winAnim.
        /// </summary>
        public void majorJP_3_winAnim()
        {
            Log.Info("Sending event majorJP_3 winAnim");
            ContextMarshaller.MarshalAsync(Game, () => { _majorJP_3.StateMachine.SendEvent(new ParamEvent<string>("winAnim")); });
        }

        public void majorJP_3_winAnim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event majorJP_3 winAnim");
                ContextMarshaller.Marshal(Game, () => { _majorJP_3.StateMachine.SendEvent(new ParamEvent<string>("winAnim")); });
            }
            else
            {
                _majorJP_3.StateMachine.SendEvent(new ParamEvent<string>("winAnim"));
            }
        }
        public void majorJP_3_disAnim()
        {
            Log.Info("Sending event majorJP_3 disAnim");
            ContextMarshaller.MarshalAsync(Game, () => { _majorJP_3.StateMachine.SendEvent(new ParamEvent<string>("disAnim")); });
        }

        public void majorJP_3_disAnim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event majorJP_3 disAnim");
                ContextMarshaller.Marshal(Game, () => { _majorJP_3.StateMachine.SendEvent(new ParamEvent<string>("disAnim")); });
            }
            else
            {
                _majorJP_3.StateMachine.SendEvent(new ParamEvent<string>("disAnim"));
            }
        }
        /// <summary>
        /// Uses the same disAnim2 string as the other seven JP nodes. Only the field the lambda
        /// reads selects the node that receives it.
        /// </summary>
        public void majorJP_3_disAnim2()
        {
            Log.Info("Sending event majorJP_3 disAnim2");
            ContextMarshaller.MarshalAsync(Game, () => { _majorJP_3.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")); });
        }

        public void majorJP_3_disAnim2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event majorJP_3 disAnim2");
                ContextMarshaller.Marshal(Game, () => { _majorJP_3.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")); });
            }
            else
            {
                _majorJP_3.StateMachine.SendEvent(new ParamEvent<string>("disAnim2"));
            }
        }
        public void majorJP_3_default()
        {
            Log.Info("Sending event majorJP_3 default");
            ContextMarshaller.MarshalAsync(Game, () => { _majorJP_3.StateMachine.SendEvent(new ParamEvent<string>("default")); });
        }

        public void majorJP_3_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event majorJP_3 default");
                ContextMarshaller.Marshal(Game, () => { _majorJP_3.StateMachine.SendEvent(new ParamEvent<string>("default")); });
            }
            else
            {
                _majorJP_3.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// minorJP_4 pairs by name with minorJP_7. Their events are sent independently.
        /// </summary>
        public void minorJP_4_winAnim()
        {
            Log.Info("Sending event minorJP_4 winAnim");
            ContextMarshaller.MarshalAsync(Game, () => { _minorJP_4.StateMachine.SendEvent(new ParamEvent<string>("winAnim")); });
        }

        public void minorJP_4_winAnim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event minorJP_4 winAnim");
                ContextMarshaller.Marshal(Game, () => { _minorJP_4.StateMachine.SendEvent(new ParamEvent<string>("winAnim")); });
            }
            else
            {
                _minorJP_4.StateMachine.SendEvent(new ParamEvent<string>("winAnim"));
            }
        }
        public void minorJP_4_disAnim()
        {
            Log.Info("Sending event minorJP_4 disAnim");
            ContextMarshaller.MarshalAsync(Game, () => { _minorJP_4.StateMachine.SendEvent(new ParamEvent<string>("disAnim")); });
        }

        public void minorJP_4_disAnim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event minorJP_4 disAnim");
                ContextMarshaller.Marshal(Game, () => { _minorJP_4.StateMachine.SendEvent(new ParamEvent<string>("disAnim")); });
            }
            else
            {
                _minorJP_4.StateMachine.SendEvent(new ParamEvent<string>("disAnim"));
            }
        }
        /// <summary>
        /// With the async form an exception from SendEvent does not come back through this method's
        /// return, which is void. How it surfaces depends on ContextMarshaller.
        /// </summary>
        public void minorJP_4_disAnim2()
        {
            Log.Info("Sending event minorJP_4 disAnim2");
            ContextMarshaller.MarshalAsync(Game, () => { _minorJP_4.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")); });
        }

        public void minorJP_4_disAnim2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event minorJP_4 disAnim2");
                ContextMarshaller.Marshal(Game, () => { _minorJP_4.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")); });
            }
            else
            {
                _minorJP_4.StateMachine.SendEvent(new ParamEvent<string>("disAnim2"));
            }
        }
        public void minorJP_4_default()
        {
            Log.Info("Sending event minorJP_4 default");
            ContextMarshaller.MarshalAsync(Game, () => { _minorJP_4.StateMachine.SendEvent(new ParamEvent<string>("default")); });
        }

        public void minorJP_4_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event minorJP_4 default");
                ContextMarshaller.Marshal(Game, () => { _minorJP_4.StateMachine.SendEvent(new ParamEvent<string>("default")); });
            }
            else
            {
                _minorJP_4.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Second grand node. Its winAnim goes only to _grandJP_5.
        /// </summary>
        public void grandJP_5_winAnim()
        {
            Log.Info("Sending event grandJP_5 winAnim");
            ContextMarshaller.MarshalAsync(Game, () => { _grandJP_5.StateMachine.SendEvent(new ParamEvent<string>("winAnim")); });
        }

        public void grandJP_5_winAnim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event grandJP_5 winAnim");
                ContextMarshaller.Marshal(Game, () => { _grandJP_5.StateMachine.SendEvent(new ParamEvent<string>("winAnim")); });
            }
            else
            {
                _grandJP_5.StateMachine.SendEvent(new ParamEvent<string>("winAnim"));
            }
        }
        public void grandJP_5_disAnim()
        {
            Log.Info("Sending event grandJP_5 disAnim");
            ContextMarshaller.MarshalAsync(Game, () => { _grandJP_5.StateMachine.SendEvent(new ParamEvent<string>("disAnim")); });
        }

        public void grandJP_5_disAnim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event grandJP_5 disAnim");
                ContextMarshaller.Marshal(Game, () => { _grandJP_5.StateMachine.SendEvent(new ParamEvent<string>("disAnim")); });
            }
            else
            {
                _grandJP_5.StateMachine.SendEvent(new ParamEvent<string>("disAnim"));
            }
        }
        /// <summary>
        /// Like every async action here, it logs first and then hands over a lambda that sends a
        /// new ParamEvent with the fixed string disAnim2.
        /// </summary>
        public void grandJP_5_disAnim2()
        {
            Log.Info("Sending event grandJP_5 disAnim2");
            ContextMarshaller.MarshalAsync(Game, () => { _grandJP_5.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")); });
        }

        public void grandJP_5_disAnim2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event grandJP_5 disAnim2");
                ContextMarshaller.Marshal(Game, () => { _grandJP_5.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")); });
            }
            else
            {
                _grandJP_5.StateMachine.SendEvent(new ParamEvent<string>("disAnim2"));
            }
        }
        public void grandJP_5_default()
        {
            Log.Info("Sending event grandJP_5 default");
            ContextMarshaller.MarshalAsync(Game, () => { _grandJP_5.StateMachine.SendEvent(new ParamEvent<string>("default")); });
        }

        public void grandJP_5_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event grandJP_5 default");
                ContextMarshaller.Marshal(Game, () => { _grandJP_5.StateMachine.SendEvent(new ParamEvent<string>("default")); });
            }
            else
            {
                _grandJP_5.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Second mini node. Its winAnim is independent of miniJP_2_winAnim.
        /// </summary>
        public void miniJP_6_winAnim()
        {
            Log.Info("Sending event miniJP_6 winAnim");
            ContextMarshaller.MarshalAsync(Game, () => { _miniJP_6.StateMachine.SendEvent(new ParamEvent<string>("winAnim")); });
        }

        public void miniJP_6_winAnim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event miniJP_6 winAnim");
                ContextMarshaller.Marshal(Game, () => { _miniJP_6.StateMachine.SendEvent(new ParamEvent<string>("winAnim")); });
            }
            else
            {
                _miniJP_6.StateMachine.SendEvent(new ParamEvent<string>("winAnim"));
            }
        }
        public void miniJP_6_disAnim()
        {
            Log.Info("Sending event miniJP_6 disAnim");
            ContextMarshaller.MarshalAsync(Game, () => { _miniJP_6.StateMachine.SendEvent(new ParamEvent<string>("disAnim")); });
        }

        public void miniJP_6_disAnim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event miniJP_6 disAnim");
                ContextMarshaller.Marshal(Game, () => { _miniJP_6.StateMachine.SendEvent(new ParamEvent<string>("disAnim")); });
            }
            else
            {
                _miniJP_6.StateMachine.SendEvent(new ParamEvent<string>("disAnim"));
            }
        }
        /// <summary>
        /// Sends disAnim2 to _miniJP_6 only. With marshal false the _Sync form below sends it
        /// without logging.
        /// </summary>
        public void miniJP_6_disAnim2()
        {
            Log.Info("Sending event miniJP_6 disAnim2");
            ContextMarshaller.MarshalAsync(Game, () => { _miniJP_6.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")); });
        }

        public void miniJP_6_disAnim2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event miniJP_6 disAnim2");
                ContextMarshaller.Marshal(Game, () => { _miniJP_6.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")); });
            }
            else
            {
                _miniJP_6.StateMachine.SendEvent(new ParamEvent<string>("disAnim2"));
            }
        }
        public void miniJP_6_default()
        {
            Log.Info("Sending event miniJP_6 default");
            ContextMarshaller.MarshalAsync(Game, () => { _miniJP_6.StateMachine.SendEvent(new ParamEvent<string>("default")); });
        }

        public void miniJP_6_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event miniJP_6 default");
                ContextMarshaller.Marshal(Game, () => { _miniJP_6.StateMachine.SendEvent(new ParamEvent<string>("default")); });
            }
            else
            {
                _miniJP_6.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Last of the eight JP nodes in field order and in lookup order. Its lookup is the final
        /// check before the Clicked subscription.
        /// </summary>
        public void minorJP_7_winAnim()
        {
            Log.Info("Sending event minorJP_7 winAnim");
            ContextMarshaller.MarshalAsync(Game, () => { _minorJP_7.StateMachine.SendEvent(new ParamEvent<string>("winAnim")); });
        }

        public void minorJP_7_winAnim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event minorJP_7 winAnim");
                ContextMarshaller.Marshal(Game, () => { _minorJP_7.StateMachine.SendEvent(new ParamEvent<string>("winAnim")); });
            }
            else
            {
                _minorJP_7.StateMachine.SendEvent(new ParamEvent<string>("winAnim"));
            }
        }
        public void minorJP_7_disAnim()
        {
            Log.Info("Sending event minorJP_7 disAnim");
            ContextMarshaller.MarshalAsync(Game, () => { _minorJP_7.StateMachine.SendEvent(new ParamEvent<string>("disAnim")); });
        }

        public void minorJP_7_disAnim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event minorJP_7 disAnim");
                ContextMarshaller.Marshal(Game, () => { _minorJP_7.StateMachine.SendEvent(new ParamEvent<string>("disAnim")); });
            }
            else
            {
                _minorJP_7.StateMachine.SendEvent(new ParamEvent<string>("disAnim"));
            }
        }
        /// <summary>
        /// Sends disAnim2 to _minorJP_7. The string is identical to the one _minorJP_4 receives.
        /// </summary>
        public void minorJP_7_disAnim2()
        {
            Log.Info("Sending event minorJP_7 disAnim2");
            ContextMarshaller.MarshalAsync(Game, () => { _minorJP_7.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")); });
        }

        public void minorJP_7_disAnim2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event minorJP_7 disAnim2");
                ContextMarshaller.Marshal(Game, () => { _minorJP_7.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")); });
            }
            else
            {
                _minorJP_7.StateMachine.SendEvent(new ParamEvent<string>("disAnim2"));
            }
        }
        /// <summary>
        /// Resets _minorJP_7 only. Combined with minorJP_4_default, it returns both minor nodes to
        /// default.
        /// </summary>
        public void minorJP_7_default()
        {
            Log.Info("Sending event minorJP_7 default");
            ContextMarshaller.MarshalAsync(Game, () => { _minorJP_7.StateMachine.SendEvent(new ParamEvent<string>("default")); });
        }

        /// <summary>
        /// marshal defaults to true. Calling with false is the only way any method here sends an
        /// event without going through ContextMarshaller.
        /// </summary>
        public void minorJP_7_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event minorJP_7 default");
                ContextMarshaller.Marshal(Game, () => { _minorJP_7.StateMachine.SendEvent(new ParamEvent<string>("default")); });
            }
            else
            {
                _minorJP_7.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        #endregion

        #region Event handling

        /// <summary>
        /// InitializeComponent attaches this to _spinBtn.Clicked only after every lookup succeeds.
        /// Being virtual, a subclass may override it; an override that does not call this base
        /// method stops spinBtnClicked from being raised and drops the Info line.
        /// </summary>
        protected virtual void OnspinBtnClicked()
        {
            Log.Info("spinBtnClicked");
            // Raising an event with no subscribers would throw NullReferenceException, so the call
            // is skipped when the delegate is null.
            if (spinBtnClicked != null)
            {
                spinBtnClicked();
            }
        }

        #endregion

        #region CleanUp

        /// <summary>
        /// Detaches the click relay before base disposal, so the button no longer holds a delegate
        /// into this view. The removal runs whether disposing is true or false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

        
            // The null check covers a _spinBtn that was never assigned, for example when
            // InitializeComponent threw on _modes or _listener before reaching spinBtn.
            if (_spinBtn != null) _spinBtn.Clicked -= OnspinBtnClicked;
            
            // Called last, with the disposing flag unchanged, so base cleanup happens after the
            // handler is removed.
            base.Dispose(disposing);
        }

        #endregion
    }
}
