/*
 * Wraps a prebuilt scene node tree for a compensation popup: it adopts the tree as a child and
 * resolves named descendants into fields, throwing ViewVerificationException if any one is absent.
 * Clicks on the three buttons pass through protected virtual handlers to public parameterless
 * events that other code subscribes to. The remaining public methods send fixed string events to
 * the state machines of CloseBtn, OkBtn or WinStates. They do this through
 * ContextMarshaller.MarshalAsync, ContextMarshaller.Marshal, or directly on the caller's thread.
 * Dispose removes the click handlers that the constructor attached.
 */
namespace Solrivex.BaseViews.Popups
{
    using System;
    using MetroLog;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;
    using Solrivex.Common.View;
    /// <summary>
    /// Subclasses can override the three On...Clicked handlers and read the protected fields, all
    /// of which are assigned and checked non-null before the constructor returns.
    /// </summary>
    public class PopupsCompensationMultipleCompensationInboxDynamicViewBase : Node
    {
        /// <summary>
        /// The tree handed to the constructor; every other field is found inside it, and SceneRoot
        /// exposes it unchanged.
        /// </summary>
        protected Node _root;
        protected ButtonNode _closeBtn;
        protected ButtonNode _okBtn;
        protected ButtonNode _infoBtn;
        /// <summary>
        /// Serves both as the search scope for the four booster holders and CompensationText and as
        /// the target of every WinStates_ event method.
        /// </summary>
        protected Node _winStates;
        /// <summary>
        /// The booster holder fields and CompensationText are only located and exposed; no method
        /// in this class sends them events or changes them.
        /// </summary>
        protected Node _boosterHolder_3;
        protected Node _boosterHolder_2;
        protected BitmapTextNode _compensationText;
        protected Node _boosterHolder_1;
        protected Node _boosterHolder_0;
        /// <summary>
        /// Raised with no arguments by the matching On...Clicked handler after the button's Clicked
        /// event fires; the field stays null while nobody subscribes.
        /// </summary>
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;
        /// <summary>
        /// These accessors return the fields as resolved once in InitializeComponent and never
        /// search the tree again.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public ButtonNode OkBtn { get { return _okBtn; } }
        public ButtonNode InfoBtn { get { return _infoBtn; } }
        public Node WinStates { get { return _winStates; } }
        public Node BoosterHolder_3 { get { return _boosterHolder_3; } }
        public Node BoosterHolder_2 { get { return _boosterHolder_2; } }
        public BitmapTextNode CompensationText { get { return _compensationText; } }
        public Node BoosterHolder_1 { get { return _boosterHolder_1; } }
        public Node BoosterHolder_0 { get { return _boosterHolder_0; } }
        /// <summary>
        /// Root's Game and ContentManager feed the base constructor before anything else runs, so a
        /// null root throws NullReferenceException right here.
        /// </summary>
        public PopupsCompensationMultipleCompensationInboxDynamicViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copies the root's bounds so this wrapper reports the same area as the tree it
            // contains.
            BoundingRect = root.BoundingRect;
            // Root is attached before the lookups, so it is already a child even if
            // InitializeComponent then throws.
            base.AddChild(root);
            InitializeComponent(root);
        }
        /// <summary>
        /// Adds a trace entry and defers to the base; no node setup happens here, because the
        /// constructor has already resolved every field.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        /// <summary>
        /// Looks up each node by name with BfSearch and throws ViewVerificationException, naming
        /// the field, at the first lookup that returns null, so a tree missing any node never
        /// yields a finished view. The buttons and WinStates are searched from the root. The
        /// booster holders and CompensationText are searched only under WinStates, so they must be
        /// its descendants. WinStates is checked first so those searches never run on null. Click
        /// handlers are attached only after every lookup has passed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");
            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null)
                throw new ViewVerificationException("Can not find field _infoBtn");
            _winStates = _root.BfSearch<Node>("WinStates");
            if (_winStates == null)
                throw new ViewVerificationException("Can not find field _winStates");
            _boosterHolder_3 = _winStates.BfSearch<Node>("BoosterHolder_3");
            if (_boosterHolder_3 == null)
                throw new ViewVerificationException("Can not find field _boosterHolder_3");
            _boosterHolder_2 = _winStates.BfSearch<Node>("BoosterHolder_2");
            if (_boosterHolder_2 == null)
                throw new ViewVerificationException("Can not find field _boosterHolder_2");
            _compensationText = _winStates.BfSearch<BitmapTextNode>("CompensationText");
            if (_compensationText == null)
                throw new ViewVerificationException("Can not find field _compensationText");
            _boosterHolder_1 = _winStates.BfSearch<Node>("BoosterHolder_1");
            if (_boosterHolder_1 == null)
                throw new ViewVerificationException("Can not find field _boosterHolder_1");
            _boosterHolder_0 = _winStates.BfSearch<Node>("BoosterHolder_0");
            if (_boosterHolder_0 == null)
                throw new ViewVerificationException("Can not find field _boosterHolder_0");
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }
        /// <summary>
        /// The log entry is written on the caller's thread, while the send is handed to
        /// ContextMarshaller.MarshalAsync for Game; the lambda captures this, so it reads _closeBtn
        /// when it runs, not when the call is made.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        /// <summary>
        /// With marshal true, the default, the send is logged and passed to
        /// ContextMarshaller.Marshal for Game. Every other _Sync method in this class follows the
        /// same two-branch shape.
        /// </summary>
        public void CloseBtn_click_sound_play_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                // Marshal gets the same lambda as the async variant; only the ContextMarshaller
                // method differs.
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                // Direct branch: no marshalling and no log entry, so the send happens on whatever
                // thread called this method.
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        public void CloseBtn_click_sound_default_Sync(Boolean marshal = true)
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
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        public void CloseBtn_hide_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// CloseBtn has four event sends here (click_sound_play, click_sound_default, hide, up),
        /// each in an async and a _Sync form; OkBtn has only the two click sound ones and InfoBtn
        /// has none.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void CloseBtn_up_Sync(Boolean marshal = true)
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
        /// Mirrors the CloseBtn click sound methods but targets the state machine of _okBtn.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        public void OkBtn_click_sound_play_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        public void OkBtn_click_sound_default_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// WinStates sends cover coins alone, booster_1 to booster_4, and booster_1 to booster_4
        /// each combined with coins; each pair of methods sends one fixed string.
        /// </summary>
        public void WinStates_coins()
        {
            Log.Info("Sending event WinStates coins");
            ContextMarshaller.MarshalAsync(Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }
        public void WinStates_coins_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinStates coins");
                ContextMarshaller.Marshal(Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            }
            else
            {
                _winStates.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }
        public void WinStates_booster_3_coins()
        {
            Log.Info("Sending event WinStates booster_3_coins");
            ContextMarshaller.MarshalAsync(Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_3_coins")));
        }
        public void WinStates_booster_3_coins_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinStates booster_3_coins");
                ContextMarshaller.Marshal(Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_3_coins")));
            }
            else
            {
                _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_3_coins"));
            }
        }
        public void WinStates_booster_2_coins()
        {
            Log.Info("Sending event WinStates booster_2_coins");
            ContextMarshaller.MarshalAsync(Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_2_coins")));
        }
        public void WinStates_booster_2_coins_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinStates booster_2_coins");
                ContextMarshaller.Marshal(Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_2_coins")));
            }
            else
            {
                _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_2_coins"));
            }
        }
        /// <summary>
        /// The holder fields are numbered 0 to 3 while the event names run 1 to 4, so this class
        /// implies no mapping between a booster event and a holder.
        /// </summary>
        public void WinStates_booster_4_coins()
        {
            Log.Info("Sending event WinStates booster_4_coins");
            ContextMarshaller.MarshalAsync(Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_4_coins")));
        }
        public void WinStates_booster_4_coins_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinStates booster_4_coins");
                ContextMarshaller.Marshal(Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_4_coins")));
            }
            else
            {
                _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_4_coins"));
            }
        }
        public void WinStates_booster_4()
        {
            Log.Info("Sending event WinStates booster_4");
            ContextMarshaller.MarshalAsync(Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_4")));
        }
        public void WinStates_booster_4_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinStates booster_4");
                ContextMarshaller.Marshal(Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_4")));
            }
            else
            {
                _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_4"));
            }
        }
        public void WinStates_booster_1_coins()
        {
            Log.Info("Sending event WinStates booster_1_coins");
            ContextMarshaller.MarshalAsync(Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_1_coins")));
        }
        public void WinStates_booster_1_coins_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinStates booster_1_coins");
                ContextMarshaller.Marshal(Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_1_coins")));
            }
            else
            {
                _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_1_coins"));
            }
        }
        public void WinStates_booster_2()
        {
            Log.Info("Sending event WinStates booster_2");
            ContextMarshaller.MarshalAsync(Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_2")));
        }
        public void WinStates_booster_2_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinStates booster_2");
                ContextMarshaller.Marshal(Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_2")));
            }
            else
            {
                _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_2"));
            }
        }
        public void WinStates_booster_3()
        {
            Log.Info("Sending event WinStates booster_3");
            ContextMarshaller.MarshalAsync(Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_3")));
        }
        public void WinStates_booster_3_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinStates booster_3");
                ContextMarshaller.Marshal(Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_3")));
            }
            else
            {
                _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_3"));
            }
        }
        public void WinStates_booster_1()
        {
            Log.Info("Sending event WinStates booster_1");
            ContextMarshaller.MarshalAsync(Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_1")));
        }
        public void WinStates_booster_1_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinStates booster_1");
                ContextMarshaller.Marshal(Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_1")));
            }
            else
            {
                _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_1"));
            }
        }
        /// <summary>
        /// Called by the button's Clicked event; it logs, then raises CloseBtnClicked only if
        /// someone subscribed, since invoking a null delegate would throw. An override that skips
        /// base stops the public event.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }
        /// <summary>
        /// InfoBtn has no state machine helpers, so this relay to InfoBtnClicked is its only
        /// behaviour here.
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
        /// Removes the three click handlers before base disposal so the buttons keep no delegate
        /// pointing back at this view. The null checks let this run even if InitializeComponent
        /// threw before a button field was assigned.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
            base.Dispose(disposing);
        }
        /// <summary>
        /// Static field initializers run before any instance constructor, so Log is ready for the
        /// constructor's first trace even though it is declared last.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsCompensationMultipleCompensationInboxDynamicViewBase");
    }
}
