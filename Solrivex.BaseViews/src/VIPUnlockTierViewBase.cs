// This file has been auto generated - do not modify

using System;
using Solrivex.Common.View;

namespace Solrivex.BaseViews
{
    using Pulse.Scene;

    /// <summary>
    /// VIPUnlockTierViewBase class.
    /// </summary>
    public class VIPUnlockTierViewBase : Node
    {
        /// <summary>Scene node root.</summary>
        protected Node _root;

        /// <summary>Field for UnlockPriceText.</summary>
        protected BitmapTextNode _unlockPriceText;

        /// <summary>Field for UnlockNowBtn.</summary>
        protected ButtonNode _unlockNowBtn;

        /// <summary>Field for CloseBtn_5.</summary>
        protected ButtonNode _closeBtn_5;

        /// <summary>Field for CloseBtn_2.</summary>
        protected ButtonNode _closeBtn_2;

        /// <summary>Field for CloseBtn_3.</summary>
        protected ButtonNode _closeBtn_3;

        /// <summary>Field for CloseBtn_4.</summary>
        protected ButtonNode _closeBtn_4;

        /// <summary>Field for CloseBtn_1.</summary>
        protected ButtonNode _closeBtn_1;

        /// <summary>Field for CloseBtn_6.</summary>
        protected ButtonNode _closeBtn_6;

        /// <summary>Field for CloseBtn_7.</summary>
        protected ButtonNode _closeBtn_7;

        /// <summary>
        /// Shared by every instance because it is static, and named with fixed text, so a subclass
        /// logs under this name rather than its own type name. Construction, lifecycle and disposal
        /// log at Trace, while event sends and button clicks log at Info, so a filter set to Info
        /// keeps the event traffic and hides the lifecycle lines.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("VIPUnlockTierViewBase");

        /// <summary>
        /// Initializes a new instance of the <see cref="VIPUnlockTierViewBase" /> class.
        /// </summary>
        /// <param name="root">Scene node root.</param>
        public VIPUnlockTierViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            // This line runs only after the base constructor has read root.Game and
            // root.ContentManager. A null root therefore fails with a NullReferenceException in
            // that base call, before this line is reached.
            Log.Trace("Constructor");
            // The view takes its bounds from the scene root so that it covers the area the root
            // was laid out for. Nothing in this class updates BoundingRect again after
            // construction.
            this.BoundingRect = root.BoundingRect;
            // The root is attached as a child before the lookups run. If InitializeComponent then
            // throws, the root has already been added to this node even though the constructor
            // fails.
            this.AddChild(root);
            // InitializeComponent searches the root for nine named nodes in a fixed order and
            // throws ViewVerificationException at the first one it cannot find. It attaches the
            // eight Clicked handlers only after all nine lookups succeed, so a failed lookup
            // leaves no handler attached. Any instance that exists therefore has _root and every
            // node field set, which is why the send methods below read those fields without null
            // checks.
            this.InitializeComponent(root);
        }

        /// <summary>
        /// Gets scene root.
        /// </summary>
        public Node SceneRoot => _root;

        /// <summary>
        /// Gets UnlockPriceText.<para/>
        /// Displays the players unltock price.
        /// </summary>
        public BitmapTextNode UnlockPriceText => _unlockPriceText;

        /// <summary>
        /// Gets UnlockNowBtn.<para/>
        /// Unlock now Button.
        /// </summary>
        public ButtonNode UnlockNowBtn => _unlockNowBtn;

        /// <summary>
        /// Gets CloseBtn_5.
        /// </summary>
        public ButtonNode CloseBtn_5 => _closeBtn_5;

        /// <summary>
        /// Gets CloseBtn_2.
        /// </summary>
        public ButtonNode CloseBtn_2 => _closeBtn_2;

        /// <summary>
        /// Gets CloseBtn_3.
        /// </summary>
        public ButtonNode CloseBtn_3 => _closeBtn_3;

        /// <summary>
        /// Gets CloseBtn_4.
        /// </summary>
        public ButtonNode CloseBtn_4 => _closeBtn_4;

        /// <summary>
        /// Gets CloseBtn_1.
        /// </summary>
        public ButtonNode CloseBtn_1 => _closeBtn_1;

        /// <summary>
        /// Gets CloseBtn_6.
        /// </summary>
        public ButtonNode CloseBtn_6 => _closeBtn_6;

        /// <summary>
        /// Gets CloseBtn_7.
        /// </summary>
        public ButtonNode CloseBtn_7 => _closeBtn_7;

        /// <summary>
        /// UnlockNowBtn clicked event.
        /// </summary>
        public event Action UnlockNowBtnClicked;

        /// <summary>
        /// CloseBtn_5 clicked event.
        /// </summary>
        public event Action CloseBtn_5Clicked;

        /// <summary>
        /// CloseBtn_2 clicked event.
        /// </summary>
        public event Action CloseBtn_2Clicked;

        /// <summary>
        /// CloseBtn_3 clicked event.
        /// </summary>
        public event Action CloseBtn_3Clicked;

        /// <summary>
        /// CloseBtn_4 clicked event.
        /// </summary>
        public event Action CloseBtn_4Clicked;

        /// <summary>
        /// CloseBtn_1 clicked event.
        /// </summary>
        public event Action CloseBtn_1Clicked;

        /// <summary>
        /// CloseBtn_6 clicked event.
        /// </summary>
        public event Action CloseBtn_6Clicked;

        /// <summary>
        /// CloseBtn_7 clicked event.
        /// </summary>
        public event Action CloseBtn_7Clicked;

        /// <summary>
        /// On initialise the component.
        /// </summary>
        protected override void OnInitialize()
        {
            // The log line comes first, so the trace entry appears before any work the base class
            // does during initialization.
            Log.Trace("OnInitialize");
            // An override in a subclass should still reach this base call, or the base class's own
            // initialization is skipped for this view.
            base.OnInitialize();
        }

