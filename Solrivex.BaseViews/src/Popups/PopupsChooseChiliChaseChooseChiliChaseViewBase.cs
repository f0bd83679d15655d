/*
 * Wraps a loaded scene tree for a popup with three choice buttons, three win panels, a tooltip and
 * two close buttons, and exposes its named child nodes, click events and state-machine triggers.
 * The constructor adopts the given root as a child, then InitializeComponent finds every named
 * node with BfSearch, throwing ViewVerificationException on the first one that is absent, and only
 * after all lookups succeed subscribes to the six buttons' Clicked events. Those subscriptions
 * route clicks through protected virtual OnXClicked methods into public Action events, and Dispose
 * removes them again. The remaining public methods each send one fixed string event to one node's
 * StateMachine, either through ContextMarshaller with Game or, in the _Sync form with marshal set
 * to false, directly on the calling thread.
 */
using System;
using Pulse;
using Pulse.Scene;
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// Class implements base version of "ChooseChiliChase" view
    /// </summary>
    public class PopupsChooseChiliChaseChooseChiliChaseViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// ILogger object from MetroLog
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsChooseChiliChaseChooseChiliChaseViewBase");

        // Root node for scene
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Parent of every other looked-up node and the starting point of most searches in
        /// InitializeComponent. It is also the target of the hide and default state events.
        /// </summary>
        protected Pulse.Scene.Node _chiliChaseStates;
        /// <summary>
        /// Found under ChiliChaseStates rather than the root, and itself the starting point for the
        /// ToolTipOkBtn search. It receives the hide, empty and show state events.
        /// </summary>
        protected Pulse.Scene.Node _infoToolTip;
        protected Pulse.Scene.ButtonNode _toolTipOkBtn;
        protected Pulse.Scene.ButtonNode _fakeCloseBtn;
        protected Pulse.Scene.ButtonNode _closeBtn;
        /// <summary>
        /// Starting node for its own boosterCount, boosterHolder and HotWinTxt lookups. The three
        /// winController fields differ only in the index in the node name they are found by.
        /// </summary>
        protected Pulse.Scene.Node _winController_2;
        /// <summary>
        /// Bound to the child named boosterCount under winController_2. The fields for indexes 1
        /// and 0 use the same child name and are told apart only by the controller node the search
        /// starts from.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _winController_2boosterCount;
        protected Pulse.Scene.Node _winController_2boosterHolder;
        protected Pulse.Scene.BitmapTextNode _hotWinTxt;
        /// <summary>
        /// Same layout as winController_2, but its text child is MediumWinTxt.
        /// </summary>
        protected Pulse.Scene.Node _winController_1;
        protected Pulse.Scene.BitmapTextNode _winController_1boosterCount;
        protected Pulse.Scene.Node _winController_1boosterHolder;
        protected Pulse.Scene.BitmapTextNode _mediumWinTxt;
        /// <summary>
        /// Same layout as winController_2, but its text child is MildWinTxt.
        /// </summary>
        protected Pulse.Scene.Node _winController_0;
        protected Pulse.Scene.BitmapTextNode _winController_0boosterCount;
        protected Pulse.Scene.Node _winController_0boosterHolder;
        protected Pulse.Scene.BitmapTextNode _mildWinTxt;
        /// <summary>
        /// Each of the three choose buttons is searched for directly under ChiliChaseStates, not
        /// under a winController, and each gets a Clicked subscription in InitializeComponent.
        /// </summary>
        protected Pulse.Scene.ButtonNode _chooseBtnMedium;
        protected Pulse.Scene.ButtonNode _chooseBtnMild;
        protected Pulse.Scene.ButtonNode _chooseBtnHot;
        /// <summary>
        /// Receive root node for scene
        /// </summary>
        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        /// <summary>
        /// Read-only views of the protected fields. Because the constructor throws if any lookup
        /// returns null, none of these getters returns null on a constructed instance unless a
        /// subclass reassigns the field.
        /// </summary>
        public Pulse.Scene.Node ChiliChaseStates { get { return _chiliChaseStates; } }
        public Pulse.Scene.Node InfoToolTip { get { return _infoToolTip; } }
        public Pulse.Scene.ButtonNode ToolTipOkBtn { get { return _toolTipOkBtn; } }
        public Pulse.Scene.ButtonNode FakeCloseBtn { get { return _fakeCloseBtn; } }
        public Pulse.Scene.ButtonNode CloseBtn { get { return _closeBtn; } }
        public Pulse.Scene.Node WinController_2 { get { return _winController_2; } }
        public Pulse.Scene.BitmapTextNode WinController_2boosterCount { get { return _winController_2boosterCount; } }
        public Pulse.Scene.Node WinController_2boosterHolder { get { return _winController_2boosterHolder; } }
        public Pulse.Scene.BitmapTextNode HotWinTxt { get { return _hotWinTxt; } }
        public Pulse.Scene.Node WinController_1 { get { return _winController_1; } }
        public Pulse.Scene.BitmapTextNode WinController_1boosterCount { get { return _winController_1boosterCount; } }
        public Pulse.Scene.Node WinController_1boosterHolder { get { return _winController_1boosterHolder; } }
        public Pulse.Scene.BitmapTextNode MediumWinTxt { get { return _mediumWinTxt; } }
        public Pulse.Scene.Node WinController_0 { get { return _winController_0; } }
        public Pulse.Scene.BitmapTextNode WinController_0boosterCount { get { return _winController_0boosterCount; } }
        public Pulse.Scene.Node WinController_0boosterHolder { get { return _winController_0boosterHolder; } }
        public Pulse.Scene.BitmapTextNode MildWinTxt { get { return _mildWinTxt; } }
        public Pulse.Scene.ButtonNode ChooseBtnMedium { get { return _chooseBtnMedium; } }
        public Pulse.Scene.ButtonNode ChooseBtnMild { get { return _chooseBtnMild; } }
        public Pulse.Scene.ButtonNode ChooseBtnHot { get { return _chooseBtnHot; } }
        /// <summary>
        /// Raised by OnToolTipOkBtnClicked, which runs when the button's Clicked fires. Subscribers
        /// get no arguments, so they cannot tell which instance raised the event unless they
        /// capture it themselves.
        /// </summary>
        public event Action ToolTipOkBtnClicked;
        public event Action fakeCloseBtnClicked;
        public event Action CloseBtnClicked;
        public event Action ChooseBtnMediumClicked;
        public event Action ChooseBtnMildClicked;
        public event Action ChooseBtnHotClicked;

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="root">Root for scene</param>
        public PopupsChooseChiliChaseChooseChiliChaseViewBase(Pulse.Scene.Node root) : base( root.Game, root.ContentManager)
        {
            // Trace level, unlike the Info level used by the event senders and click handlers
            // below.
            Log.Trace("Constructor");

            // Copies the wrapped scene's bounds before adding it, so this wrapper node reports the
            // same rectangle as the tree it holds.
            BoundingRect = root.BoundingRect;
            // The root becomes a child of this node. Field lookups therefore search a tree that is
            // already attached.
            AddChild(root);

            // Runs last. If any node is missing it throws from the constructor, so no Clicked
            // handler is attached for a partly found tree. A null root fails earlier, when
            // root.Game is read for the base constructor call.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace entry. The base call keeps the Node initialization behaviour
        /// unchanged.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize: a trace entry, then the base deinitialization.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Initialize component with given root
        /// </summary>
        /// <param name="root">Root node from which to initialize component</param>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _chiliChaseStates = _root.BfSearch<Pulse.Scene.Node>("ChiliChaseStates");
            if (_chiliChaseStates == null) throw new ViewVerificationException("Can not find field _chiliChaseStates");
            _infoToolTip = _chiliChaseStates.BfSearch<Pulse.Scene.Node>("infoToolTip");
            if (_infoToolTip == null) throw new ViewVerificationException("Can not find field _infoToolTip");
            _toolTipOkBtn = _infoToolTip.BfSearch<Pulse.Scene.ButtonNode>("ToolTipOkBtn");
            if (_toolTipOkBtn == null) throw new ViewVerificationException("Can not find field _toolTipOkBtn");
            _fakeCloseBtn = _chiliChaseStates.BfSearch<Pulse.Scene.ButtonNode>("fakeCloseBtn");
            if (_fakeCloseBtn == null) throw new ViewVerificationException("Can not find field _fakeCloseBtn");
            _closeBtn = _chiliChaseStates.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _winController_2 = _chiliChaseStates.BfSearch<Pulse.Scene.Node>("winController_2");
            if (_winController_2 == null) throw new ViewVerificationException("Can not find field _winController_2");
            _winController_2boosterCount = _winController_2.BfSearch<Pulse.Scene.BitmapTextNode>("boosterCount");
            if (_winController_2boosterCount == null) throw new ViewVerificationException("Can not find field _winController_2boosterCount");
            _winController_2boosterHolder = _winController_2.BfSearch<Pulse.Scene.Node>("boosterHolder");
            if (_winController_2boosterHolder == null) throw new ViewVerificationException("Can not find field _winController_2boosterHolder");
            _hotWinTxt = _winController_2.BfSearch<Pulse.Scene.BitmapTextNode>("HotWinTxt");
            if (_hotWinTxt == null) throw new ViewVerificationException("Can not find field _hotWinTxt");
            _winController_1 = _chiliChaseStates.BfSearch<Pulse.Scene.Node>("winController_1");
            if (_winController_1 == null) throw new ViewVerificationException("Can not find field _winController_1");
            _winController_1boosterCount = _winController_1.BfSearch<Pulse.Scene.BitmapTextNode>("boosterCount");
            if (_winController_1boosterCount == null) throw new ViewVerificationException("Can not find field _winController_1boosterCount");
            _winController_1boosterHolder = _winController_1.BfSearch<Pulse.Scene.Node>("boosterHolder");
            if (_winController_1boosterHolder == null) throw new ViewVerificationException("Can not find field _winController_1boosterHolder");
            _mediumWinTxt = _winController_1.BfSearch<Pulse.Scene.BitmapTextNode>("MediumWinTxt");
            if (_mediumWinTxt == null) throw new ViewVerificationException("Can not find field _mediumWinTxt");
            _winController_0 = _chiliChaseStates.BfSearch<Pulse.Scene.Node>("winController_0");
            if (_winController_0 == null) throw new ViewVerificationException("Can not find field _winController_0");
            _winController_0boosterCount = _winController_0.BfSearch<Pulse.Scene.BitmapTextNode>("boosterCount");
            if (_winController_0boosterCount == null) throw new ViewVerificationException("Can not find field _winController_0boosterCount");
            _winController_0boosterHolder = _winController_0.BfSearch<Pulse.Scene.Node>("boosterHolder");
            if (_winController_0boosterHolder == null) throw new ViewVerificationException("Can not find field _winController_0boosterHolder");
            _mildWinTxt = _winController_0.BfSearch<Pulse.Scene.BitmapTextNode>("MildWinTxt");
            if (_mildWinTxt == null) throw new ViewVerificationException("Can not find field _mildWinTxt");
            _chooseBtnMedium = _chiliChaseStates.BfSearch<Pulse.Scene.ButtonNode>("ChooseBtnMedium");
            if (_chooseBtnMedium == null) throw new ViewVerificationException("Can not find field _chooseBtnMedium");
            _chooseBtnMild = _chiliChaseStates.BfSearch<Pulse.Scene.ButtonNode>("ChooseBtnMild");
            if (_chooseBtnMild == null) throw new ViewVerificationException("Can not find field _chooseBtnMild");
            _chooseBtnHot = _chiliChaseStates.BfSearch<Pulse.Scene.ButtonNode>("ChooseBtnHot");
            if (_chooseBtnHot == null) throw new ViewVerificationException("Can not find field _chooseBtnHot");

            _toolTipOkBtn.Clicked += OnToolTipOkBtnClicked;
            _fakeCloseBtn.Clicked += OnfakeCloseBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
            _chooseBtnMedium.Clicked += OnChooseBtnMediumClicked;
            _chooseBtnMild.Clicked += OnChooseBtnMildClicked;
            _chooseBtnHot.Clicked += OnChooseBtnHotClicked;
        }

        //Custom Events

        public void ChiliChaseStates_hide()
        {
            // The log entry is written on the calling thread before the event is handed to
            // ContextMarshaller.
            Log.Info("Sending event ChiliChaseStates hide");

            // The ParamEvent is created inside the lambda, so it is built on whatever context
            // ContextMarshaller runs the delegate on. The string "hide" must match an event name
            // that the ChiliChaseStates state machine handles.
            ContextMarshaller.MarshalAsync(Game, () => _chiliChaseStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With the default marshal = true this logs and goes through ContextMarshaller.Marshal
        /// instead of MarshalAsync. Passing false sends the event directly and skips the log entry.
        /// </summary>
        public void ChiliChaseStates_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ChiliChaseStates hide");
                // Same lambda as the non-Sync variant, but handed to Marshal rather than
                // MarshalAsync.
                ContextMarshaller.Marshal(Game, () => _chiliChaseStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                // Calls the state machine on the current thread with no marshalling and no log
                // line.
                _chiliChaseStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        /// <summary>
        /// Sends "default" to the same ChiliChaseStates state machine that receives "hide". The two
        /// methods differ only in the event string.
        /// </summary>
        public void ChiliChaseStates_default()
        {
            Log.Info("Sending event ChiliChaseStates default");

            ContextMarshaller.MarshalAsync(Game, () => _chiliChaseStates.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        /// <summary>
        /// Same marshal choice as ChiliChaseStates_hide_Sync, with the "default" event.
        /// </summary>
        public void ChiliChaseStates_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ChiliChaseStates default");
                ContextMarshaller.Marshal(Game, () => _chiliChaseStates.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                // Direct send, no log entry.
                _chiliChaseStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Targets the tooltip node found under ChiliChaseStates. This tooltip state machine takes
        /// three events: hide, empty and show.
        /// </summary>
        public void infoToolTip_hide()
        {
            Log.Info("Sending event infoToolTip hide");

            ContextMarshaller.MarshalAsync(Game, () => _infoToolTip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// marshal = true logs and uses Marshal. false sends "hide" to the tooltip directly without
        /// logging.
        /// </summary>
        public void infoToolTip_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event infoToolTip hide");
                ContextMarshaller.Marshal(Game, () => _infoToolTip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _infoToolTip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        /// <summary>
        /// Sends "empty" to the tooltip state machine through MarshalAsync.
        /// </summary>
        public void infoToolTip_empty()
        {
            Log.Info("Sending event infoToolTip empty");

            ContextMarshaller.MarshalAsync(Game, () => _infoToolTip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        /// <summary>
        /// Same pattern with "empty". Only the true branch writes a log entry.
        /// </summary>
        public void infoToolTip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event infoToolTip empty");
                ContextMarshaller.Marshal(Game, () => _infoToolTip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _infoToolTip.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }
        
        /// <summary>
        /// Sends "show" to the tooltip, the third of its three state events here.
        /// </summary>
        public void infoToolTip_show()
        {
            Log.Info("Sending event infoToolTip show");

            ContextMarshaller.MarshalAsync(Game, () => _infoToolTip.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// Sync form of infoToolTip_show, with an optional bypass of ContextMarshaller.
        /// </summary>
        public void infoToolTip_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event infoToolTip show");
                ContextMarshaller.Marshal(Game, () => _infoToolTip.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _infoToolTip.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        
        /// <summary>
        /// Targets the ToolTipOkBtn button's own StateMachine, not its Clicked event, so it does
        /// not raise ToolTipOkBtnClicked.
        /// </summary>
        public void ToolTipOkBtn_click_sound_play()
        {
            Log.Info("Sending event ToolTipOkBtn click_sound_play");

            ContextMarshaller.MarshalAsync(Game, () => _toolTipOkBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Same click_sound_play event. marshal = false sends it directly and unlogged.
        /// </summary>
        public void ToolTipOkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToolTipOkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _toolTipOkBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _toolTipOkBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        /// <summary>
        /// Sends click_sound_default to the same button state machine as click_sound_play.
        /// </summary>
        public void ToolTipOkBtn_click_sound_default()
        {
            Log.Info("Sending event ToolTipOkBtn click_sound_default");

            ContextMarshaller.MarshalAsync(Game, () => _toolTipOkBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Sync form with the usual marshal flag.
        /// </summary>
        public void ToolTipOkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ToolTipOkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _toolTipOkBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _toolTipOkBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        
        /// <summary>
        /// Sends "up2" to fakeCloseBtn. That button has its own pair of events, up2 and up, instead
        /// of the click_sound pair used by the other buttons.
        /// </summary>
        public void fakeCloseBtn_up2()
        {
            Log.Info("Sending event fakeCloseBtn up2");

            ContextMarshaller.MarshalAsync(Game, () => _fakeCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
        }

        /// <summary>
        /// marshal = true goes through Marshal with a log entry. false sends "up2" directly.
        /// </summary>
        public void fakeCloseBtn_up2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeCloseBtn up2");
                ContextMarshaller.Marshal(Game, () => _fakeCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
            }
            else
            {
                _fakeCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
            }
        }
        
        /// <summary>
        /// Sends "up" to fakeCloseBtn through MarshalAsync.
        /// </summary>
        public void fakeCloseBtn_up()
        {
            Log.Info("Sending event fakeCloseBtn up");

            ContextMarshaller.MarshalAsync(Game, () => _fakeCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Sync form of fakeCloseBtn_up.
        /// </summary>
        public void fakeCloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeCloseBtn up");
                ContextMarshaller.Marshal(Game, () => _fakeCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _fakeCloseBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// Targets CloseBtn's state machine. This is separate from the CloseBtnClicked event, which
        /// is driven only by the button's Clicked.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");

            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Same click_sound_play event, with the optional bypass of ContextMarshaller.
        /// </summary>
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        /// <summary>
        /// Sends click_sound_default to CloseBtn.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");

            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Sync form. Only the marshalled branch logs.
        /// </summary>
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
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
        /// Sends one_booster to winController_2. Each of the three win controllers accepts the same
        /// two events, one_booster and regular.
        /// </summary>
        public void winController_2_one_booster()
        {
            Log.Info("Sending event winController_2 one_booster");

            ContextMarshaller.MarshalAsync(Game, () => _winController_2.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
        }

        /// <summary>
        /// marshal = true uses Marshal and logs. false calls the controller's state machine
        /// directly.
        /// </summary>
        public void winController_2_one_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winController_2 one_booster");
                ContextMarshaller.Marshal(Game, () => _winController_2.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
            }
            else
            {
                _winController_2.StateMachine.SendEvent(new ParamEvent<string>("one_booster"));
            }
        }
        
        /// <summary>
        /// Sends "regular" to winController_2.
        /// </summary>
        public void winController_2_regular()
        {
            Log.Info("Sending event winController_2 regular");

            ContextMarshaller.MarshalAsync(Game, () => _winController_2.StateMachine.SendEvent(new ParamEvent<string>("regular")));
        }

        /// <summary>
        /// Sync form of winController_2_regular.
        /// </summary>
        public void winController_2_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winController_2 regular");
                ContextMarshaller.Marshal(Game, () => _winController_2.StateMachine.SendEvent(new ParamEvent<string>("regular")));
            }
            else
            {
                _winController_2.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }
        
        /// <summary>
        /// Same one_booster event as for winController_2, aimed at winController_1.
        /// </summary>
        public void winController_1_one_booster()
        {
            Log.Info("Sending event winController_1 one_booster");

            ContextMarshaller.MarshalAsync(Game, () => _winController_1.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
        }

        /// <summary>
        /// Sync form with the usual marshal flag.
        /// </summary>
        public void winController_1_one_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winController_1 one_booster");
                ContextMarshaller.Marshal(Game, () => _winController_1.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
            }
            else
            {
                _winController_1.StateMachine.SendEvent(new ParamEvent<string>("one_booster"));
            }
        }
        
        /// <summary>
        /// Sends "regular" to winController_1.
        /// </summary>
        public void winController_1_regular()
        {
            Log.Info("Sending event winController_1 regular");

            ContextMarshaller.MarshalAsync(Game, () => _winController_1.StateMachine.SendEvent(new ParamEvent<string>("regular")));
        }

        /// <summary>
        /// Sync form of winController_1_regular.
        /// </summary>
        public void winController_1_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winController_1 regular");
                ContextMarshaller.Marshal(Game, () => _winController_1.StateMachine.SendEvent(new ParamEvent<string>("regular")));
            }
            else
            {
                _winController_1.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }
        
        /// <summary>
        /// One_booster for winController_0, the last of the three controllers.
        /// </summary>
        public void winController_0_one_booster()
        {
            Log.Info("Sending event winController_0 one_booster");

            ContextMarshaller.MarshalAsync(Game, () => _winController_0.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
        }

        /// <summary>
        /// Sync form. false skips both ContextMarshaller and the log entry.
        /// </summary>
        public void winController_0_one_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winController_0 one_booster");
                ContextMarshaller.Marshal(Game, () => _winController_0.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
            }
            else
            {
                _winController_0.StateMachine.SendEvent(new ParamEvent<string>("one_booster"));
            }
        }
        
        /// <summary>
        /// Sends "regular" to winController_0.
        /// </summary>
        public void winController_0_regular()
        {
            Log.Info("Sending event winController_0 regular");

            ContextMarshaller.MarshalAsync(Game, () => _winController_0.StateMachine.SendEvent(new ParamEvent<string>("regular")));
        }

        /// <summary>
        /// Sync form of winController_0_regular.
        /// </summary>
        public void winController_0_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winController_0 regular");
                ContextMarshaller.Marshal(Game, () => _winController_0.StateMachine.SendEvent(new ParamEvent<string>("regular")));
            }
            else
            {
                _winController_0.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }
        
        /// <summary>
        /// Targets the ChooseBtnMedium state machine. It does not raise ChooseBtnMediumClicked,
        /// which comes only from the button's Clicked.
        /// </summary>
        public void ChooseBtnMedium_click_sound_play()
        {
            Log.Info("Sending event ChooseBtnMedium click_sound_play");

            ContextMarshaller.MarshalAsync(Game, () => _chooseBtnMedium.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Sync form of click_sound_play for ChooseBtnMedium.
        /// </summary>
        public void ChooseBtnMedium_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ChooseBtnMedium click_sound_play");
                ContextMarshaller.Marshal(Game, () => _chooseBtnMedium.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _chooseBtnMedium.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        /// <summary>
        /// Sends click_sound_default to ChooseBtnMedium.
        /// </summary>
        public void ChooseBtnMedium_click_sound_default()
        {
            Log.Info("Sending event ChooseBtnMedium click_sound_default");

            ContextMarshaller.MarshalAsync(Game, () => _chooseBtnMedium.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Sync form of ChooseBtnMedium_click_sound_default.
        /// </summary>
        public void ChooseBtnMedium_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ChooseBtnMedium click_sound_default");
                ContextMarshaller.Marshal(Game, () => _chooseBtnMedium.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _chooseBtnMedium.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        
        /// <summary>
        /// Same click_sound_play event, sent to ChooseBtnMild.
        /// </summary>
        public void ChooseBtnMild_click_sound_play()
        {
            Log.Info("Sending event ChooseBtnMild click_sound_play");

            ContextMarshaller.MarshalAsync(Game, () => _chooseBtnMild.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Sync form with the usual marshal flag.
        /// </summary>
        public void ChooseBtnMild_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ChooseBtnMild click_sound_play");
                ContextMarshaller.Marshal(Game, () => _chooseBtnMild.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _chooseBtnMild.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        /// <summary>
        /// Sends click_sound_default to ChooseBtnMild.
        /// </summary>
        public void ChooseBtnMild_click_sound_default()
        {
            Log.Info("Sending event ChooseBtnMild click_sound_default");

            ContextMarshaller.MarshalAsync(Game, () => _chooseBtnMild.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Sync form. Only the marshalled branch logs.
        /// </summary>
        public void ChooseBtnMild_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ChooseBtnMild click_sound_default");
                ContextMarshaller.Marshal(Game, () => _chooseBtnMild.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _chooseBtnMild.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        
        /// <summary>
        /// Same click_sound_play event, sent to ChooseBtnHot.
        /// </summary>
        public void ChooseBtnHot_click_sound_play()
        {
            Log.Info("Sending event ChooseBtnHot click_sound_play");

            ContextMarshaller.MarshalAsync(Game, () => _chooseBtnHot.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Sync form of ChooseBtnHot_click_sound_play.
        /// </summary>
        public void ChooseBtnHot_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ChooseBtnHot click_sound_play");
                ContextMarshaller.Marshal(Game, () => _chooseBtnHot.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _chooseBtnHot.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        /// <summary>
        /// Sends click_sound_default to ChooseBtnHot, the last of the event senders.
        /// </summary>
        public void ChooseBtnHot_click_sound_default()
        {
            Log.Info("Sending event ChooseBtnHot click_sound_default");

            ContextMarshaller.MarshalAsync(Game, () => _chooseBtnHot.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Sync form of ChooseBtnHot_click_sound_default.
        /// </summary>
        public void ChooseBtnHot_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ChooseBtnHot click_sound_default");
                ContextMarshaller.Marshal(Game, () => _chooseBtnHot.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _chooseBtnHot.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Attached to ToolTipOkBtn.Clicked in InitializeComponent. Being protected virtual, a
        /// subclass can override it to react before, instead of, or after raising the public event.
        /// </summary>
        protected virtual void OnToolTipOkBtnClicked()
        {
            Log.Info("ToolTipOkBtnClicked");
            // Invoking a C# event with no subscribers throws NullReferenceException, so the call
            // is guarded. The log entry is still written when nobody listens.
            if (ToolTipOkBtnClicked != null)
            {
                ToolTipOkBtnClicked();
            }
        }
        
        /// <summary>
        /// Attached to fakeCloseBtn.Clicked. It raises fakeCloseBtnClicked, an event separate from
        /// CloseBtnClicked.
        /// </summary>
        protected virtual void OnfakeCloseBtnClicked()
        {
            Log.Info("fakeCloseBtnClicked");
            if (fakeCloseBtnClicked != null)
            {
                fakeCloseBtnClicked();
            }
        }
        
        /// <summary>
        /// Attached to CloseBtn.Clicked. It logs, then raises CloseBtnClicked if anyone subscribed.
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
        /// Attached to ChooseBtnMedium.Clicked, raising ChooseBtnMediumClicked.
        /// </summary>
        protected virtual void OnChooseBtnMediumClicked()
        {
            Log.Info("ChooseBtnMediumClicked");
            if (ChooseBtnMediumClicked != null)
            {
                ChooseBtnMediumClicked();
            }
        }
        
        /// <summary>
        /// Attached to ChooseBtnMild.Clicked, raising ChooseBtnMildClicked.
        /// </summary>
        protected virtual void OnChooseBtnMildClicked()
        {
            Log.Info("ChooseBtnMildClicked");
            if (ChooseBtnMildClicked != null)
            {
                ChooseBtnMildClicked();
            }
        }
        
        /// <summary>
        /// Attached to ChooseBtnHot.Clicked, raising ChooseBtnHotClicked. It has the same null
        /// guard as the other handlers.
        /// </summary>
        protected virtual void OnChooseBtnHotClicked()
        {
            Log.Info("ChooseBtnHotClicked");
            if (ChooseBtnHotClicked != null)
            {
                ChooseBtnHotClicked();
            }
        }
        
        /// <summary>
        /// Detaches the six Clicked handlers before the base disposal, so the buttons no longer
        /// call into this view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // The null checks skip any button field that is null, for example one a subclass has
            // cleared.
            if (_toolTipOkBtn != null) _toolTipOkBtn.Clicked -= OnToolTipOkBtnClicked;
            if (_fakeCloseBtn != null) _fakeCloseBtn.Clicked -= OnfakeCloseBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_chooseBtnMedium != null) _chooseBtnMedium.Clicked -= OnChooseBtnMediumClicked;
            if (_chooseBtnMild != null) _chooseBtnMild.Clicked -= OnChooseBtnMildClicked;
            if (_chooseBtnHot != null) _chooseBtnHot.Clicked -= OnChooseBtnHotClicked;
            // Runs after the unsubscriptions so the base disposal sees a view with no handlers
            // still attached to its buttons.
            base.Dispose(disposing);
        }
    }
}
