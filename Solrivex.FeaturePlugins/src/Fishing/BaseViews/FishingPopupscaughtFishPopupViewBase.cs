/*
 * Wraps a loaded popup scene and, in the constructor, finds its named nodes by breadth-first
 * search from that root, then exposes them through read-only properties. Each public event method
 * sends a string event to one of three kinds of state machine: the Modes node, the popupStates
 * node, or a button's own. The close and OK buttons' Clicked events are routed through virtual
 * handlers to the public closeBtnClicked and okBtnClicked events. Dispose detaches those handlers.
 * Every event method reads a field set during construction.
 */
namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
    using Pulse;
    using Pulse.Scene;

    using System;
    using MetroLog;

    /// <summary>
    /// View base for the caught-fish popup. It finds the popup's nodes, sends state events and
    /// passes on the close and OK button presses.
    /// </summary>
    public class FishingPopupscaughtFishPopupViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Static, so every popup instance shares one logger.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FishingPopupscaughtFishPopupViewBase");

        #region Events
        /// <summary>
        /// Raised by OncloseBtnClicked once the close button's Clicked fires. Handlers get no
        /// arguments, so they cannot tell which popup state was showing when the button was
        /// pressed.
        /// </summary>
        public event Action closeBtnClicked;
        /// <summary>
        /// Raised the same way from the OK button, through OnokBtnClicked.
        /// </summary>
        public event Action okBtnClicked;
        #endregion

        #region Fields
        /// <summary>
        /// Holds the node passed to the constructor, which is also this node's child. Every lookup
        /// starts from it.
        /// </summary>
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _modes;
        protected Pulse.Scene.Node _centerHolder;
        protected Pulse.Scene.Node _popupStates;
        /// <summary>
        /// The item_2, item_1 and item_0 groups are declared in the order they are looked up, not
        /// in index order. The prefix on each field keeps the three same-named child nodes apart.
        /// </summary>
        protected Pulse.Scene.Node _item_2;
        protected Pulse.Scene.BitmapTextNode _item_2cardMultiplierText;
        protected Pulse.Scene.Node _item_2cardHolder;
        protected Pulse.Scene.BitmapTextNode _item_2fishWeightText;
        /// <summary>
        /// Slider, closeBtn, itemScrollArea, okBtn, totalWeightText and caughtFishText are all
        /// found under popupStates, not under Modes directly.
        /// </summary>
        protected Pulse.Scene.Node _slider;
        protected Pulse.Scene.ButtonNode _closeBtn;
        protected Pulse.Scene.Node _item_1;
        protected Pulse.Scene.BitmapTextNode _item_1cardMultiplierText;
        protected Pulse.Scene.Node _item_1cardHolder;
        protected Pulse.Scene.BitmapTextNode _item_1fishWeightText;
        protected Pulse.Scene.Node _itemScrollArea;
        protected Pulse.Scene.ButtonNode _okBtn;
        protected Pulse.Scene.Node _item_0;
        protected Pulse.Scene.BitmapTextNode _item_0cardMultiplierText;
        protected Pulse.Scene.Node _item_0cardHolder;
        protected Pulse.Scene.BitmapTextNode _item_0fishWeightText;
        protected Pulse.Scene.BitmapTextNode _totalWeightText;
        protected Pulse.Scene.BitmapTextNode _caughtFishText;
        
        /// <summary>
        /// These getters return the fields with no check. Because InitializeComponent throws on any
        /// missing node, every property is non-null on any instance whose constructor completed.
        /// </summary>
        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        public Pulse.Scene.Node Modes { get { return _modes; } }
        public Pulse.Scene.Node CenterHolder { get { return _centerHolder; } }
        public Pulse.Scene.Node PopupStates { get { return _popupStates; } }
        public Pulse.Scene.Node Item_2 { get { return _item_2; } }
        public Pulse.Scene.BitmapTextNode Item_2cardMultiplierText { get { return _item_2cardMultiplierText; } }
        public Pulse.Scene.Node Item_2cardHolder { get { return _item_2cardHolder; } }
        public Pulse.Scene.BitmapTextNode Item_2fishWeightText { get { return _item_2fishWeightText; } }
        public Pulse.Scene.Node Slider { get { return _slider; } }
        public Pulse.Scene.ButtonNode CloseBtn { get { return _closeBtn; } }
        public Pulse.Scene.Node Item_1 { get { return _item_1; } }
        public Pulse.Scene.BitmapTextNode Item_1cardMultiplierText { get { return _item_1cardMultiplierText; } }
        public Pulse.Scene.Node Item_1cardHolder { get { return _item_1cardHolder; } }
        public Pulse.Scene.BitmapTextNode Item_1fishWeightText { get { return _item_1fishWeightText; } }
        public Pulse.Scene.Node ItemScrollArea { get { return _itemScrollArea; } }
        public Pulse.Scene.ButtonNode OkBtn { get { return _okBtn; } }
        public Pulse.Scene.Node Item_0 { get { return _item_0; } }
        public Pulse.Scene.BitmapTextNode Item_0cardMultiplierText { get { return _item_0cardMultiplierText; } }
        public Pulse.Scene.Node Item_0cardHolder { get { return _item_0cardHolder; } }
        public Pulse.Scene.BitmapTextNode Item_0fishWeightText { get { return _item_0fishWeightText; } }
        public Pulse.Scene.BitmapTextNode TotalWeightText { get { return _totalWeightText; } }
        public Pulse.Scene.BitmapTextNode CaughtFishText { get { return _caughtFishText; } }
        #endregion
        /// <summary>
        /// The base call reads root.Game and root.ContentManager, so a null root fails with
        /// NullReferenceException before any logging or lookup.
        /// </summary>
        public FishingPopupscaughtFishPopupViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The bounds are copied from the root before it is added as a child, and the lookups
            // run only after that.
            BoundingRect = root.BoundingRect;
            // From here on, the wrapped scene is part of this node's subtree.
            AddChild(root);

            // The button handlers are attached at the end of this call. An exception from a
            // missing node therefore leaves no handler attached.
            InitializeComponent(root);
        }
        /// <summary>
        /// This adds only a trace line. No node lookup or handler wiring happens here.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// The click handlers stay attached through deinitialization and are removed only in
        /// Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Every missing node throws ViewVerificationException, so the scene must contain each
        /// name. The three item nodes each hold their own cardMultiplierText, cardHolder and
        /// fishWeightText, and each of these is searched under its own item node, so the same names
        /// under different items do not clash. Most nodes are searched under popupStates, which is
        /// itself searched under Modes, so this order of lookups has to stay.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            if (null == (_modes = _root.BfSearch<Pulse.Scene.Node>("Modes")))
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
            if (null == (_centerHolder = _modes.BfSearch<Pulse.Scene.Node>("centerHolder")))
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _centerHolder");
            if (null == (_popupStates = _modes.BfSearch<Pulse.Scene.Node>("popupStates")))
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _popupStates");
            if (null == (_item_2 = _popupStates.BfSearch<Pulse.Scene.Node>("item_2")))
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _item_2");
            if (null == (_item_2cardMultiplierText = _item_2.BfSearch<Pulse.Scene.BitmapTextNode>("cardMultiplierText")))
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _item_2cardMultiplierText");
            if (null == (_item_2cardHolder = _item_2.BfSearch<Pulse.Scene.Node>("cardHolder")))
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _item_2cardHolder");
            if (null == (_item_2fishWeightText = _item_2.BfSearch<Pulse.Scene.BitmapTextNode>("fishWeightText")))
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _item_2fishWeightText");
            if (null == (_slider = _popupStates.BfSearch<Pulse.Scene.Node>("Slider")))
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _slider");
            if (null == (_closeBtn = _popupStates.BfSearch<Pulse.Scene.ButtonNode>("closeBtn")))
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            if (null == (_item_1 = _popupStates.BfSearch<Pulse.Scene.Node>("item_1")))
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _item_1");
            if (null == (_item_1cardMultiplierText = _item_1.BfSearch<Pulse.Scene.BitmapTextNode>("cardMultiplierText")))
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _item_1cardMultiplierText");
            if (null == (_item_1cardHolder = _item_1.BfSearch<Pulse.Scene.Node>("cardHolder")))
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _item_1cardHolder");
            if (null == (_item_1fishWeightText = _item_1.BfSearch<Pulse.Scene.BitmapTextNode>("fishWeightText")))
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _item_1fishWeightText");
            if (null == (_itemScrollArea = _popupStates.BfSearch<Pulse.Scene.Node>("itemScrollArea")))
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _itemScrollArea");
            if (null == (_okBtn = _popupStates.BfSearch<Pulse.Scene.ButtonNode>("okBtn")))
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _okBtn");
            if (null == (_item_0 = _popupStates.BfSearch<Pulse.Scene.Node>("item_0")))
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _item_0");
            if (null == (_item_0cardMultiplierText = _item_0.BfSearch<Pulse.Scene.BitmapTextNode>("cardMultiplierText")))
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _item_0cardMultiplierText");
            if (null == (_item_0cardHolder = _item_0.BfSearch<Pulse.Scene.Node>("cardHolder")))
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _item_0cardHolder");
            if (null == (_item_0fishWeightText = _item_0.BfSearch<Pulse.Scene.BitmapTextNode>("fishWeightText")))
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _item_0fishWeightText");
            if (null == (_totalWeightText = _popupStates.BfSearch<Pulse.Scene.BitmapTextNode>("totalWeightText")))
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _totalWeightText");
            if (null == (_caughtFishText = _popupStates.BfSearch<Pulse.Scene.BitmapTextNode>("caughtFishText")))
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _caughtFishText");

            _closeBtn.Clicked += OncloseBtnClicked;
            _okBtn.Clicked += OnokBtnClicked;
        }

        #region Events
        public void Modes_modes_hide()
        {
            // The log line is written before the event is queued, so the entry does not mean the
            // state machine has handled it yet.
            Log.Info("Sending event Modes modes_hide");
            // Queued without waiting. The Sync variant blocks while it marshals, or sends directly
            // on the calling thread when marshal is false, in which case nothing is logged.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_hide")));
        }

        /// <summary>
        /// Marshal defaults to true, so a caller on any thread can use this with no argument and
        /// the method returns after the event has run on the game context.
        /// </summary>
        public void Modes_modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_hide")));
            }
            else
            {
                // The direct path writes no log entry, so sends made this way leave no trace in
                // the log.
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_hide"));
            }
        }


        /// <summary>
        /// Works like Modes_modes_hide but sends modes_show to the same Modes state machine.
        /// </summary>
        public void Modes_modes_show()
        {
            Log.Info("Sending event Modes modes_show");
            // The call returns before the show event runs, so a read of the Modes state straight
            // after may still see the previous state.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_show")));
        }

        public void Modes_modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_show"));
            }
        }


        /// <summary>
        /// Sends modes_empty to the Modes state machine. The async form returns immediately, and
        /// the Sync form below waits or sends directly.
        /// </summary>
        public void Modes_modes_empty()
        {
            Log.Info("Sending event Modes modes_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_empty")));
        }

        public void Modes_modes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_empty"));
            }
        }


        /// <summary>
        /// The popup_1 to popup_4 methods each send their event to the popupStates state machine,
        /// which is separate from the Modes one, so a popup state and a mode are set independently.
        /// </summary>
        public void popupStates_popup_2()
        {
            // The logged target is popupStates, matching the state machine that receives the
            // event.
            Log.Info("Sending event popupStates popup_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _popupStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_2")));
        }

        public void popupStates_popup_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event popupStates popup_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _popupStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_2")));
            }
            else
            {
                _popupStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_2"));
            }
        }


        /// <summary>
        /// Same pattern as popup_2 with the popup_3 event. The popup methods appear in the order 2,
        /// 3, 4, 1.
        /// </summary>
        public void popupStates_popup_3()
        {
            Log.Info("Sending event popupStates popup_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _popupStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_3")));
        }

        public void popupStates_popup_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event popupStates popup_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _popupStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_3")));
            }
            else
            {
                _popupStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_3"));
            }
        }


        /// <summary>
        /// Sends popup_4 to popupStates. Like the others, it does not change the Modes state.
        /// </summary>
        public void popupStates_popup_4()
        {
            Log.Info("Sending event popupStates popup_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _popupStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_4")));
        }

        public void popupStates_popup_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event popupStates popup_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _popupStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_4")));
            }
            else
            {
                _popupStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_4"));
            }
        }


        /// <summary>
        /// Sends popup_1 to popupStates. The Sync variant below has the same three paths as the
        /// other popup methods.
        /// </summary>
        public void popupStates_popup_1()
        {
            Log.Info("Sending event popupStates popup_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _popupStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_1")));
        }

        public void popupStates_popup_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event popupStates popup_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _popupStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_1")));
            }
            else
            {
                _popupStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("popup_1"));
            }
        }


        /// <summary>
        /// Sound events go to each button's own state machine, so the close and OK sounds are
        /// played and stopped separately.
        /// </summary>
        public void closeBtn_sound_play()
        {
            // Queued on the game context. The sound starts only after the closeBtn state machine
            // handles sound_play.
            Log.Info("Sending event closeBtn sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_play")));
        }

        public void closeBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_play"));
            }
        }


        /// <summary>
        /// Sends sound_stop to closeBtn only, leaving any OK button sound untouched.
        /// </summary>
        public void closeBtn_sound_stop()
        {
            Log.Info("Sending event closeBtn sound_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop")));
        }

        public void closeBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn sound_stop");
                // Waits until closeBtn's state machine has handled sound_stop on the game context.
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop"));
            }
        }


        /// <summary>
        /// Same as closeBtn_sound_play, but the event goes to the OK button's state machine.
        /// </summary>
        public void okBtn_sound_play()
        {
            Log.Info("Sending event okBtn sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_play")));
        }

        public void okBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_play"));
            }
        }


        /// <summary>
        /// Stops only the OK button's sound.
        /// </summary>
        public void okBtn_sound_stop()
        {
            Log.Info("Sending event okBtn sound_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop")));
        }

        public void okBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn sound_stop");
                Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop")));
            }
            else
            {
                // Sends directly on the caller's thread with no log entry, as in every other Sync
                // method.
                _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop"));
            }
        }


        /// <summary>
        /// The events are raised only when a subscriber exists. Overrides that skip the base call
        /// stop closeBtnClicked from firing.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        { 
            // The press is logged whether or not anyone has subscribed.
            Log.Info("closeBtnClicked");
            // With no subscriber the press only produces this log entry and is otherwise dropped.
            if(closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }

        /// <summary>
        /// Overrides that skip the base call stop okBtnClicked from firing.
        /// </summary>
        protected virtual void OnokBtnClicked()
        { 
            // Logs every OK press, including those with no subscriber.
            Log.Info("okBtnClicked");
            if(okBtnClicked != null)
            {
                // Calls each subscriber in turn with no arguments.
                okBtnClicked();
            }
        }

        #endregion
        /// <summary>
        /// Both handlers are detached here, and the null checks cover a constructor that threw
        /// before the buttons were found, when the fields can still be null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Dispose is logged before the handlers are removed.
            Log.Trace("Dispose");
            // Removing the handlers before base.Dispose runs means the buttons no longer point at
            // this view's methods by the time the base cleanup starts.
            if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if(_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;

            // Base cleanup runs last, after both click handlers have been detached.
            base.Dispose(disposing);
        }

    }
}