        /// <summary>
        /// On deinitialise the component.
        /// </summary>
        protected override void OnDeinitialize()
        {
            // This mirrors OnInitialize. The trace marks the start of teardown before the base
            // class runs its part.
            Log.Trace("OnDeinitialize");
            // Keeping the base call last means the trace line is written while this view is still
            // fully set up.
            base.OnDeinitialize();
        }

        /// <summary>
        /// Initializes the component from scene.
        /// </summary>
        /// <param name="root">Scene root.</param>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._unlockPriceText = this._root.BfSearch<BitmapTextNode>("UnlockPriceText");
            if (this._unlockPriceText == null)
                throw new ViewVerificationException("Can not find field _unlockPriceText");
            
            this._unlockNowBtn = this._root.BfSearch<ButtonNode>("UnlockNowBtn");
            if (this._unlockNowBtn == null)
                throw new ViewVerificationException("Can not find field _unlockNowBtn");
            
            this._closeBtn_5 = this._root.BfSearch<ButtonNode>("CloseBtn_5");
            if (this._closeBtn_5 == null)
                throw new ViewVerificationException("Can not find field _closeBtn_5");
            
            this._closeBtn_2 = this._root.BfSearch<ButtonNode>("CloseBtn_2");
            if (this._closeBtn_2 == null)
                throw new ViewVerificationException("Can not find field _closeBtn_2");
            
            this._closeBtn_3 = this._root.BfSearch<ButtonNode>("CloseBtn_3");
            if (this._closeBtn_3 == null)
                throw new ViewVerificationException("Can not find field _closeBtn_3");
            
            this._closeBtn_4 = this._root.BfSearch<ButtonNode>("CloseBtn_4");
            if (this._closeBtn_4 == null)
                throw new ViewVerificationException("Can not find field _closeBtn_4");
            
            this._closeBtn_1 = this._root.BfSearch<ButtonNode>("CloseBtn_1");
            if (this._closeBtn_1 == null)
                throw new ViewVerificationException("Can not find field _closeBtn_1");
            
            this._closeBtn_6 = this._root.BfSearch<ButtonNode>("CloseBtn_6");
            if (this._closeBtn_6 == null)
                throw new ViewVerificationException("Can not find field _closeBtn_6");
            
            this._closeBtn_7 = this._root.BfSearch<ButtonNode>("CloseBtn_7");
            if (this._closeBtn_7 == null)
                throw new ViewVerificationException("Can not find field _closeBtn_7");
            
