/*
 * Binds a popup's scene subtree to typed fields and exposes commands for it. Construction adds the
 * root as a child, locates Modes, winTxt, ShareContainer, ShareChb and collectBtn, and throws
 * ViewVerificationException on the first one that is absent. After that, clicks on ShareChb and
 * collectBtn are relayed through two public events. Every command method posts a named string
 * event to one node's state machine, either queued through MarshalAsync or, in its _Sync form,
 * through Marshal or a direct call. Dispose undoes the click wiring set up during construction.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;
using MetroLog;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsBuzzerBoosterPopupsBuzzBoostEnd_verticalViewBase : Node
    {
        /// <summary>
        /// Logger keyed by this class name: Trace for lifecycle steps, Info for outgoing
        /// state-machine events and incoming clicks.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsBuzzerBoosterPopupsBuzzBoostEnd_verticalViewBase");
        protected Node _root;
        protected Node _modes;
        protected BitmapTextNode _winTxt;
        protected Node _shareContainer;
        protected CheckBoxNode _shareChb;
        protected ButtonNode _collectBtn;
        /// <summary>
        /// Getters only, with no setters; the backing fields are protected, so only subclasses can
        /// reassign them.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public BitmapTextNode WinTxt { get { return _winTxt; } }
        public Node ShareContainer { get { return _shareContainer; } }
        public CheckBoxNode ShareChb { get { return _shareChb; } }
        public ButtonNode CollectBtn { get { return _collectBtn; } }
        /// <summary>
        /// Both events are raised by the protected virtual handlers below, never directly by the
        /// scene nodes.
        /// </summary>
        public event Action ShareChbClicked;
        public event Action collectBtnClicked;
        /// <summary>
        /// Takes Game and ContentManager from the root so that the wrapper shares them. The
        /// bounding rect is copied before AddChild, and the lookups happen after the root is
        /// attached.
        /// </summary>
        public PopupsBuzzerBoosterPopupsBuzzBoostEnd_verticalViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Lookups run in dependency order: winTxt, ShareContainer and collectBtn are searched from
        /// _modes, and ShareChb from _shareContainer. Each null result throws at once, naming the
        /// field, so later lookups never run against a null base.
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
        /// Returns right away; the show event reaches the Modes state machine whenever MarshalAsync
        /// runs the lambda.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")) );
        }
        /// <summary>
        /// The default argument true routes through ContextMarshaller.Marshal and logs. Passing
        /// false skips both the marshaller and the log and calls SendEvent directly on the calling
        /// thread.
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
        /// Targets the share container rather than the check box itself, so the string event
        /// applies to whatever states that container defines.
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
        /// Play and stop are plain string events to the collect button's state machine, not direct
        /// audio calls.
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
        /// Override point for subclasses. The base version logs and then invokes ShareChbClicked
        /// only when at least one handler is attached.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked");
            if (ShareChbClicked != null) { ShareChbClicked(); }
        }
        /// <summary>
        /// Same pattern for the collect button: skipping the base call in an override suppresses
        /// collectBtnClicked.
        /// </summary>
        protected virtual void OncollectBtnClicked()
        {
            Log.Info("collectBtnClicked");
            if (collectBtnClicked != null) { collectBtnClicked(); }
        }
        /// <summary>
        /// Unhooks the Clicked handlers added in InitializeComponent before base disposal; each
        /// removal is skipped when its field was never set.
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
