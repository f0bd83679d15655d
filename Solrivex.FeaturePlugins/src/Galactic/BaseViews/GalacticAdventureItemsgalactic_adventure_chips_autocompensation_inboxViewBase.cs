/*
 * Wraps a prebuilt scene subtree as a view. The constructor adopts the given root node as a child,
 * and InitializeComponent then finds the amount and promo text nodes, the chip_type node and three
 * buttons by name, throwing ViewVerificationException if any of them is missing. Clicks on the
 * close, OK and info buttons go through virtual handlers, which log and raise the matching public
 * Action events. Callers change visual states by sending named string events to the state machines
 * of chip_type and the close button, in one of three ways: queued through
 * ContextMarshaller.MarshalAsync, sent through ContextMarshaller.Marshal, or sent directly.
 * Dispose detaches the click handlers before the base disposal runs.
 */
using System;
using Pulse.Scene;
using Pulse.Events;
using MetroLog;
using Pulse;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    /// <summary>
    /// GalacticAdventureItemsgalactic_adventure_chips_autocompensation_inboxViewBase
    /// </summary>
    public class GalacticAdventureItemsgalactic_adventure_chips_autocompensation_inboxViewBase : Node
    {
        /// <summary>
        /// One logger per class, shared by every instance and named with the class name, so all
        /// trace and info lines from views of this type go to the same source.
        /// </summary>
        private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventureItemsgalactic_adventure_chips_autocompensation_inboxViewBase");

        /// <summary>
        /// Scene root
        /// </summary>
        /// <value>root</value>
        protected Node _root;
        /// <summary>
        /// Amount
        /// </summary>
        /// <value>amount</value>
        protected BitmapTextNode _amount;
        /// <summary>
        /// Chip_type
        /// </summary>
        /// <value>chip_type</value>
        protected Node _chip_type;
        /// <summary>
        /// CloseBtn
        /// </summary>
        /// <value>CloseBtn</value>
        protected ButtonNode _closeBtn;
        /// <summary>
        /// OkBtn
        /// </summary>
        /// <value>OkBtn</value>
        protected ButtonNode _okBtn;
        /// <summary>
        /// InfoBtn
        /// </summary>
        /// <value>InfoBtn</value>
        protected ButtonNode _infoBtn;
        /// <summary>
        /// Promo
        /// </summary>
        /// <value>promo</value>
        protected BitmapTextNode _promo;

        /// <summary>
        /// Scene root
        /// </summary>
        /// <value>root</value>
        public Node SceneRoot
        {
            // Returns the root node passed to the constructor. Like the other getters here, it
            // only exposes a field filled by InitializeComponent, so after a successful
            // construction it is non-null unless a subclass reassigns the protected field.
            get
            {
                return _root;
            }
        }

        /// <summary>
        /// Amount
        /// </summary>
        /// <value>amount</value>
        public BitmapTextNode Amount
        {
            get
            {
                // Nothing in this class writes to the amount text node; it is only located and
                // exposed.
                return _amount;
            }
        }

        /// <summary>
        /// Chip_type
        /// </summary>
        /// <value>chip_type</value>
        public Node Chip_type
        {
            get
            {
                // The node whose state machine receives the CHIP_1 to CHIP_5 events sent by the
                // methods below.
                return _chip_type;
            }
        }

        /// <summary>
        /// CloseBtn
        /// </summary>
        /// <value>CloseBtn</value>
        public ButtonNode CloseBtn
        {
            get
            {
                // Exposes the button node itself. Its clicks are already forwarded through
                // CloseBtnClicked, and the CloseBtn_ methods drive its state machine.
                return _closeBtn;
            }
        }

        /// <summary>
        /// OkBtn
        /// </summary>
        /// <value>OkBtn</value>
        public ButtonNode OkBtn
        {
            get
            {
                return _okBtn;
            }
        }

        /// <summary>
        /// InfoBtn
        /// </summary>
        /// <value>InfoBtn</value>
        public ButtonNode InfoBtn
        {
            get
            {
                // The info button has no state event methods here; it is only wired to
                // InfoBtnClicked.
                return _infoBtn;
            }
        }

        /// <summary>
        /// Promo
        /// </summary>
        /// <value>promo</value>
        public BitmapTextNode Promo
        {
            get
            {
                // Like amount, the promo text node is located and exposed but never written to by
                // this class.
                return _promo;
            }
        }

        /// <summary>
        /// CloseBtn clicked event
        /// </summary>
        public event Action CloseBtnClicked;
        /// <summary>
        /// OkBtn clicked event
        /// </summary>
        public event Action OkBtnClicked;
        /// <summary>
        /// InfoBtn clicked event
        /// </summary>
        public event Action InfoBtnClicked;

        /// <summary>
        /// Base view constructor
        /// </summary>
        /// <param name="root">Scene root node</param>
        public GalacticAdventureItemsgalactic_adventure_chips_autocompensation_inboxViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // The base constructor has already read Game and ContentManager from root, so a null
            // root fails with NullReferenceException before this line runs.
            Log.Trace("Constructor");

            // The wrapper takes the bounds of the root so that it covers the same area as the
            // subtree it adopts.
            BoundingRect = root.BoundingRect;
            // Root becomes a child before the lookups run, so if InitializeComponent throws, root
            // is already attached to this half-built wrapper.
            AddChild(root);

            // Must run last. It fills every protected field and subscribes the button handlers,
            // and it throws on the first missing node, which aborts construction.
            InitializeComponent(root);
        }

        /// <summary>
        /// On scene initialize
        /// </summary>
        /// <remarks>This method called once after constructor</remarks>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            // Adds only a trace line; the base call keeps the inherited initialization running.
            base.OnInitialize();
        }

        /// <summary>
        /// On scene deinitialize handler.
        /// </summary>
        /// <remarks>This method called after scene's <c>Deinitialize()</c> call</remarks>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            // Adds only a trace line; dropping the base call would skip the inherited
            // deinitialization.
            base.OnDeinitialize();
        }

        /// <summary>
        /// Looks nodes up by name from root in a fixed order and stops at the first miss. For
        /// example, a scene without CloseBtn throws before OkBtn, InfoBtn or promo are searched.
        /// The handlers are attached only after all six lookups pass, so a failed lookup leaves no
        /// subscriptions behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
            _chip_type = _root.BfSearch<Node>("chip_type");
            if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
            _promo = _root.BfSearch<BitmapTextNode>("promo");
            if (_promo == null) throw new ViewVerificationException("Can not find field _promo");

            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }

        /// <summary>
        /// Send chip_type CHIP_3 event
        /// </summary>
        public void chip_type_CHIP_3()
        {
            // Logs, then queues the CHIP_3 event through MarshalAsync. The lambda reads _chip_type
            // and builds a fresh ParamEvent when the marshaller runs it, not at call time.
            Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }
        /// <summary>
        /// Send chip_type CHIP_3 event (synchronous)
        /// </summary>
        public void chip_type_CHIP_3_Sync(bool marshal = true)
        {
            // With marshal true, the send goes through ContextMarshaller.Marshal instead of
            // MarshalAsync. With marshal false, SendEvent runs on the calling thread and nothing
            // is logged.
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_3");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
            }
            else
            {
                // Direct call, so any exception from SendEvent reaches the caller of this method.
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            }
        }
        /// <summary>
        /// Send chip_type CHIP_2 event
        /// </summary>
        public void chip_type_CHIP_2()
        {
            // Same pattern as the CHIP_3 methods with the event name CHIP_2. The five CHIP methods
            // differ only in that string, and nothing here prevents several of them from being
            // sent one after another.
            Log.Info("Sending event chip_type CHIP_2");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
        }
        /// <summary>
        /// Send chip_type CHIP_2 event (synchronous)
        /// </summary>
        public void chip_type_CHIP_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_2");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
            }
        }
        /// <summary>
        /// Send chip_type CHIP_5 event
        /// </summary>
        public void chip_type_CHIP_5()
        {
            Log.Info("Sending event chip_type CHIP_5");
            // Same queued pattern, with the event name CHIP_5.
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
        }
        /// <summary>
        /// Send chip_type CHIP_5 event (synchronous)
        /// </summary>
        public void chip_type_CHIP_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_5");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
            }
        }
        /// <summary>
        /// Send chip_type CHIP_4 event
        /// </summary>
        public void chip_type_CHIP_4()
        {
            Log.Info("Sending event chip_type CHIP_4");
            // Same queued pattern, with the event name CHIP_4.
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
        }
        /// <summary>
        /// Send chip_type CHIP_4 event (synchronous)
        /// </summary>
        public void chip_type_CHIP_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_4");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
            }
        }
        /// <summary>
        /// Send chip_type CHIP_1 event
        /// </summary>
        public void chip_type_CHIP_1()
        {
            Log.Info("Sending event chip_type CHIP_1");
            // Same queued pattern, with the event name CHIP_1.
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
        }
        /// <summary>
        /// Send chip_type CHIP_1 event (synchronous)
        /// </summary>
        public void chip_type_CHIP_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_1");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            }
        }
        /// <summary>
        /// Send CloseBtn hide event
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            // Sends hide to the close button's own state machine, not to chip_type. The view keeps
            // no record of which button event was sent last.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        /// <summary>
        /// Send CloseBtn hide event (synchronous)
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                // The unmarshalled branch skips the log line, so direct sends leave no trace in
                // the log.
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Send CloseBtn up event
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            // Queues the up event on the close button's state machine in the same way as hide.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        /// <summary>
        /// Send CloseBtn up event (synchronous)
        /// </summary>
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Send CloseBtn click_sound_play event
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            // Queues click_sound_play on the close button's state machine. This only sends the
            // event string; no sound is handled in this class.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        /// <summary>
        /// Send CloseBtn click_sound_play event (synchronous)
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
        /// Send CloseBtn click_sound_default event
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            // Queues click_sound_default on the close button's state machine, using the same
            // pattern as the other CloseBtn events.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        /// <summary>
        /// Send CloseBtn click_sound_default event (synchronous)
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
        /// On CloseBtn clicked handler
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            // Subscribed to _closeBtn.Clicked in InitializeComponent and removed in Dispose. A
            // subclass override that skips this base call stops CloseBtnClicked from being raised.
            Log.Info("CloseBtnClicked");

            // With no subscribers the event field is null, and invoking it would throw
            // NullReferenceException, so raising is skipped.
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// On OkBtn clicked handler
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            // Same flow as the close handler, wired to _okBtn.Clicked, and it raises OkBtnClicked.
            Log.Info("OkBtnClicked");

            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        /// <summary>
        /// On InfoBtn clicked handler
        /// </summary>
        protected virtual void OnInfoBtnClicked()
        {
            // Same flow as the close handler, wired to _infoBtn.Clicked, and it raises
            // InfoBtnClicked.
            Log.Info("InfoBtnClicked");

            if (InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }

        /// <summary>
        /// Removes the three click subscriptions so the buttons no longer hold delegates that point
        /// at this view. The null checks keep Dispose from throwing when a button field is null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;

            // Runs after the unsubscribing, so the handlers are already detached when the base
            // disposal starts.
            base.Dispose(disposing);
        }
    }
}
