#pragma warning disable 109

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
    using System;
    using Solrivex.Common.View;
    using MetroLog;
    using Newtonsoft.Json;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;

    /// <summary>
    /// Derives from Node, so the view itself becomes the parent of the supplied root; every lookup
    /// and event send works through the fields filled once in InitializeComponent.
    /// </summary>
    public class FantasticRaceTutorialTutorialViewBase : Node
    {
        /// <summary>
        /// One static logger shared by every instance; lifecycle steps log at Trace level, while
        /// event sends and clicks log at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(FantasticRaceTutorialTutorialViewBase));

        /// <summary>
        /// Root passed to the constructor and exposed as SceneRoot; it is assigned before any
        /// lookup, so it is non-null once construction completes.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// Target of the tutorial_* events and the scope in which every button below is searched,
        /// so those buttons must be descendants of this node, not merely of _root.
        /// </summary>
        protected Node _tutorial;

        /// <summary>
        /// The three ButtonNode fields are the only ones whose Clicked events are wired, and each
        /// one also receives play_sound and stop_sound through the methods below.
        /// </summary>
        protected ButtonNode _oktBtn;

        protected ButtonNode _closeBtn;

        protected ButtonNode _opentBtn;

        /// <summary>
        /// Found and checked like the buttons but typed as a plain Node, so no Clicked handler is
        /// attached and no event method targets it.
        /// </summary>
        protected Node _fakeBtn;

        /// <summary>
        /// The getters return whatever the protected field holds when read, so a subclass that
        /// reassigns a field changes what callers see here.
        /// </summary>
        public Node SceneRoot
        {
            get { return this._root; }
        }

        public Node Tutorial
        {
            get { return this._tutorial; }
        }

        public ButtonNode OktBtn
        {
            get { return this._oktBtn; }
        }

        public ButtonNode CloseBtn
        {
            get { return this._closeBtn; }
        }

        public ButtonNode OpentBtn
        {
            get { return this._opentBtn; }
        }

        public Node FakeBtn
        {
            get { return this._fakeBtn; }
        }
        /// <summary>
        /// Raised by the matching On...Clicked method after a button click; with no subscriber, the
        /// click is only logged.
        /// </summary>
        public event Action oktBtnClicked;

        public event Action closeBtnClicked;

        public event Action opentBtnClicked;

        /// <summary>
        /// A null root throws NullReferenceException while the base-call arguments are evaluated,
        /// before any of the constructor body runs.
        /// </summary>
        public FantasticRaceTutorialTutorialViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copies the root's bounds so the wrapper covers the same area as the content it
            // hosts.
            BoundingRect = root.BoundingRect;
            // The root is attached before verification, so it is already a child of this node when
            // InitializeComponent runs and possibly throws.
            AddChild(root);
            // Throws ViewVerificationException at the first missing node, which aborts
            // construction.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only trace logging; the base call keeps Node's own initialization in place.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace(nameof(OnInitialize));
            base.OnInitialize();
        }

        /// <summary>
        /// Adds only trace logging before Node's own deinitialization.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace(nameof(OnDeinitialize));
            base.OnDeinitialize();
        }

        /// <summary>
        /// Lookups run in a fixed order. _tutorial comes first, then each child is searched within
        /// _tutorial, so a missing tutorial node is reported before any button. Each failure
        /// message names the field; for example, "Can not find field _closeBtn" appears when no
        /// ButtonNode named closeBtn is found under tutorial. Clicked handlers are attached only
        /// after all five lookups succeed, so a failed lookup leaves no subscription behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._tutorial = this._root.BfSearch<Node>("tutorial");
            if (this._tutorial == null)
                throw new ViewVerificationException("Can not find field _tutorial");
            this._oktBtn = this._tutorial.BfSearch<ButtonNode>("oktBtn");
            if (this._oktBtn == null)
                throw new ViewVerificationException("Can not find field _oktBtn");
            this._closeBtn = this._tutorial.BfSearch<ButtonNode>("closeBtn");
            if (this._closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            this._opentBtn = this._tutorial.BfSearch<ButtonNode>("opentBtn");
            if (this._opentBtn == null)
                throw new ViewVerificationException("Can not find field _opentBtn");
            this._fakeBtn = this._tutorial.BfSearch<Node>("fakeBtn");
            if (this._fakeBtn == null)
                throw new ViewVerificationException("Can not find field _fakeBtn");
            this._oktBtn.Clicked += this.OnoktBtnClicked;
            this._closeBtn.Clicked += this.OncloseBtnClicked;
            this._opentBtn.Clicked += this.OnopentBtnClicked;
        }

        /// <summary>
        /// Hands the send to ContextMarshaller.MarshalAsync with Game and discards the result, so
        /// nothing here waits for or observes the send. The lambda reads _tutorial only when it
        /// runs, so it uses whatever node the field holds at that moment.
        /// </summary>
        public void tutorial_tutorial_9()
        {
            Log.Info("Sending event tutorial tutorial_9");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_9")));
        }
    
        /// <summary>
        /// With marshal true (the default), the send goes through ContextMarshaller.Marshal. With
        /// false, SendEvent is called directly on the calling thread, the log line is skipped, and
        /// any exception from SendEvent surfaces in the caller.
        /// </summary>
        public void tutorial_tutorial_9_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_9");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_9")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_9"));
            }
        }
    
        public void tutorial_tutorial_8()
        {
            Log.Info("Sending event tutorial tutorial_8");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_8")));
        }
    
        public void tutorial_tutorial_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_8");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_8")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_8"));
            }
        }
    
        /// <summary>
        /// Every tutorial_* method pair follows the pattern above and differs only in the string
        /// sent. tutorial_5 and tutorial_5_end are distinct events, and what each one does is
        /// decided by the tutorial node's state machine.
        /// </summary>
        public void tutorial_tutorial_5_end()
        {
            Log.Info("Sending event tutorial tutorial_5_end");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5_end")));
        }
    
        public void tutorial_tutorial_5_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_5_end");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5_end")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5_end"));
            }
        }
    
        public void tutorial_tutorial_10_end()
        {
            Log.Info("Sending event tutorial tutorial_10_end");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_10_end")));
        }
    
        public void tutorial_tutorial_10_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_10_end");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_10_end")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_10_end"));
            }
        }
    
        public void tutorial_tutorial_5()
        {
            Log.Info("Sending event tutorial tutorial_5");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5")));
        }
    
        public void tutorial_tutorial_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_5");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5"));
            }
        }
    
        public void tutorial_tutorial_10()
        {
            Log.Info("Sending event tutorial tutorial_10");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_10")));
        }
    
        public void tutorial_tutorial_10_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_10");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_10")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_10"));
            }
        }
    
        public void tutorial_tutorial_7()
        {
            Log.Info("Sending event tutorial tutorial_7");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_7")));
        }
    
        public void tutorial_tutorial_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_7");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_7")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_7"));
            }
        }
    
        public void tutorial_tutorial_6()
        {
            Log.Info("Sending event tutorial tutorial_6");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6")));
        }
    
        public void tutorial_tutorial_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_6");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6"));
            }
        }
    
        public void tutorial_tutorial_1()
        {
            Log.Info("Sending event tutorial tutorial_1");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1")));
        }
    
        public void tutorial_tutorial_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_1");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1"));
            }
        }
    
        public void tutorial_tutorial_7_end()
        {
            Log.Info("Sending event tutorial tutorial_7_end");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_7_end")));
        }
    
        public void tutorial_tutorial_7_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_7_end");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_7_end")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_7_end"));
            }
        }
    
        public void tutorial_tutorial_7_green()
        {
            Log.Info("Sending event tutorial tutorial_7_green");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_7_green")));
        }
    
        public void tutorial_tutorial_7_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_7_green");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_7_green")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_7_green"));
            }
        }
    
        /// <summary>
        /// Same pattern with the tutorial_empty string, sent to the same tutorial state machine.
        /// </summary>
        public void tutorial_tutorial_empty()
        {
            Log.Info("Sending event tutorial tutorial_empty");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty")));
        }
    
        public void tutorial_tutorial_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_empty");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty"));
            }
        }
    
        /// <summary>
        /// The button methods send the same two strings, play_sound and stop_sound, to each button.
        /// The method name picks the state machine that receives them; for example,
        /// closeBtn_play_sound reaches only _closeBtn.
        /// </summary>
        public void oktBtn_play_sound()
        {
            Log.Info("Sending event oktBtn play_sound");
            ContextMarshaller.MarshalAsync(Game, () => _oktBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }
    
        public void oktBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event oktBtn play_sound");
                ContextMarshaller.Marshal(Game, () => _oktBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _oktBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }
    
        public void oktBtn_stop_sound()
        {
            Log.Info("Sending event oktBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => _oktBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }
    
        public void oktBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event oktBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => _oktBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _oktBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }
    
        public void closeBtn_play_sound()
        {
            Log.Info("Sending event closeBtn play_sound");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }
    
        public void closeBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn play_sound");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }
    
        public void closeBtn_stop_sound()
        {
            Log.Info("Sending event closeBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }
    
        public void closeBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }
    
        public void opentBtn_play_sound()
        {
            Log.Info("Sending event opentBtn play_sound");
            ContextMarshaller.MarshalAsync(Game, () => _opentBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }
    
        public void opentBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event opentBtn play_sound");
                ContextMarshaller.Marshal(Game, () => _opentBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _opentBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }
    
        public void opentBtn_stop_sound()
        {
            Log.Info("Sending event opentBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => _opentBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }
    
        public void opentBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event opentBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => _opentBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _opentBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }
        /// <summary>
        /// Protected virtual so a subclass can change click handling; an override that does not
        /// call base stops the public event from firing.
        /// </summary>
        protected virtual void OnoktBtnClicked()
        {
            Log.Info("oktBtnClicked");
            // The event is null when no handler is attached; without this check, invoking it would
            // throw NullReferenceException.
            if (this.oktBtnClicked == null)
                return;
            this.oktBtnClicked();
        }
        /// <summary>
        /// Same forwarding as OnoktBtnClicked, for the close button and closeBtnClicked.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (this.closeBtnClicked == null)
                return;
            this.closeBtnClicked();
        }
        /// <summary>
        /// Same forwarding as OnoktBtnClicked, for the opent button and opentBtnClicked.
        /// </summary>
        protected virtual void OnopentBtnClicked()
        {
            Log.Info("opentBtnClicked");
            if (this.opentBtnClicked == null)
                return;
            this.opentBtnClicked();
        }
        /// <summary>
        /// Detaches the three forwarding handlers so the buttons' Clicked delegates no longer
        /// reference this view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace(nameof(Dispose));
            // Each removal is guarded, so a null field, such as one a subclass cleared, is skipped
            // instead of throwing.
            if (this._oktBtn != null)
                this._oktBtn.Clicked -= this.OnoktBtnClicked;
            if (this._closeBtn != null)
                this._closeBtn.Clicked -= this.OncloseBtnClicked;
            if (this._opentBtn != null)
                this._opentBtn.Clicked -= this.OnopentBtnClicked;
            // The base call comes last, so the handlers are already removed when Node's own
            // disposal runs.
            base.Dispose(disposing);
        }
    }
}
