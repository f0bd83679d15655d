/*
 * Wraps a loaded scene node tree as a completion popup with close and ok buttons and a bitmap text
 * node for coins, resolving each by name under a Modes node when built. Clicks on the two buttons
 * pass through protected virtual handlers that log and raise the public closeBtnClicked and
 * okBtnClicked events. Callers switch the Modes state machine among modes_hide, modes_show and
 * modes_empty, and start or stop button sounds. Each of these can be sent through a queued method
 * or a _Sync variant. Dispose detaches the two click handlers before the base node is disposed.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse.Scene;
using System.Diagnostics.CodeAnalysis;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
    public class FishingPopupsalbumCompletedPopupViewBase : Node
    {
        private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<FishingPopupsalbumCompletedPopupViewBase>();
        protected Node _root;
        public Node SceneRoot => _root;
        protected Node _modes;
        public Node Modes => _modes;
        protected ButtonNode _closeBtn;
        public ButtonNode CloseBtn => _closeBtn;
        protected ButtonNode _okBtn;
        public ButtonNode OkBtn => _okBtn;
        /// <summary>
        /// Looked up and checked like the buttons, but never written by this class; callers reach
        /// it through CoinsText.
        /// </summary>
        protected BitmapTextNode _coinsText;
        public BitmapTextNode CoinsText => _coinsText;
        public event System.Action closeBtnClicked;
        public event System.Action okBtnClicked;
        /// <summary>
        /// Adopts the given root as a child and takes its Game, ContentManager and BoundingRect,
        /// then resolves nodes. Any missing node throws ViewVerificationException out of the
        /// constructor.
        /// </summary>
        public FishingPopupsalbumCompletedPopupViewBase(Node root) :
            base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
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
        #region GENERATED
 
        /// <summary>
        /// All three lookups search under Modes, so Modes must be found first. Handlers for
        /// closeBtn and okBtn are attached only after every lookup passes, and coinsText gets no
        /// handler.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _coinsText = _modes.BfSearch<BitmapTextNode>("coinsText");
            if (_coinsText == null) throw new ViewVerificationException("Can not find field _coinsText");
            _closeBtn.Clicked += OncloseBtnClicked;
            _okBtn.Clicked += OnokBtnClicked;
        }
 
        /// <summary>
        /// Queues modes_hide for the Modes state machine via MarshalAsync. Event names here carry a
        /// modes_ prefix, unlike the show and default events of the piggy info popup, so names are
        /// not shared between the two views.
        /// </summary>
        public void Modes_modes_hide()
        {
            Log.Info("Sending event Modes modes_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_hide")));
        }
 
        /// <summary>
        /// With marshal true, the send goes through ContextMarshaller.Marshal after logging; with
        /// false, it is sent directly and nothing is logged.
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
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_hide"));
            }
        }
 
        public void Modes_modes_show()
        {
            Log.Info("Sending event Modes modes_show");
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
        /// modes_empty is a third Modes event beside hide and show. The caller chooses which to
        /// send, and nothing in this class tracks which mode is current.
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
        /// Button sound events here are named sound_play and sound_stop, reversed from play_sound
        /// and stop_sound in the piggy info popup, so the strings cannot be copied between the two
        /// views unchanged.
        /// </summary>
        public void closeBtn_sound_play()
        {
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
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop"));
            }
        }
 
        /// <summary>
        /// okBtn takes the same two sound events on its own state machine; Modes is not involved.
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
                _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop"));
            }
        }
 
        /// <summary>
        /// Logs each close click and raises closeBtnClicked only when a handler is attached.
        /// Overriding without calling the base suppresses the public event.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }
 
        /// <summary>
        /// Same pattern for okBtn.
        /// </summary>
        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            if (okBtnClicked != null)
            {
                okBtnClicked();
            }
        }
 
        #endregion
        /// <summary>
        /// Detaches both click handlers before base disposal. The null checks cover a build that
        /// threw before the buttons were resolved.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
            base.Dispose(disposing);
        }
    }
}
