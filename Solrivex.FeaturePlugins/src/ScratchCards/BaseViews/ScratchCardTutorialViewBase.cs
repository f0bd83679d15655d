/*
 * Wraps a scene subtree that holds a tutorial overlay, so other code can drive it and react to its
 * two buttons. The constructor adopts the given root node, then finds the "Modes" node and,
 * beneath it, the close button, the ok button and the "tutorial_2_hand" node, failing fast if any
 * are missing. Button clicks are forwarded through virtual handlers to the public closeBtnClicked
 * and okBtnClicked events. The remaining public methods each send one fixed string event to the
 * state machine of one of these nodes, either queued through ContextMarshaller.MarshalAsync,
 * through ContextMarshaller.Marshal, or directly on the calling thread.
 */
namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews
{
    using MetroLog;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;
    using System;

    /// <summary>
    /// Owns the scene root as its only child added here and keeps typed references to four named
    /// descendants; subclasses read them through the protected fields or the public properties and
    /// can override the click handlers.
    /// </summary>
    public class ScratchCardTutorialViewBase : Node
    {
        /// <summary>
        /// One static logger shared by every instance, named after the class; Trace marks lifecycle
        /// calls and Info marks clicks and outgoing events.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ScratchCardTutorialViewBase", null);
        /// <summary>
        /// Set once in InitializeComponent to the node passed to the constructor; it is the node
        /// that was added as a child.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// The node that receives every Modes_* event; the other three nodes are looked up beneath
        /// it, not beneath _root.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Its Clicked event is subscribed in InitializeComponent and unsubscribed in Dispose.
        /// </summary>
        protected ButtonNode _closeBtn;
        /// <summary>
        /// Target of the tutorial_2_hand_* methods; it has no click wiring, only events sent to its
        /// state machine.
        /// </summary>
        protected Node _tutorial_2_hand;
        /// <summary>
        /// Wired the same way as _closeBtn, to OnokBtnClicked.
        /// </summary>
        protected ButtonNode _okBtn;

        /// <summary>
        /// Raised from OncloseBtnClicked after every Clicked of _closeBtn; with no subscribers a
        /// click only produces the log line.
        /// </summary>
        public event Action closeBtnClicked;

        /// <summary>
        /// Raised from OnokBtnClicked after every Clicked of _okBtn, following the same rules as
        /// closeBtnClicked.
        /// </summary>
        public event Action okBtnClicked;

        /// <summary>
        /// Takes Game and ContentManager from the root so the wrapper shares its context, copies
        /// its BoundingRect, and adds it as a child before the lookups run. A missing node makes
        /// InitializeComponent throw, so the constructor throws and no instance reaches the caller.
        /// </summary>
        public ScratchCardTutorialViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);
            base.BoundingRect = root.BoundingRect;
            base.AddChild(root);
            this.InitializeComponent(root);
        }

        /// <summary>
        /// Removes both click handlers before the base disposal. A new Action built from the same
        /// instance method compares equal to the one added, so -= removes the subscription made in
        /// InitializeComponent. The null checks let disposal proceed when a button field was never
        /// assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose", null);
            if (this._closeBtn != null)
            {
                (this._closeBtn).Clicked -= new Action(this.OncloseBtnClicked);
            }
            if (this._okBtn != null)
            {
                (this._okBtn).Clicked -= new Action(this.OnokBtnClicked);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Looks up each node by name and throws ViewVerificationException on a null result, in
        /// this order: Modes, closeBtn, tutorial_2_hand, okBtn. Handlers are attached only after
        /// all four lookups pass, so a failure at any step leaves no subscription behind on either
        /// button. If two descendants of _modes share a name, whichever node BfSearch returns is
        /// the one kept.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._modes = this._root.BfSearch<Node>("Modes");
            if (this._modes == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
            }
            this._closeBtn = this._modes.BfSearch<ButtonNode>("closeBtn");
            if (this._closeBtn == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            }
            this._tutorial_2_hand = this._modes.BfSearch<Node>("tutorial_2_hand");
            if (this._tutorial_2_hand == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tutorial_2_hand");
            }
            this._okBtn = this._modes.BfSearch<ButtonNode>("okBtn");
            if (this._okBtn == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _okBtn");
            }
            (this._closeBtn).Clicked += new Action(this.OncloseBtnClicked);
            (this._okBtn).Clicked += new Action(this.OnokBtnClicked);
        }

        /// <summary>
        /// Only traces and defers to the base; it adds no teardown, since the click handlers are
        /// removed in Dispose instead.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// Invoked by _closeBtn.Clicked. An override that skips the base call also stops
        /// closeBtnClicked from being raised, because that event is raised only here.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked", null);
            if (this.closeBtnClicked != null)
            {
                this.closeBtnClicked();
            }
        }

        /// <summary>
        /// Invoked by _okBtn.Clicked; overriding it has the same effect on okBtnClicked as
        /// described for the close handler.
        /// </summary>
        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked", null);
            if (this.okBtnClicked != null)
            {
                this.okBtnClicked();
            }
        }

        /// <summary>
        /// Only traces and defers to the base; all node lookup happened earlier, in the
        /// constructor.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        /// <summary>
        /// Sends "tutorial_6" to the Modes state machine through MarshalAsync with the Game as
        /// context. The lambda reads this._modes when it runs, not when it is queued, so a subclass
        /// that reassigns the field in between changes the target. A new ParamEvent is built on
        /// each call.
        /// </summary>
        public void Modes_tutorial_6()
        {
            Log.Info("Sending event Modes tutorial_6", null);
            ContextMarshaller.MarshalAsync(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6")));
        }

        /// <summary>
        /// Same event as Modes_tutorial_6, chosen by the flag. With the default true it logs and
        /// goes through ContextMarshaller.Marshal. With false it neither logs nor marshals and
        /// calls SendEvent at once on the caller's thread.
        /// </summary>
        public void Modes_tutorial_6_Sync(bool marshal = true)
        {
            // Only this branch logs, so events sent with marshal set to false leave no Info entry.
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_6", null);
                ContextMarshaller.Marshal(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6")));
            }
            else
            {
                // Direct path, for callers already on the right context; it reads _modes
                // immediately, so it fails if the field is null.
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6"));
            }
        }

        /// <summary>
        /// Queues "tutorial_3_end" for the Modes state machine, the same way Modes_tutorial_6
        /// queues its event.
        /// </summary>
        public void Modes_tutorial_3_end()
        {
            Log.Info("Sending event Modes tutorial_3_end", null);
            ContextMarshaller.MarshalAsync(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3_end")));
        }

        /// <summary>
        /// Example: Modes_tutorial_3_end_Sync() logs and marshals, while
        /// Modes_tutorial_3_end_Sync(false) sends "tutorial_3_end" directly with no log.
        /// </summary>
        public void Modes_tutorial_3_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_3_end", null);
                ContextMarshaller.Marshal(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3_end")));
            }
            else
            {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3_end"));
            }
        }

        /// <summary>
        /// Queues "tutorial_5_end" on _modes; whether it has any effect depends on the state the
        /// Modes state machine is in when it arrives.
        /// </summary>
        public void Modes_tutorial_5_end()
        {
            Log.Info("Sending event Modes tutorial_5_end", null);
            ContextMarshaller.MarshalAsync(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5_end")));
        }

        /// <summary>
        /// Marshalled or direct send of "tutorial_5_end", following the Sync rule above.
        /// </summary>
        public void Modes_tutorial_5_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_5_end", null);
                ContextMarshaller.Marshal(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5_end")));
            }
            else
            {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5_end"));
            }
        }

        /// <summary>
        /// Queues "tutorial_5" on _modes.
        /// </summary>
        public void Modes_tutorial_5()
        {
            Log.Info("Sending event Modes tutorial_5", null);
            ContextMarshaller.MarshalAsync(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5")));
        }

        /// <summary>
        /// Marshalled or direct send of "tutorial_5".
        /// </summary>
        public void Modes_tutorial_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_5", null);
                ContextMarshaller.Marshal(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5")));
            }
            else
            {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5"));
            }
        }

        /// <summary>
        /// Queues "tutorial_4" on _modes.
        /// </summary>
        public void Modes_tutorial_4()
        {
            Log.Info("Sending event Modes tutorial_4", null);
            ContextMarshaller.MarshalAsync(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4")));
        }

        /// <summary>
        /// Example: Modes_tutorial_4_Sync(true) logs "Sending event Modes tutorial_4" and hands the
        /// send to Marshal, while false skips both and calls SendEvent immediately.
        /// </summary>
        public void Modes_tutorial_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_4", null);
                ContextMarshaller.Marshal(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4")));
            }
            else
            {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4"));
            }
        }

        /// <summary>
        /// Queues "tutorial_1_2_end"; the event name is the method name with the "Modes_" prefix
        /// removed, the same naming used by every Modes_* method.
        /// </summary>
        public void Modes_tutorial_1_2_end()
        {
            Log.Info("Sending event Modes tutorial_1_2_end", null);
            ContextMarshaller.MarshalAsync(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_2_end")));
        }

        /// <summary>
        /// Marshalled or direct send of "tutorial_1_2_end".
        /// </summary>
        public void Modes_tutorial_1_2_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_1_2_end", null);
                ContextMarshaller.Marshal(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_2_end")));
            }
            else
            {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_2_end"));
            }
        }

        /// <summary>
        /// Queues "tutorial_0" on _modes.
        /// </summary>
        public void Modes_tutorial_0()
        {
            Log.Info("Sending event Modes tutorial_0", null);
            ContextMarshaller.MarshalAsync(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0")));
        }

        /// <summary>
        /// Marshalled or direct send of "tutorial_0".
        /// </summary>
        public void Modes_tutorial_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_0", null);
                ContextMarshaller.Marshal(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0")));
            }
            else
            {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0"));
            }
        }

        /// <summary>
        /// Queues "tutorial_3" on _modes.
        /// </summary>
        public void Modes_tutorial_3()
        {
            Log.Info("Sending event Modes tutorial_3", null);
            ContextMarshaller.MarshalAsync(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3")));
        }

        /// <summary>
        /// Marshalled or direct send of "tutorial_3".
        /// </summary>
        public void Modes_tutorial_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_3", null);
                ContextMarshaller.Marshal(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3")));
            }
            else
            {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3"));
            }
        }

        /// <summary>
        /// Queues "tutorial_2" on _modes. The hand node has its own events, sent separately through
        /// the tutorial_2_hand_* methods, so this call does not reach that node.
        /// </summary>
        public void Modes_tutorial_2()
        {
            Log.Info("Sending event Modes tutorial_2", null);
            ContextMarshaller.MarshalAsync(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2")));
        }

        /// <summary>
        /// Marshalled or direct send of "tutorial_2".
        /// </summary>
        public void Modes_tutorial_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_2", null);
                ContextMarshaller.Marshal(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2")));
            }
            else
            {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2"));
            }
        }

        /// <summary>
        /// Queues "tutorial_0_end" on _modes.
        /// </summary>
        public void Modes_tutorial_0_end()
        {
            Log.Info("Sending event Modes tutorial_0_end", null);
            ContextMarshaller.MarshalAsync(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0_end")));
        }

        /// <summary>
        /// Marshalled or direct send of "tutorial_0_end".
        /// </summary>
        public void Modes_tutorial_0_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_0_end", null);
                ContextMarshaller.Marshal(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0_end")));
            }
            else
            {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0_end"));
            }
        }

        /// <summary>
        /// Queues "tutorial_1_2" on _modes.
        /// </summary>
        public void Modes_tutorial_1_2()
        {
            Log.Info("Sending event Modes tutorial_1_2", null);
            ContextMarshaller.MarshalAsync(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_2")));
        }

        /// <summary>
        /// Marshalled or direct send of "tutorial_1_2".
        /// </summary>
        public void Modes_tutorial_1_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_1_2", null);
                ContextMarshaller.Marshal(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_2")));
            }
            else
            {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_2"));
            }
        }

        /// <summary>
        /// Queues "tutorial_1_1" on _modes.
        /// </summary>
        public void Modes_tutorial_1_1()
        {
            Log.Info("Sending event Modes tutorial_1_1", null);
            ContextMarshaller.MarshalAsync(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_1")));
        }

        /// <summary>
        /// Marshalled or direct send of "tutorial_1_1".
        /// </summary>
        public void Modes_tutorial_1_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_1_1", null);
                ContextMarshaller.Marshal(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_1")));
            }
            else
            {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_1"));
            }
        }

        /// <summary>
        /// Queues "tutorial_4_end" on _modes.
        /// </summary>
        public void Modes_tutorial_4_end()
        {
            Log.Info("Sending event Modes tutorial_4_end", null);
            ContextMarshaller.MarshalAsync(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4_end")));
        }

        /// <summary>
        /// Marshalled or direct send of "tutorial_4_end".
        /// </summary>
        public void Modes_tutorial_4_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_4_end", null);
                ContextMarshaller.Marshal(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4_end")));
            }
            else
            {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4_end"));
            }
        }

        /// <summary>
        /// Queues "tutorial_1_1_end" on _modes.
        /// </summary>
        public void Modes_tutorial_1_1_end()
        {
            Log.Info("Sending event Modes tutorial_1_1_end", null);
            ContextMarshaller.MarshalAsync(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_1_end")));
        }

        /// <summary>
        /// Marshalled or direct send of "tutorial_1_1_end".
        /// </summary>
        public void Modes_tutorial_1_1_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_1_1_end", null);
                ContextMarshaller.Marshal(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_1_end")));
            }
            else
            {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_1_end"));
            }
        }

        /// <summary>
        /// Queues "tutorial_2_end" on _modes.
        /// </summary>
        public void Modes_tutorial_2_end()
        {
            Log.Info("Sending event Modes tutorial_2_end", null);
            ContextMarshaller.MarshalAsync(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end")));
        }

        /// <summary>
        /// Marshalled or direct send of "tutorial_2_end".
        /// </summary>
        public void Modes_tutorial_2_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_2_end", null);
                ContextMarshaller.Marshal(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end")));
            }
            else
            {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end"));
            }
        }

        /// <summary>
        /// Queues "tutorial_6_end" on _modes.
        /// </summary>
        public void Modes_tutorial_6_end()
        {
            Log.Info("Sending event Modes tutorial_6_end", null);
            ContextMarshaller.MarshalAsync(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6_end")));
        }

        /// <summary>
        /// Marshalled or direct send of "tutorial_6_end".
        /// </summary>
        public void Modes_tutorial_6_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_6_end", null);
                ContextMarshaller.Marshal(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6_end")));
            }
            else
            {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6_end"));
            }
        }

        /// <summary>
        /// Queues "tutorial_empty" on _modes. It is the only Modes event whose name carries no step
        /// number.
        /// </summary>
        public void Modes_tutorial_empty()
        {
            Log.Info("Sending event Modes tutorial_empty", null);
            ContextMarshaller.MarshalAsync(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty")));
        }

        /// <summary>
        /// Marshalled or direct send of "tutorial_empty".
        /// </summary>
        public void Modes_tutorial_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_empty", null);
                ContextMarshaller.Marshal(base.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty")));
            }
            else
            {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty"));
            }
        }

        /// <summary>
        /// Targets the close button's own StateMachine, not _modes, so it does not interact with
        /// the Modes events. It queues "sound_play" through MarshalAsync.
        /// </summary>
        public void closeBtn_sound_play()
        {
            Log.Info("Sending event closeBtn sound_play", null);
            ContextMarshaller.MarshalAsync(base.Game, () => this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }

        /// <summary>
        /// Marshalled or direct send of "sound_play" to _closeBtn, following the same flag rule as
        /// the Modes methods.
        /// </summary>
        public void closeBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn sound_play", null);
                ContextMarshaller.Marshal(base.Game, () => this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else
            {
                this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }

        /// <summary>
        /// Queues "sound_stop" on the close button's state machine.
        /// </summary>
        public void closeBtn_sound_stop()
        {
            Log.Info("Sending event closeBtn sound_stop", null);
            ContextMarshaller.MarshalAsync(base.Game, () => this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }

        /// <summary>
        /// Marshalled or direct send of "sound_stop" to _closeBtn.
        /// </summary>
        public void closeBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn sound_stop", null);
                ContextMarshaller.Marshal(base.Game, () => this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else
            {
                this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }

        /// <summary>
        /// Sends "hand_anim" to the state machine of the node found as "tutorial_2_hand" under
        /// Modes, queued through MarshalAsync.
        /// </summary>
        public void tutorial_2_hand_hand_anim()
        {
            Log.Info("Sending event tutorial_2_hand hand_anim", null);
            ContextMarshaller.MarshalAsync(base.Game, () => this._tutorial_2_hand.StateMachine.SendEvent(new ParamEvent<string>("hand_anim")));
        }

        /// <summary>
        /// Marshalled or direct send of "hand_anim" to _tutorial_2_hand.
        /// </summary>
        public void tutorial_2_hand_hand_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial_2_hand hand_anim", null);
                ContextMarshaller.Marshal(base.Game, () => this._tutorial_2_hand.StateMachine.SendEvent(new ParamEvent<string>("hand_anim")));
            }
            else
            {
                this._tutorial_2_hand.StateMachine.SendEvent(new ParamEvent<string>("hand_anim"));
            }
        }

        /// <summary>
        /// Queues "hand_start" on _tutorial_2_hand.
        /// </summary>
        public void tutorial_2_hand_hand_start()
        {
            Log.Info("Sending event tutorial_2_hand hand_start", null);
            ContextMarshaller.MarshalAsync(base.Game, () => this._tutorial_2_hand.StateMachine.SendEvent(new ParamEvent<string>("hand_start")));
        }

        /// <summary>
        /// Marshalled or direct send of "hand_start" to _tutorial_2_hand.
        /// </summary>
        public void tutorial_2_hand_hand_start_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial_2_hand hand_start", null);
                ContextMarshaller.Marshal(base.Game, () => this._tutorial_2_hand.StateMachine.SendEvent(new ParamEvent<string>("hand_start")));
            }
            else
            {
                this._tutorial_2_hand.StateMachine.SendEvent(new ParamEvent<string>("hand_start"));
            }
        }

        /// <summary>
        /// Queues "hand_end" on _tutorial_2_hand.
        /// </summary>
        public void tutorial_2_hand_hand_end()
        {
            Log.Info("Sending event tutorial_2_hand hand_end", null);
            ContextMarshaller.MarshalAsync(base.Game, () => this._tutorial_2_hand.StateMachine.SendEvent(new ParamEvent<string>("hand_end")));
        }

        /// <summary>
        /// Marshalled or direct send of "hand_end" to _tutorial_2_hand.
        /// </summary>
        public void tutorial_2_hand_hand_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial_2_hand hand_end", null);
                ContextMarshaller.Marshal(base.Game, () => this._tutorial_2_hand.StateMachine.SendEvent(new ParamEvent<string>("hand_end")));
            }
            else
            {
                this._tutorial_2_hand.StateMachine.SendEvent(new ParamEvent<string>("hand_end"));
            }
        }

        /// <summary>
        /// Queues "hand_default" on _tutorial_2_hand.
        /// </summary>
        public void tutorial_2_hand_hand_default()
        {
            Log.Info("Sending event tutorial_2_hand hand_default", null);
            ContextMarshaller.MarshalAsync(base.Game, () => this._tutorial_2_hand.StateMachine.SendEvent(new ParamEvent<string>("hand_default")));
        }

        /// <summary>
        /// Marshalled or direct send of "hand_default" to _tutorial_2_hand.
        /// </summary>
        public void tutorial_2_hand_hand_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial_2_hand hand_default", null);
                ContextMarshaller.Marshal(base.Game, () => this._tutorial_2_hand.StateMachine.SendEvent(new ParamEvent<string>("hand_default")));
            }
            else
            {
                this._tutorial_2_hand.StateMachine.SendEvent(new ParamEvent<string>("hand_default"));
            }
        }

        /// <summary>
        /// Uses the same "sound_play" string as closeBtn_sound_play but sends it to _okBtn's
        /// StateMachine instead.
        /// </summary>
        public void okBtn_sound_play()
        {
            Log.Info("Sending event okBtn sound_play", null);
            ContextMarshaller.MarshalAsync(base.Game, () => this._okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }

        /// <summary>
        /// Marshalled or direct send of "sound_play" to _okBtn.
        /// </summary>
        public void okBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn sound_play", null);
                ContextMarshaller.Marshal(base.Game, () => this._okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else
            {
                this._okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }

        /// <summary>
        /// Queues "sound_stop" on the ok button's state machine.
        /// </summary>
        public void okBtn_sound_stop()
        {
            Log.Info("Sending event okBtn sound_stop", null);
            ContextMarshaller.MarshalAsync(base.Game, () => this._okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }

        /// <summary>
        /// Marshalled or direct send of "sound_stop" to _okBtn.
        /// </summary>
        public void okBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn sound_stop", null);
                ContextMarshaller.Marshal(base.Game, () => this._okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else
            {
                this._okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }

        /// <summary>
        /// Returns the node passed to the constructor. These getters only return the fields, so
        /// after a constructor that returned they are non-null unless a subclass reassigns a
        /// protected field.
        /// </summary>
        public Node SceneRoot
        {
            get
            {
                return this._root;
            }
        }

        /// <summary>
        /// The node whose state machine receives every Modes_* event.
        /// </summary>
        public Node Modes
        {
            get
            {
                return this._modes;
            }
        }

        /// <summary>
        /// Exposes the button whose clicks raise closeBtnClicked; subscribing to its Clicked
        /// directly bypasses OncloseBtnClicked.
        /// </summary>
        public ButtonNode CloseBtn
        {
            get
            {
                return this._closeBtn;
            }
        }

        /// <summary>
        /// Exposes the node targeted by the tutorial_2_hand_* methods.
        /// </summary>
        public Node Tutorial_2_hand
        {
            get
            {
                return this._tutorial_2_hand;
            }
        }

        /// <summary>
        /// Exposes the button whose clicks raise okBtnClicked.
        /// </summary>
        public ButtonNode OkBtn
        {
            get
            {
                return this._okBtn;
            }
        }
    }
}