            this._unlockNowBtn.Clicked += OnUnlockNowBtnClicked;
            this._closeBtn_5.Clicked += OnCloseBtn_5Clicked;
            this._closeBtn_2.Clicked += OnCloseBtn_2Clicked;
            this._closeBtn_3.Clicked += OnCloseBtn_3Clicked;
            this._closeBtn_4.Clicked += OnCloseBtn_4Clicked;
            this._closeBtn_1.Clicked += OnCloseBtn_1Clicked;
            this._closeBtn_6.Clicked += OnCloseBtn_6Clicked;
            this._closeBtn_7.Clicked += OnCloseBtn_7Clicked;
        }

        /// <summary>
        /// Root tier_8_anim event.
        /// </summary>
        public void Root_tier_8_anim()
        {
            // The message reads "Sending event Root tier_8_anim". The "Root" part tells root
            // events apart from the button events below, which share the same message shape. The
            // line is written on the calling thread before the send is handed over, so a logged
            // line does not prove the event reached the state machine.
            Log.Info("Sending event " + "Root" + " tier_8_anim");
            // The lambda is handed to MarshalAsync and nothing waits on it, so this void method
            // returns with no completion signal. The closure captures this, so _root is read when
            // the lambda runs, not when it is queued. A new ParamEvent is built on each call. The
            // literal "tier_8_anim" is the only link to the scene's state machine, so renaming
            // this method does not rename the event.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_8_anim")));
        }

        /// <summary>
        /// Root tier_8_anim event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void Root_tier_8_anim_Sync(bool marshal = true)
        {
            // The marshal flag defaults to true. Root_tier_8_anim_Sync() with no argument logs and
            // goes through Marshal, and only an explicit false skips both.
            if (marshal)
            {
                // The log line exists only in this branch. With marshal set to false the send
                // leaves no trace in the log.
                Log.Info("Sending event " + "Root" + " tier_8_anim");
                // The only difference from Root_tier_8_anim is the call to Marshal instead of
                // MarshalAsync. The event text and the target state machine are the same.
                Pulse.ContextMarshaller.Marshal(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_8_anim")));
            }
            else
            {
                // This is a direct send on the caller's thread, with no marshalling and no log.
                // Per the parameter doc, the caller must already be on the correct thread when
                // passing false.
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_8_anim"));
            }
        }

        /// <summary>
        /// Root tier_7_anim event.
        /// </summary>
        public void Root_tier_7_anim()
        {
            // This belongs to the tier_7_anim pair. "tier_7_anim" and "tier_7" are separate
            // strings sent by separate methods, and sending one here does not send the other.
            Log.Info("Sending event " + "Root" + " tier_7_anim");
            // Like every non-Sync sender, this queues through MarshalAsync and returns at once.
            // Each call creates a fresh ParamEvent, so none is shared between sends.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_7_anim")));
        }

        /// <summary>
        /// Root tier_7_anim event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void Root_tier_7_anim_Sync(bool marshal = true)
        {
            // Example: Root_tier_7_anim_Sync(false) skips the log and sends
            // ParamEvent("tier_7_anim") straight to _root.StateMachine. Root_tier_7_anim_Sync()
            // logs and marshals.
            if (marshal)
            {
                Log.Info("Sending event " + "Root" + " tier_7_anim");
                // The target is the root's state machine, the same one every Root_ method uses.
                // Button events go to each button's own state machine instead.
                Pulse.ContextMarshaller.Marshal(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_7_anim")));
            }
            else
            {
                // The unmarshalled path builds its own ParamEvent. The literal here must match the
                // one in the marshalled branch above, or the two paths would send different
                // events.
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_7_anim"));
            }
        }

        /// <summary>
        /// Root tier_2_anim event.
        /// </summary>
        public void Root_tier_2_anim()
        {
            // The tier numbers appear out of order across these methods, so find a method by its
            // event text rather than by its position in the class.
            Log.Info("Sending event " + "Root" + " tier_2_anim");
            // The lambda reads _root when it runs. Because _root is a protected field, a subclass
            // that reassigns it changes which state machine queued sends reach.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_2_anim")));
        }

        /// <summary>
        /// Root tier_2_anim event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void Root_tier_2_anim_Sync(bool marshal = true)
        {
            // For the tier_2_anim sync form, the flag picks between a logged, marshalled send and
            // a silent direct one.
            if (marshal)
            {
                Log.Info("Sending event " + "Root" + " tier_2_anim");
                // The send goes through Marshal. Otherwise this matches the root event pattern
                // used throughout this class.
                Pulse.ContextMarshaller.Marshal(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_2_anim")));
            }
            else
            {
                // A direct send only makes sense when the caller already runs where the root's
                // state machine expects to be driven.
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_2_anim"));
            }
        }

        /// <summary>
        /// Root tier_1_anim event.
        /// </summary>
        public void Root_tier_1_anim()
        {
            // This is the tier_1_anim sender. It logs before queuing, so a log reader sees the
            // request even if the queued send has not run yet.
            Log.Info("Sending event " + "Root" + " tier_1_anim");
            // Like the other root senders, it passes a ParamEvent<string> that carries only the
            // event name. No other data travels with it.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_1_anim")));
        }

        /// <summary>
        /// Root tier_1_anim event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void Root_tier_1_anim_Sync(bool marshal = true)
        {
            // With marshal left at true, the behaviour matches Root_tier_1_anim apart from the
            // choice of Marshal over MarshalAsync.
            if (marshal)
            {
                Log.Info("Sending event " + "Root" + " tier_1_anim");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_1_anim")));
            }
            else
            {
                // This branch skips ContextMarshaller entirely, so the state machine handles
                // "tier_1_anim" before this method returns.
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_1_anim"));
            }
        }

        /// <summary>
        /// Root tier_6_anim event.
        /// </summary>
        public void Root_tier_6_anim()
        {
            // This is the tier_6_anim pair. The message text is built from fixed strings, so the
            // log line is identical on every call.
            Log.Info("Sending event " + "Root" + " tier_6_anim");
            // The closure's target is fixed to _root.StateMachine, not to any button, even though
            // the buttons also expose StateMachine.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_6_anim")));
        }

        /// <summary>
        /// Root tier_6_anim event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void Root_tier_6_anim_Sync(bool marshal = true)
        {
            // The default true keeps older call sites that pass no argument on the marshalled,
            // logged path.
            if (marshal)
            {
                Log.Info("Sending event " + "Root" + " tier_6_anim");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_6_anim")));
            }
            else
            {
                // The root's state machine receives "tier_6_anim" on the calling thread, and no
                // log line is written.
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_6_anim"));
            }
        }

        /// <summary>
        /// Root tier_5_anim event.
        /// </summary>
        public void Root_tier_5_anim()
        {
            // This is the tier_5_anim sender. Its body differs from the other root anim senders
            // only in the event literal.
            Log.Info("Sending event " + "Root" + " tier_5_anim");
            // The literal inside the lambda and the one in the log line above are kept separately,
            // so changing one does not change the other.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_5_anim")));
        }

        /// <summary>
        /// Root tier_5_anim event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void Root_tier_5_anim_Sync(bool marshal = true)
        {
            // The same flag semantics apply here as for the other Sync methods. true logs and
            // marshals, false sends silently.
            if (marshal)
            {
                Log.Info("Sending event " + "Root" + " tier_5_anim");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_5_anim")));
            }
            else
            {
                // This sends ParamEvent("tier_5_anim") directly. The event text must stay equal to
                // the marshalled branch's text.
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_5_anim"));
            }
        }

        /// <summary>
        /// Root tier_4_anim event.
        /// </summary>
        public void Root_tier_4_anim()
        {
            // This is the tier_4_anim sender. It queues through MarshalAsync, so the caller cannot
            // rely on the state change having happened when it returns.
            Log.Info("Sending event " + "Root" + " tier_4_anim");
            // Each call adds one queued lambda. Calling it twice queues two separate sends of the
            // same event.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_4_anim")));
        }

        /// <summary>
        /// Root tier_4_anim event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void Root_tier_4_anim_Sync(bool marshal = true)
        {
            // Passing true explicitly is the same as passing nothing, because the flag defaults to
            // true.
            if (marshal)
            {
                Log.Info("Sending event " + "Root" + " tier_4_anim");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_4_anim")));
            }
            else
            {
                // Only this branch lets a caller already running on the game's side send without
                // going through ContextMarshaller.
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_4_anim"));
            }
        }

        /// <summary>
        /// Root tier_7 event.
        /// </summary>
        public void Root_tier_7()
        {
            // This begins the plain tier events, which carry no _anim suffix. The same pattern
            // applies: a logged async form and a Sync form with a flag.
            Log.Info("Sending event " + "Root" + " tier_7");
            // The root's state machine receives "tier_7". This is independent of the "tier_7_anim"
            // event sent by Root_tier_7_anim.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_7")));
        }

        /// <summary>
        /// Root tier_7 event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void Root_tier_7_Sync(bool marshal = true)
        {
            // Root_tier_7_Sync(true) and Root_tier_7_Sync() behave the same. Only false takes the
            // direct branch.
            if (marshal)
            {
                Log.Info("Sending event " + "Root" + " tier_7");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_7")));
            }
            else
            {
                // This is a direct send of "tier_7" with no log entry, which leaves this call out
                // of any log-based trace of root events.
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_7"));
            }
        }

        /// <summary>
        /// Root tier_6 event.
        /// </summary>
        public void Root_tier_6()
        {
            // This is the tier_6 sender, with the same shape as tier_7 above. Only the event
            // literal differs.
            Log.Info("Sending event " + "Root" + " tier_6");
            // Nothing waits on MarshalAsync's result here, so any failure inside the queued send
            // is not seen by this method's caller.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_6")));
        }

        /// <summary>
        /// Root tier_6 event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void Root_tier_6_Sync(bool marshal = true)
        {
            // The flag decides both whether to log and whether to marshal. These two are never
            // separated in this method.
            if (marshal)
            {
                Log.Info("Sending event " + "Root" + " tier_6");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_6")));
            }
            else
            {
                // The send runs synchronously on the calling thread, so any exception from
                // SendEvent reaches the caller directly.
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_6"));
            }
        }

        /// <summary>
        /// Root tier_5 event.
        /// </summary>
        public void Root_tier_5()
        {
            // This is the tier_5 sender. Among the root events it is one of sixteen: eight plain
            // tier events and eight tier_anim events.
            Log.Info("Sending event " + "Root" + " tier_5");
            // The lambda captures this rather than a copy of _root, so the node is looked up at
            // execution time.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_5")));
        }

        /// <summary>
        /// Root tier_5 event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void Root_tier_5_Sync(bool marshal = true)
        {
            // When marshal is true, Marshal is used. Its parameter doc says it calls on the
            // correct thread.
            if (marshal)
            {
                Log.Info("Sending event " + "Root" + " tier_5");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_5")));
            }
            else
            {
                // The direct branch is the only one that bypasses ContextMarshaller for "tier_5".
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_5"));
            }
        }

        /// <summary>
        /// Root tier_4 event.
        /// </summary>
        public void Root_tier_4()
        {
            // This is the tier_4 sender. The log text "Root tier_4" is shared by Root_tier_4_Sync
            // when it marshals.
            Log.Info("Sending event " + "Root" + " tier_4");
            // This queues the "tier_4" event for the root's state machine and returns without
            // waiting.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_4")));
        }

        /// <summary>
        /// Root tier_4 event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void Root_tier_4_Sync(bool marshal = true)
        {
            // The default of true favours the marshalled path for callers that do not know which
            // thread they are on.
            if (marshal)
            {
                Log.Info("Sending event " + "Root" + " tier_4");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_4")));
            }
            else
            {
                // This sends "tier_4" immediately on the caller's thread and writes no log line.
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_4"));
            }
        }

        /// <summary>
        /// Root tier_3 event.
        /// </summary>
        public void Root_tier_3()
        {
            // This is the tier_3 sender. Its event text must match what the scene's root state
            // machine handles, since that string is its only link to the scene.
            Log.Info("Sending event " + "Root" + " tier_3");
            // Every root sender here passes a string-typed ParamEvent. The type argument is fixed
            // to string throughout this class.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_3")));
        }

        /// <summary>
        /// Root tier_3 event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void Root_tier_3_Sync(bool marshal = true)
        {
            // For example, Root_tier_3_Sync(false) leads straight to
            // _root.StateMachine.SendEvent(new ParamEvent<string>("tier_3")) with nothing logged.
            if (marshal)
            {
                Log.Info("Sending event " + "Root" + " tier_3");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_3")));
            }
            else
            {
                // This is the direct-send counterpart to the Marshal call above, with the same
                // event text and the same target.
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_3"));
            }
        }

        /// <summary>
        /// Root tier_2 event.
        /// </summary>
        public void Root_tier_2()
        {
            // This is the tier_2 sender. The class exposes every tier from 1 to 8 in both plain
            // and _anim form.
            Log.Info("Sending event " + "Root" + " tier_2");
            // The method returns immediately after queuing, so any code that depends on the tier_2
            // state change must not assume it has happened yet.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_2")));
        }

        /// <summary>
        /// Root tier_2 event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void Root_tier_2_Sync(bool marshal = true)
        {
            // The flag only affects dispatch and logging. The event and the target are the same on
            // both paths.
            if (marshal)
            {
                Log.Info("Sending event " + "Root" + " tier_2");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_2")));
            }
            else
            {
                // This delivers "tier_2" to the root directly, bypassing both ContextMarshaller
                // and the log.
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_2"));
            }
        }

        /// <summary>
        /// Root tier_3_anim event.
        /// </summary>
        public void Root_tier_3_anim()
        {
            // This is the tier_3_anim sender. It sits apart from the other _anim senders in the
            // class, but its behaviour is the same.
            Log.Info("Sending event " + "Root" + " tier_3_anim");
            // This queues "tier_3_anim" for the root. A new event object is created every time the
            // lambda runs.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_3_anim")));
        }

        /// <summary>
        /// Root tier_3_anim event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void Root_tier_3_anim_Sync(bool marshal = true)
        {
            // Callers that need the send to go through Marshal rather than MarshalAsync call this
            // method with the default argument.
            if (marshal)
            {
                Log.Info("Sending event " + "Root" + " tier_3_anim");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_3_anim")));
            }
            else
            {
                // This is the direct send of "tier_3_anim". Because no log line is written, this
                // path does not show up in the Info log.
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_3_anim"));
            }
        }

        /// <summary>
        /// Root tier_8 event.
        /// </summary>
        public void Root_tier_8()
        {
            // This is the tier_8 sender. The log message has the same fixed shape as the other
            // root events, with "tier_8" at the end.
            Log.Info("Sending event " + "Root" + " tier_8");
            // This queues "tier_8" through MarshalAsync. It is a distinct string from
            // "tier_8_anim" and reaches the same root state machine.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_8")));
        }

        /// <summary>
        /// Root tier_8 event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void Root_tier_8_Sync(bool marshal = true)
        {
            // Passing true or nothing marshals and logs, while false does neither.
            if (marshal)
            {
                Log.Info("Sending event " + "Root" + " tier_8");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_8")));
            }
            else
            {
                // This sends "tier_8" synchronously from the caller's thread without a log entry.
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_8"));
            }
        }

        /// <summary>
        /// Root tier_1 event.
        /// </summary>
        public void Root_tier_1()
        {
            // This is the tier_1 sender and the last of the root events. The button events below
            // use the same pattern on the individual buttons.
            Log.Info("Sending event " + "Root" + " tier_1");
            // This queues "tier_1" for the root's state machine and does not wait for it.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_1")));
        }

        /// <summary>
        /// Root tier_1 event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void Root_tier_1_Sync(bool marshal = true)
        {
            // The flag semantics match every other Sync method in this class.
            if (marshal)
            {
                Log.Info("Sending event " + "Root" + " tier_1");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_1")));
            }
            else
            {
                // This is the direct send of "tier_1" to the root. The caller is responsible for
                // being on the correct thread.
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tier_1"));
            }
        }

        /// <summary>
        /// UnlockNowBtn hover event.
        /// </summary>
        public void UnlockNowBtn_hover()
        {
            // From here on, events go to a button's own state machine. This one targets
            // _unlockNowBtn with the event named hover.
            Log.Info("Sending event " + "UnlockNowBtn" + " hover");
            // The lambda reads _unlockNowBtn when it runs. Subclasses can reassign this protected
            // field, and a reassigned field redirects later sends.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _unlockNowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover")));
        }

        /// <summary>
        /// UnlockNowBtn hover event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void UnlockNowBtn_hover_Sync(bool marshal = true)
        {
            // The flag behaves as in the root Sync methods, but the target here is the unlock
            // button, not the root.
            if (marshal)
            {
                Log.Info("Sending event " + "UnlockNowBtn" + " hover");
                // The event "hover" is sent to the unlock button's state machine. The close
                // buttons each receive their own "hover" through separate methods.
                Pulse.ContextMarshaller.Marshal(this.Game, () => _unlockNowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover")));
            }
            else
            {
                // The direct branch sends "hover" to the unlock button without a log entry.
                _unlockNowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover"));
            }
        }

        /// <summary>
        /// UnlockNowBtn up event.
        /// </summary>
        public void UnlockNowBtn_up()
        {
            // Each button has the same four events: hover, up, click_sound_play and
            // click_sound_default. This method sends up to the unlock button.
            Log.Info("Sending event " + "UnlockNowBtn" + " up");
            // This queues the send and returns. The log line above uses "UnlockNowBtn" as its
            // prefix so it can be told apart from the close buttons.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _unlockNowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        /// <summary>
        /// UnlockNowBtn up event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void UnlockNowBtn_up_Sync(bool marshal = true)
        {
            // Example: UnlockNowBtn_up_Sync(false) sends ParamEvent("up") directly to
            // _unlockNowBtn.StateMachine with nothing logged.
            if (marshal)
            {
                Log.Info("Sending event " + "UnlockNowBtn" + " up");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _unlockNowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                // This is a synchronous send of "up" to the unlock button's state machine.
                _unlockNowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// UnlockNowBtn click_sound_play event.
        /// </summary>
        public void UnlockNowBtn_click_sound_play()
        {
            // This sends "click_sound_play" to the unlock button. It only posts the event; any
            // sound is up to that state machine.
            Log.Info("Sending event " + "UnlockNowBtn" + " click_sound_play");
            // This is async and unawaited, so the caller cannot tell when the state machine
            // handled the event.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _unlockNowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// UnlockNowBtn click_sound_play event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void UnlockNowBtn_click_sound_play_Sync(bool marshal = true)
        {
            // With the default true, the send is logged and marshalled through Marshal.
            if (marshal)
            {
                Log.Info("Sending event " + "UnlockNowBtn" + " click_sound_play");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _unlockNowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                // This is the direct send of "click_sound_play", with no log entry.
                _unlockNowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// UnlockNowBtn click_sound_default event.
        /// </summary>
        public void UnlockNowBtn_click_sound_default()
        {
            // "click_sound_default" is a separate event from "click_sound_play". Each has its own
            // method pair.
            Log.Info("Sending event " + "UnlockNowBtn" + " click_sound_default");
            // This queues "click_sound_default" for _unlockNowBtn. It does not touch the root or
            // any close button.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _unlockNowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// UnlockNowBtn click_sound_default event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void UnlockNowBtn_click_sound_default_Sync(bool marshal = true)
        {
            // The same dispatch choice applies here for the unlock button's click_sound_default
            // event.
            if (marshal)
            {
                Log.Info("Sending event " + "UnlockNowBtn" + " click_sound_default");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _unlockNowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                // This sends "click_sound_default" straight to the unlock button's state machine.
                _unlockNowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// CloseBtn_5 hover event.
        /// </summary>
        public void CloseBtn_5_hover()
        {
            // The close buttons appear in field order 5, 2, 3, 4, 1, 6, 7, and their methods
            // follow the same order. Each button has its own field and its own set of senders.
            Log.Info("Sending event " + "CloseBtn_5" + " hover");
            // The lambda must name _closeBtn_5. When copying one of these blocks, the field must
            // be changed along with the log text, or the event reaches the wrong button.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover")));
        }

        /// <summary>
        /// CloseBtn_5 hover event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_5_hover_Sync(bool marshal = true)
        {
            // The flag selects a logged, marshalled send or a silent direct send to CloseBtn_5.
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_5" + " hover");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover")));
            }
            else
            {
                // This sends "hover" to CloseBtn_5 directly on the calling thread.
                _closeBtn_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover"));
            }
        }

        /// <summary>
        /// CloseBtn_5 up event.
        /// </summary>
        public void CloseBtn_5_up()
        {
            // This is up for CloseBtn_5. The log prefix names the button so that the seven close
            // buttons can be told apart in the log.
            Log.Info("Sending event " + "CloseBtn_5" + " up");
            // This queues "up" for _closeBtn_5 and returns without waiting.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        /// <summary>
        /// CloseBtn_5 up event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_5_up_Sync(bool marshal = true)
        {
            // Passing false is only for callers already on the correct thread, per the parameter
            // doc.
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_5" + " up");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                // This is the direct send of "up" to CloseBtn_5, with no log entry.
                _closeBtn_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// CloseBtn_5 click_sound_play event.
        /// </summary>
        public void CloseBtn_5_click_sound_play()
        {
            // This sends "click_sound_play" to CloseBtn_5's own state machine, separate from the
            // unlock button's.
            Log.Info("Sending event " + "CloseBtn_5" + " click_sound_play");
            // As with the others, the queued lambda creates the event object when it runs.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// CloseBtn_5 click_sound_play event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_5_click_sound_play_Sync(bool marshal = true)
        {
            // With the default true, this call logs and goes through Marshal.
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_5" + " click_sound_play");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                // This sends "click_sound_play" synchronously to CloseBtn_5.
                _closeBtn_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// CloseBtn_5 click_sound_default event.
        /// </summary>
        public void CloseBtn_5_click_sound_default()
        {
            // This sends "click_sound_default" to CloseBtn_5.
            Log.Info("Sending event " + "CloseBtn_5" + " click_sound_default");
            // This queues the event for _closeBtn_5. The field is read at execution time.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// CloseBtn_5 click_sound_default event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_5_click_sound_default_Sync(bool marshal = true)
        {
            // The flag semantics match the rest of this class.
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_5" + " click_sound_default");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                // This is the direct send of "click_sound_default" to CloseBtn_5.
                _closeBtn_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// CloseBtn_2 hover event.
        /// </summary>
        public void CloseBtn_2_hover()
        {
            // This begins the CloseBtn_2 senders. They differ from CloseBtn_5 only in the field
            // and the log prefix.
            Log.Info("Sending event " + "CloseBtn_2" + " hover");
            // This queues "hover" for _closeBtn_2.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover")));
        }

        /// <summary>
        /// CloseBtn_2 hover event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_2_hover_Sync(bool marshal = true)
        {
            // false skips both the log and the marshal for CloseBtn_2's hover.
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_2" + " hover");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover")));
            }
            else
            {
                // This sends "hover" directly to CloseBtn_2.
                _closeBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover"));
            }
        }

        /// <summary>
        /// CloseBtn_2 up event.
        /// </summary>
        public void CloseBtn_2_up()
        {
            // This sends up to CloseBtn_2 through the async path.
            Log.Info("Sending event " + "CloseBtn_2" + " up");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        /// <summary>
        /// CloseBtn_2 up event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_2_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_2" + " up");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                // This is the direct send of "up" to CloseBtn_2, with nothing logged.
                _closeBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// CloseBtn_2 click_sound_play event.
        /// </summary>
        public void CloseBtn_2_click_sound_play()
        {
            // This sends click_sound_play to CloseBtn_2.
            Log.Info("Sending event " + "CloseBtn_2" + " click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// CloseBtn_2 click_sound_play event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_2_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_2" + " click_sound_play");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                // This is a synchronous send of "click_sound_play" to CloseBtn_2.
                _closeBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// CloseBtn_2 click_sound_default event.
        /// </summary>
        public void CloseBtn_2_click_sound_default()
        {
            // This sends click_sound_default to CloseBtn_2.
            Log.Info("Sending event " + "CloseBtn_2" + " click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// CloseBtn_2 click_sound_default event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_2_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_2" + " click_sound_default");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                // This sends "click_sound_default" to CloseBtn_2 directly.
                _closeBtn_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// CloseBtn_3 hover event.
        /// </summary>
        public void CloseBtn_3_hover()
        {
            // This begins the CloseBtn_3 senders, targeting _closeBtn_3.
            Log.Info("Sending event " + "CloseBtn_3" + " hover");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover")));
        }

        /// <summary>
        /// CloseBtn_3 hover event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_3_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_3" + " hover");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover")));
            }
            else
            {
                // This sends "hover" directly to CloseBtn_3.
                _closeBtn_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover"));
            }
        }

        /// <summary>
        /// CloseBtn_3 up event.
        /// </summary>
        public void CloseBtn_3_up()
        {
            // This sends up to CloseBtn_3 through MarshalAsync.
            Log.Info("Sending event " + "CloseBtn_3" + " up");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        /// <summary>
        /// CloseBtn_3 up event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_3_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_3" + " up");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                // This is the direct send of "up" to CloseBtn_3.
                _closeBtn_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// CloseBtn_3 click_sound_play event.
        /// </summary>
        public void CloseBtn_3_click_sound_play()
        {
            // This sends click_sound_play to CloseBtn_3.
            Log.Info("Sending event " + "CloseBtn_3" + " click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// CloseBtn_3 click_sound_play event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_3_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_3" + " click_sound_play");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                // This sends "click_sound_play" directly to CloseBtn_3.
                _closeBtn_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// CloseBtn_3 click_sound_default event.
        /// </summary>
        public void CloseBtn_3_click_sound_default()
        {
            // This sends click_sound_default to CloseBtn_3.
            Log.Info("Sending event " + "CloseBtn_3" + " click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// CloseBtn_3 click_sound_default event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_3_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_3" + " click_sound_default");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                // This sends "click_sound_default" directly to CloseBtn_3.
                _closeBtn_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// CloseBtn_4 hover event.
        /// </summary>
        public void CloseBtn_4_hover()
        {
            // This begins the CloseBtn_4 senders, targeting _closeBtn_4.
            Log.Info("Sending event " + "CloseBtn_4" + " hover");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover")));
        }

        /// <summary>
        /// CloseBtn_4 hover event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_4_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_4" + " hover");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover")));
            }
            else
            {
                // This sends "hover" directly to CloseBtn_4.
                _closeBtn_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover"));
            }
        }

        /// <summary>
        /// CloseBtn_4 up event.
        /// </summary>
        public void CloseBtn_4_up()
        {
            // This sends up to CloseBtn_4 asynchronously.
            Log.Info("Sending event " + "CloseBtn_4" + " up");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        /// <summary>
        /// CloseBtn_4 up event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_4_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_4" + " up");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                // This is the direct send of "up" to CloseBtn_4.
                _closeBtn_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// CloseBtn_4 click_sound_play event.
        /// </summary>
        public void CloseBtn_4_click_sound_play()
        {
            // This sends click_sound_play to CloseBtn_4.
            Log.Info("Sending event " + "CloseBtn_4" + " click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// CloseBtn_4 click_sound_play event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_4_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_4" + " click_sound_play");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// CloseBtn_4 click_sound_default event.
        /// </summary>
        public void CloseBtn_4_click_sound_default()
        {
            // This sends click_sound_default to CloseBtn_4.
            Log.Info("Sending event " + "CloseBtn_4" + " click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// CloseBtn_4 click_sound_default event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_4_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_4" + " click_sound_default");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// CloseBtn_1 hover event.
        /// </summary>
        public void CloseBtn_1_hover()
        {
            // This begins the CloseBtn_1 senders. CloseBtn_1 comes after CloseBtn_4 here because
            // the methods follow field order, not number order.
            Log.Info("Sending event " + "CloseBtn_1" + " hover");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover")));
        }

        /// <summary>
        /// CloseBtn_1 hover event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_1_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_1" + " hover");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover")));
            }
            else
            {
                // This sends "hover" directly to CloseBtn_1.
                _closeBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover"));
            }
        }

        /// <summary>
        /// CloseBtn_1 up event.
        /// </summary>
        public void CloseBtn_1_up()
        {
            // This sends up to CloseBtn_1 asynchronously.
            Log.Info("Sending event " + "CloseBtn_1" + " up");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        /// <summary>
        /// CloseBtn_1 up event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_1_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_1" + " up");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// CloseBtn_1 click_sound_play event.
        /// </summary>
        public void CloseBtn_1_click_sound_play()
        {
            // This sends click_sound_play to CloseBtn_1.
            Log.Info("Sending event " + "CloseBtn_1" + " click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// CloseBtn_1 click_sound_play event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_1_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_1" + " click_sound_play");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// CloseBtn_1 click_sound_default event.
        /// </summary>
        public void CloseBtn_1_click_sound_default()
        {
            // This sends click_sound_default to CloseBtn_1.
            Log.Info("Sending event " + "CloseBtn_1" + " click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// CloseBtn_1 click_sound_default event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_1_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_1" + " click_sound_default");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// CloseBtn_6 hover event.
        /// </summary>
        public void CloseBtn_6_hover()
        {
            // This begins the CloseBtn_6 senders, targeting _closeBtn_6.
            Log.Info("Sending event " + "CloseBtn_6" + " hover");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover")));
        }

        /// <summary>
        /// CloseBtn_6 hover event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_6_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_6" + " hover");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover")));
            }
            else
            {
                _closeBtn_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover"));
            }
        }

        /// <summary>
        /// CloseBtn_6 up event.
        /// </summary>
        public void CloseBtn_6_up()
        {
            // This sends up to CloseBtn_6 asynchronously.
            Log.Info("Sending event " + "CloseBtn_6" + " up");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        /// <summary>
        /// CloseBtn_6 up event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_6_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_6" + " up");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// CloseBtn_6 click_sound_play event.
        /// </summary>
        public void CloseBtn_6_click_sound_play()
        {
            // This sends click_sound_play to CloseBtn_6.
            Log.Info("Sending event " + "CloseBtn_6" + " click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// CloseBtn_6 click_sound_play event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_6_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_6" + " click_sound_play");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// CloseBtn_6 click_sound_default event.
        /// </summary>
        public void CloseBtn_6_click_sound_default()
        {
            // This sends click_sound_default to CloseBtn_6.
            Log.Info("Sending event " + "CloseBtn_6" + " click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// CloseBtn_6 click_sound_default event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_6_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_6" + " click_sound_default");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// CloseBtn_7 hover event.
        /// </summary>
        public void CloseBtn_7_hover()
        {
            // This begins the CloseBtn_7 senders, the last button in field order.
            Log.Info("Sending event " + "CloseBtn_7" + " hover");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover")));
        }

        /// <summary>
        /// CloseBtn_7 hover event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_7_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_7" + " hover");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover")));
            }
            else
            {
                _closeBtn_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover"));
            }
        }

        /// <summary>
        /// CloseBtn_7 up event.
        /// </summary>
        public void CloseBtn_7_up()
        {
            // This sends up to CloseBtn_7 asynchronously.
            Log.Info("Sending event " + "CloseBtn_7" + " up");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        /// <summary>
        /// CloseBtn_7 up event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_7_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_7" + " up");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// CloseBtn_7 click_sound_play event.
        /// </summary>
        public void CloseBtn_7_click_sound_play()
        {
            // This sends click_sound_play to CloseBtn_7.
            Log.Info("Sending event " + "CloseBtn_7" + " click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// CloseBtn_7 click_sound_play event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_7_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_7" + " click_sound_play");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// CloseBtn_7 click_sound_default event.
        /// </summary>
        public void CloseBtn_7_click_sound_default()
        {
            // This sends click_sound_default to CloseBtn_7.
            Log.Info("Sending event " + "CloseBtn_7" + " click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// CloseBtn_7 click_sound_default event.
        /// </summary>
        /// <param name="marshal">Call on correct thread.</param>
        public void CloseBtn_7_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "CloseBtn_7" + " click_sound_default");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                // This is the last direct sender. It sends "click_sound_default" to CloseBtn_7
                // with no log entry.
                _closeBtn_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// UnlockNowBtn clicked event.
        /// </summary>
        protected virtual void OnUnlockNowBtnClicked()
        {
            // InitializeComponent attaches this method to the unlock button's Clicked event. It is
            // virtual, so an override that does not call it stops UnlockNowBtnClicked from being
            // raised.
            Log.Info("UnlockNowBtnClicked");
            // The null-conditional invoke makes a click with no subscribers a no-op. The log line
            // above is still written in that case.
            this.UnlockNowBtnClicked?.Invoke();
        }

        /// <summary>
        /// CloseBtn_5 clicked event.
        /// </summary>
        protected virtual void OnCloseBtn_5Clicked()
        {
            // This is attached to CloseBtn_5. Each close button raises its own public event, so
            // code that reacts to any close must subscribe to all seven.
            Log.Info("CloseBtn_5Clicked");
            // This raises CloseBtn_5Clicked only. No shared close event is raised by this class.
            this.CloseBtn_5Clicked?.Invoke();
        }

        /// <summary>
        /// CloseBtn_2 clicked event.
        /// </summary>
        protected virtual void OnCloseBtn_2Clicked()
        {
            // This is the handler for CloseBtn_2's Clicked event. It logs, then forwards the
            // click.
            Log.Info("CloseBtn_2Clicked");
            this.CloseBtn_2Clicked?.Invoke();
        }

        /// <summary>
        /// CloseBtn_3 clicked event.
        /// </summary>
        protected virtual void OnCloseBtn_3Clicked()
        {
            // This is the handler for CloseBtn_3. An override must call the base method to keep
            // the public event firing.
            Log.Info("CloseBtn_3Clicked");
            this.CloseBtn_3Clicked?.Invoke();
        }

        /// <summary>
        /// CloseBtn_4 clicked event.
        /// </summary>
        protected virtual void OnCloseBtn_4Clicked()
        {
            // This is the handler for CloseBtn_4. It logs at Info before raising the event.
            Log.Info("CloseBtn_4Clicked");
            this.CloseBtn_4Clicked?.Invoke();
        }

        /// <summary>
        /// CloseBtn_1 clicked event.
        /// </summary>
        protected virtual void OnCloseBtn_1Clicked()
        {
            // This is the handler for CloseBtn_1.
            Log.Info("CloseBtn_1Clicked");
            this.CloseBtn_1Clicked?.Invoke();
        }

        /// <summary>
        /// CloseBtn_6 clicked event.
        /// </summary>
        protected virtual void OnCloseBtn_6Clicked()
        {
            // This is the handler for CloseBtn_6.
            Log.Info("CloseBtn_6Clicked");
            this.CloseBtn_6Clicked?.Invoke();
        }

        /// <summary>
        /// CloseBtn_7 clicked event.
        /// </summary>
        protected virtual void OnCloseBtn_7Clicked()
        {
            // This is the handler for CloseBtn_7, the last of the eight click handlers attached in
            // InitializeComponent.
            Log.Info("CloseBtn_7Clicked");
            // This raises CloseBtn_7Clicked. If nothing is subscribed, it does nothing beyond the
            // log line above.
            this.CloseBtn_7Clicked?.Invoke();
        }

        /// <summary>
        /// Releases the component and detaches the button handlers.
        /// </summary>
        /// <param name="disposing">True when called from Dispose.</param>
        protected override void Dispose(bool disposing)
        {
            // The handlers are detached whatever the value of disposing, because none of the steps
            // below checks it.
            Log.Trace("Dispose");
            // The null checks cover fields that were never assigned. The -= builds a delegate from
            // the same method and instance, which equals the one added, so it removes that
            // subscription. It acts on whatever node the field holds now, so the field must still
            // hold the node that was subscribed.
            if (this._unlockNowBtn != null)
                this._unlockNowBtn.Clicked -= OnUnlockNowBtnClicked;
            // CloseBtn_5 is detached in the same order as in field declaration and subscription.
            if (this._closeBtn_5 != null)
                this._closeBtn_5.Clicked -= OnCloseBtn_5Clicked;
            if (this._closeBtn_2 != null)
                this._closeBtn_2.Clicked -= OnCloseBtn_2Clicked;
            if (this._closeBtn_3 != null)
                this._closeBtn_3.Clicked -= OnCloseBtn_3Clicked;
            if (this._closeBtn_4 != null)
                this._closeBtn_4.Clicked -= OnCloseBtn_4Clicked;
            // CloseBtn_1 is detached here, following field order rather than number order.
            if (this._closeBtn_1 != null)
                this._closeBtn_1.Clicked -= OnCloseBtn_1Clicked;
            if (this._closeBtn_6 != null)
                this._closeBtn_6.Clicked -= OnCloseBtn_6Clicked;
            // This is the last of the eight detachments.
            if (this._closeBtn_7 != null)
                this._closeBtn_7.Clicked -= OnCloseBtn_7Clicked;
            // The base class is disposed only after every button handler has been removed, so no
            // click can reach these handlers once base disposal begins.
            base.Dispose(disposing);
        }
    }
}
