/*
 * Wraps a popup's scene subtree. The constructor adopts the given root as a child, finds five
 * named nodes beneath it and throws if any is missing, then forwards clicks from the share check
 * box and the collect button as plain events. The remaining public methods send fixed string
 * events to the state machines of the Modes node, the share container and the collect button. Each
 * trigger comes in a fire-and-forget form and a _Sync form. The node fields are assigned once
 * during construction, and every sender and Dispose reads them.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;
using MetroLog;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsBuzzerBoosterPopupsBuzzBoostEndViewBase : Node
    {
        /// <summary>
        /// The logger is named after this class. Trace entries mark lifecycle steps, and Info
        /// entries mark events sent and clicks received.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsBuzzerBoosterPopupsBuzzBoostEndViewBase");
        protected Node _root;
        protected Node _modes;
        protected BitmapTextNode _winTxt;
        protected Node _shareContainer;
        protected CheckBoxNode _shareChb;
        protected ButtonNode _collectBtn;
        /// <summary>
        /// After a successful construction these accessors never return null, because the
        /// constructor throws as soon as a lookup fails.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public BitmapTextNode WinTxt { get { return _winTxt; } }
        public Node ShareContainer { get { return _shareContainer; } }
        public CheckBoxNode ShareChb { get { return _shareChb; } }
        public ButtonNode CollectBtn { get { return _collectBtn; } }
        /// <summary>
        /// Raised from OnShareChbClicked each time the check box reports a click; when nothing is
        /// subscribed the click is only logged.
        /// </summary>
        public event Action ShareChbClicked;
        public event Action collectBtnClicked;
        /// <summary>
        /// Copies the root's bounding rect before adopting the root, so the wrapper covers the same
        /// area. The lookups run last, so if a ViewVerificationException is thrown the root has
        /// already been added as a child.
        /// </summary>
        public PopupsBuzzerBoosterPopupsBuzzBoostEndViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            InitializeComponent(root);
        }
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
        /// Each lookup is checked before the next one uses it as a search base. ShareChb is
        /// searched from _shareContainer, so a missing ShareContainer throws first instead of
        /// causing a null dereference.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _winTxt = _modes.BfSearch<BitmapTextNode>("winTxt");
            if (_winTxt == null) throw new ViewVerificationException("Can not find field _winTxt");
            _shareContainer = _modes.BfSearch<Node>("ShareContainer");
            if (_shareContainer == null) throw new ViewVerificationException("Can not find field _shareContainer");
            _shareChb = _shareContainer.BfSearch<CheckBoxNode>("ShareChb");
            if (_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");
            _collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");
            if (_collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");
            _shareChb.Clicked += OnShareChbClicked;
            _collectBtn.Clicked += OncollectBtnClicked;
        }
        /// <summary>
        /// Hands the send to MarshalAsync and returns without waiting for it; the lambda reads
        /// _modes only when it runs.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")) );
        }
        /// <summary>
        /// With marshal true, the send goes through ContextMarshaller.Marshal. With marshal false,
        /// SendEvent runs directly on the calling thread and no Info entry is written.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")) );
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")) );
        }
        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")) );
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// The strings hide_cbh and show_cbh are passed unchanged to the share container's state
        /// machine; their effect depends on how that state machine is set up.
        /// </summary>
        public void ShareContainer_hide_cbh()
        {
            Log.Info("Sending event ShareContainer hide_cbh");
            ContextMarshaller.MarshalAsync(this.Game, () => _shareContainer.StateMachine.SendEvent(new ParamEvent<string>("hide_cbh")) );
        }
        public void ShareContainer_hide_cbh_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareContainer hide_cbh");
                ContextMarshaller.Marshal(this.Game, () => _shareContainer.StateMachine.SendEvent(new ParamEvent<string>("hide_cbh")) );
            }
            else
            {
                _shareContainer.StateMachine.SendEvent(new ParamEvent<string>("hide_cbh"));
            }
        }
        public void ShareContainer_show_cbh()
        {
            Log.Info("Sending event ShareContainer show_cbh");
            ContextMarshaller.MarshalAsync(this.Game, () => _shareContainer.StateMachine.SendEvent(new ParamEvent<string>("show_cbh")) );
        }
        public void ShareContainer_show_cbh_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareContainer show_cbh");
                ContextMarshaller.Marshal(this.Game, () => _shareContainer.StateMachine.SendEvent(new ParamEvent<string>("show_cbh")) );
            }
            else
            {
                _shareContainer.StateMachine.SendEvent(new ParamEvent<string>("show_cbh"));
            }
        }
        /// <summary>
        /// Sound is controlled through the collect button's own state machine, which receives
        /// play_sound and stop_sound as ordinary string events.
        /// </summary>
        public void collectBtn_play_sound()
        {
            Log.Info("Sending event collectBtn play_sound");
            ContextMarshaller.MarshalAsync(this.Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")) );
        }
        public void collectBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event collectBtn play_sound");
                ContextMarshaller.Marshal(this.Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")) );
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }
        public void collectBtn_stop_sound()
        {
            Log.Info("Sending event collectBtn stop_sound");
            ContextMarshaller.MarshalAsync(this.Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")) );
        }
        public void collectBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event collectBtn stop_sound");
                ContextMarshaller.Marshal(this.Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")) );
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }
        /// <summary>
        /// Virtual so that subclasses can intercept the click; an override that skips the base call
        /// stops ShareChbClicked from firing. The null check turns a click with no subscribers into
        /// a logged no-op.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked");
            if (ShareChbClicked != null) { ShareChbClicked(); }
        }
        protected virtual void OncollectBtnClicked()
        {
            Log.Info("collectBtnClicked");
            if (collectBtnClicked != null) { collectBtnClicked(); }
        }
        /// <summary>
        /// Detaches both click handlers before base disposal so the scene nodes stop holding
        /// delegates to this view; the null checks cover fields that were never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
            if (_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;
            base.Dispose(disposing);
        }
    }
}
