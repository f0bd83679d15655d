/*
 * Wraps a scene subtree for a multiple-compensation inbox popup. The constructor adopts the given
 * root as a child, copies its bounds, then looks up named nodes by breadth-first search and throws
 * if any is missing. The Clicked events of three buttons pass through overridable handlers to
 * public C# events, and Dispose detaches those handlers. The other public methods send string
 * events to the state machines of the close button, OK button, chips node and booster-time node.
 * Each is sent one of three ways: queued with ContextMarshaller.MarshalAsync, run with
 * ContextMarshaller.Marshal, or sent directly on the calling thread.
 */
using System;
using MetroLog;
using Solrivex.Common.View;

using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups {
    /// <summary>
    /// A Node whose one child is the supplied scene root, with typed read-only access to its named
    /// parts. Subclasses receive the protected fields and the virtual click handlers.
    /// </summary>
    public class PopupsCompensationMultipleCompensationInboxViewBase : Node {
        /// <summary>
        /// One static logger shared by every instance; constructor, initialize, deinitialize and
        /// dispose log at Trace, while sent events and clicks log at Info.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsCompensationMultipleCompensationInboxViewBase");

        /// <summary>
        /// Set once in InitializeComponent to the constructor's root, which is also the node passed
        /// to AddChild.
        /// </summary>
        protected Node _root;

        protected ButtonNode _closeBtn;
        protected ButtonNode _okBtn;
        protected ButtonNode _infoBtn;
        protected Node _chips;
        protected BitmapTextNode _chipsCount;
        protected BitmapTextNode _coinsText;
        protected BitmapTextNode _bWText;
        protected BitmapTextNode _fSText;
        protected BitmapTextNode _xPText;
        protected BitmapTextNode _cBText;
        protected BitmapTextNode _slotName;
        /// <summary>
        /// Besides being a state-machine target, this node is the search scope for
        /// _xPBoosterDuration, so that text node must sit somewhere beneath BoosterTime, not just
        /// anywhere under the root.
        /// </summary>
        protected Node _boosterTime;
        protected BitmapTextNode _xPBoosterDuration;

        /// <summary>
        /// Once construction succeeds, every property is non-null because InitializeComponent
        /// throws on any failed lookup; subclasses can still reassign the protected fields.
        /// </summary>
        public Node SceneRoot { get { return _root; } }

        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public ButtonNode OkBtn { get { return _okBtn; } }
        public ButtonNode InfoBtn { get { return _infoBtn; } }
        public Node Chips { get { return _chips; } }
        public BitmapTextNode ChipsCount { get { return _chipsCount; } }
        public BitmapTextNode CoinsText { get { return _coinsText; } }
        public BitmapTextNode BWText { get { return _bWText; } }
        public BitmapTextNode FSText { get { return _fSText; } }
        public BitmapTextNode XPText { get { return _xPText; } }
        public BitmapTextNode CBText { get { return _cBText; } }
        public BitmapTextNode SlotName { get { return _slotName; } }
        public Node BoosterTime { get { return _boosterTime; } }
        public BitmapTextNode XPBoosterDuration { get { return _xPBoosterDuration; } }

        /// <summary>
        /// Raised only from the matching OnXxxClicked handlers; InfoBtn has a click event but no
        /// state-machine send methods in this class.
        /// </summary>
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;

        /// <summary>
        /// root.Game is read in the base-constructor call, so a null root throws before any of this
        /// body runs. BoundingRect is copied before AddChild, and the lookups come last; if a
        /// lookup throws, root is already a child of this half-built node.
        /// </summary>
        public PopupsCompensationMultipleCompensationInboxViewBase(Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only trace logging around the base lifecycle call.
        /// </summary>
        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Adds only trace logging around the base lifecycle call.
        /// </summary>
        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each line assigns and tests in one expression; the first missing name throws
        /// ViewVerificationException, leaving later fields null and no Clicked handlers attached,
        /// which is why Dispose checks for null. Names are matched exactly as written, including
        /// lowercase "chips" and "chipsCount". Handlers are attached only after all thirteen
        /// lookups succeed.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
            if ((_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn")) == null) throw new ViewVerificationException("Can not find field _closeBtn");
            if ((_okBtn = _root.BfSearch<ButtonNode>("OkBtn")) == null) throw new ViewVerificationException("Can not find field _okBtn");
            if ((_infoBtn = _root.BfSearch<ButtonNode>("InfoBtn")) == null) throw new ViewVerificationException("Can not find field _infoBtn");
            if ((_chips = _root.BfSearch<Node>("chips")) == null) throw new ViewVerificationException("Can not find field _chips");
            if ((_chipsCount = _root.BfSearch<BitmapTextNode>("chipsCount")) == null) throw new ViewVerificationException("Can not find field _chipsCount");
            if ((_coinsText = _root.BfSearch<BitmapTextNode>("CoinsText")) == null) throw new ViewVerificationException("Can not find field _coinsText");
            if ((_bWText = _root.BfSearch<BitmapTextNode>("BWText")) == null) throw new ViewVerificationException("Can not find field _bWText");
            if ((_fSText = _root.BfSearch<BitmapTextNode>("FSText")) == null) throw new ViewVerificationException("Can not find field _fSText");
            if ((_xPText = _root.BfSearch<BitmapTextNode>("XPText")) == null) throw new ViewVerificationException("Can not find field _xPText");
            if ((_cBText = _root.BfSearch<BitmapTextNode>("CBText")) == null) throw new ViewVerificationException("Can not find field _cBText");
            if ((_slotName = _root.BfSearch<BitmapTextNode>("SlotName")) == null) throw new ViewVerificationException("Can not find field _slotName");
            if ((_boosterTime = _root.BfSearch<Node>("BoosterTime")) == null) throw new ViewVerificationException("Can not find field _boosterTime");
            if ((_xPBoosterDuration = _boosterTime.BfSearch<BitmapTextNode>("XPBoosterDuration")) == null) throw new ViewVerificationException("Can not find field _xPBoosterDuration");

            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }

        // CloseBtn events

        public void CloseBtn_click_sound_play() {
            // Logs, then passes the send to MarshalAsync; the lambda reads _closeBtn when it runs,
            // not when this method is called.
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// With marshal true (the default), the send is logged and passed to
        /// ContextMarshaller.Marshal. With false, nothing is logged and the event goes straight to
        /// the state machine on the calling thread.
        /// </summary>
        public void CloseBtn_click_sound_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Same pattern as click_sound_play, but sends "click_sound_default"; what either event
        /// does depends on the states defined on the button's node.
        /// </summary>
        public void CloseBtn_click_sound_default() {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Sends "hide" to the close button's state machine, not to the popup as a whole; other
        /// nodes are unaffected.
        /// </summary>
        public void CloseBtn_hide() {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void CloseBtn_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "up"; the Sync variant below follows the same marshal or direct rule.
        /// </summary>
        public void CloseBtn_up() {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        // OkBtn events

        public void OkBtn_click_sound_play() {
            // OkBtn gets only the two click-sound events; unlike CloseBtn it has no hide or up
            // methods here.
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void OkBtn_click_sound_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void OkBtn_click_sound_default() {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// With marshal false, the send happens immediately and unlogged on whatever thread calls
        /// this.
        /// </summary>
        public void OkBtn_click_sound_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        // chips events

        public void chips_CHIP_3() {
            // The chips node accepts five events, CHIP_1 to CHIP_5, listed here out of order. Each
            // method only names its event; the chips node's states decide what is shown.
            Log.Info("Sending event chips CHIP_3");
            ContextMarshaller.MarshalAsync(Game, () => _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }

        public void chips_CHIP_3_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chips CHIP_3");
                ContextMarshaller.Marshal(Game, () => _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
            } else {
                _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            }
        }

        /// <summary>
        /// Same shape as CHIP_3, with event "CHIP_2".
        /// </summary>
        public void chips_CHIP_2() {
            Log.Info("Sending event chips CHIP_2");
            ContextMarshaller.MarshalAsync(Game, () => _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
        }

        public void chips_CHIP_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chips CHIP_2");
                ContextMarshaller.Marshal(Game, () => _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
            } else {
                _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
            }
        }

        /// <summary>
        /// Same shape as CHIP_3, with event "CHIP_5".
        /// </summary>
        public void chips_CHIP_5() {
            Log.Info("Sending event chips CHIP_5");
            ContextMarshaller.MarshalAsync(Game, () => _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
        }

        public void chips_CHIP_5_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chips CHIP_5");
                ContextMarshaller.Marshal(Game, () => _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
            } else {
                _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
            }
        }

        /// <summary>
        /// Same shape as CHIP_3, with event "CHIP_4".
        /// </summary>
        public void chips_CHIP_4() {
            Log.Info("Sending event chips CHIP_4");
            ContextMarshaller.MarshalAsync(Game, () => _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
        }

        public void chips_CHIP_4_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chips CHIP_4");
                ContextMarshaller.Marshal(Game, () => _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
            } else {
                _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
            }
        }

        /// <summary>
        /// Same shape as CHIP_3, with event "CHIP_1".
        /// </summary>
        public void chips_CHIP_1() {
            Log.Info("Sending event chips CHIP_1");
            ContextMarshaller.MarshalAsync(Game, () => _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
        }

        public void chips_CHIP_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chips CHIP_1");
                ContextMarshaller.Marshal(Game, () => _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
            } else {
                _chips.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            }
        }

        // BoosterTime events

        public void BoosterTime_hours() {
            // BoosterTime takes "hours", "hour" and "minutes"; choosing which to send is left to
            // the caller, since this class never reads or formats XPBoosterDuration.
            Log.Info("Sending event BoosterTime hours");
            ContextMarshaller.MarshalAsync(Game, () => _boosterTime.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }

        public void BoosterTime_hours_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BoosterTime hours");
                ContextMarshaller.Marshal(Game, () => _boosterTime.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            } else {
                _boosterTime.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }

        /// <summary>
        /// Sends the singular "hour", a different event string from "hours" above.
        /// </summary>
        public void BoosterTime_hour() {
            Log.Info("Sending event BoosterTime hour");
            ContextMarshaller.MarshalAsync(Game, () => _boosterTime.StateMachine.SendEvent(new ParamEvent<string>("hour")));
        }

        public void BoosterTime_hour_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BoosterTime hour");
                ContextMarshaller.Marshal(Game, () => _boosterTime.StateMachine.SendEvent(new ParamEvent<string>("hour")));
            } else {
                _boosterTime.StateMachine.SendEvent(new ParamEvent<string>("hour"));
            }
        }

        /// <summary>
        /// Sends "minutes" to the same booster-time state machine.
        /// </summary>
        public void BoosterTime_minutes() {
            Log.Info("Sending event BoosterTime minutes");
            ContextMarshaller.MarshalAsync(Game, () => _boosterTime.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }

        public void BoosterTime_minutes_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event BoosterTime minutes");
                ContextMarshaller.Marshal(Game, () => _boosterTime.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            } else {
                _boosterTime.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// Attached to _closeBtn.Clicked in InitializeComponent. An override that skips base stops
        /// both the Info log and the CloseBtnClicked event.
        /// </summary>
        protected virtual void OnCloseBtnClicked() {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null) CloseBtnClicked.Invoke();
        }

        /// <summary>
        /// Attached to _okBtn.Clicked; if no listener is attached, the click is only logged.
        /// </summary>
        protected virtual void OnOkBtnClicked() {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null) OkBtnClicked.Invoke();
        }

        /// <summary>
        /// Attached to _infoBtn.Clicked; this is the only path by which InfoBtnClicked is raised.
        /// </summary>
        protected virtual void OnInfoBtnClicked() {
            Log.Info("InfoBtnClicked");
            if (InfoBtnClicked != null) InfoBtnClicked.Invoke();
        }

        /// <summary>
        /// Detaches the three handlers whatever the disposing flag, then calls the base Dispose.
        /// The null checks cover a constructor that threw before a button was found, and subclasses
        /// that cleared a field.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
            base.Dispose(disposing);
        }
    }
}
