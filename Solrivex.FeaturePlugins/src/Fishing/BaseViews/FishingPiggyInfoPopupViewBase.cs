/*
 * Wraps a loaded scene node tree as a popup with a close button, two dot buttons on a page, and
 * back and next buttons, all found by name when the view is built. The constructor adopts the
 * given root as a child, resolves each named node under it and hooks its Clicked event to a
 * protected virtual handler that logs and then raises a matching public event. Callers drive
 * visuals by sending string events to the state machines of the Modes node and of the close, back
 * and next buttons. Each event can be queued through ContextMarshaller.MarshalAsync or sent
 * through a _Sync variant. Dispose unhooks the click handlers before the base node is disposed.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse.Scene;
using System.Diagnostics.CodeAnalysis;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
    /// <summary>
    /// Derived views can replace the On...Clicked handlers. In this class the protected node fields
    /// are assigned only by InitializeComponent, during construction.
    /// </summary>
    public class FishingPiggyInfoPopupViewBase : Node
    {
        /// <summary>
        /// Static, so one logger serves every instance of this view. Trace marks lifecycle steps,
        /// and Info marks each event sent or click received.
        /// </summary>
        private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<FishingPiggyInfoPopupViewBase>();
        /// <summary>
        /// Holds the root passed to the constructor, which SceneRoot exposes; every other node
        /// field is found beneath it.
        /// </summary>
        protected Node _root;
        public Node SceneRoot => _root;
        protected Node _modes;
        public Node Modes => _modes;
        protected ButtonNode _closeBtn;
        public ButtonNode CloseBtn => _closeBtn;
        /// <summary>
        /// _page is the parent searched for both dot buttons, so it has to be resolved before them.
        /// </summary>
        protected Node _page;
        public Node Page => _page;
        protected ButtonNode _btnDot2;
        public ButtonNode BtnDot2 => _btnDot2;
        protected ButtonNode _btnDot1;
        public ButtonNode BtnDot1 => _btnDot1;
        protected ButtonNode _back;
        public ButtonNode Back => _back;
        protected ButtonNode _next;
        public ButtonNode Next => _next;
        public event System.Action closeBtnClicked;
        public event System.Action btnDot2Clicked;
        public event System.Action btnDot1Clicked;
        public event System.Action backClicked;
        public event System.Action nextClicked;
        /// <summary>
        /// Takes Game and ContentManager from the given root so the wrapper shares them with the
        /// tree it wraps. It copies the root's BoundingRect so the wrapper covers the same area,
        /// and adds the root as a child before resolving its nodes. A missing node makes
        /// InitializeComponent throw, so construction fails rather than yielding a view with null
        /// fields.
        /// </summary>
        public FishingPiggyInfoPopupViewBase(Node root) :
            base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        /// <summary>
        /// Adds only a trace line; initialization itself is left to the base Node.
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
        #region GENERATED
 
        /// <summary>
        /// Resolves nodes in a fixed order: Modes under the root, then closeBtn, page, back and
        /// next under Modes, and btnDot2 and btnDot1 under page. Each lookup is checked at once,
        /// and a null result throws ViewVerificationException naming the field. Click handlers are
        /// attached only after all seven lookups succeed, so a failed build leaves no subscriptions
        /// behind.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _page = _modes.BfSearch<Node>("page");
            if (_page == null) throw new ViewVerificationException("Can not find field _page");
            _btnDot2 = _page.BfSearch<ButtonNode>("btnDot2");
            if (_btnDot2 == null) throw new ViewVerificationException("Can not find field _btnDot2");
            _btnDot1 = _page.BfSearch<ButtonNode>("btnDot1");
            if (_btnDot1 == null) throw new ViewVerificationException("Can not find field _btnDot1");
            _back = _modes.BfSearch<ButtonNode>("back");
            if (_back == null) throw new ViewVerificationException("Can not find field _back");
            _next = _modes.BfSearch<ButtonNode>("next");
            if (_next == null) throw new ViewVerificationException("Can not find field _next");
            _closeBtn.Clicked += OncloseBtnClicked;
            _btnDot2.Clicked += OnbtnDot2Clicked;
            _btnDot1.Clicked += OnbtnDot1Clicked;
            _back.Clicked += OnbackClicked;
            _next.Clicked += OnnextClicked;
        }
 
        /// <summary>
        /// Queues sending the "show" event to the Modes state machine through
        /// ContextMarshaller.MarshalAsync with this view's Game. The log line is written by the
        /// caller before the send is handed over.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
        }
 
        /// <summary>
        /// Sends the same "show" event, through ContextMarshaller.Marshal when marshal is true.
        /// With marshal false the event goes straight to the state machine from the calling code,
        /// and no log line is written.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }
 
        /// <summary>
        /// The string is passed unchanged to the state machine, so renaming an event in the scene
        /// means editing it here in both methods of the pair.
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }
 
        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }
 
        /// <summary>
        /// Targets the close button's own state machine rather than Modes; this class offers only
        /// play_sound and stop_sound for it.
        /// </summary>
        public void closeBtn_play_sound()
        {
            Log.Info("Sending event closeBtn play_sound");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
        }
 
        public void closeBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn play_sound");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound"));
            }
        }
 
        public void closeBtn_stop_sound()
        {
            Log.Info("Sending event closeBtn stop_sound");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound")));
        }
 
        public void closeBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn stop_sound");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound"));
            }
        }
 
        /// <summary>
        /// back and next each get up, dis, play_sound and stop_sound pairs. Their events go to that
        /// button's own state machine, so they change one button without touching Modes.
        /// </summary>
        public void back_up()
        {
            Log.Info("Sending event back up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }
 
        public void back_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back up");
                Pulse.ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }
 
        public void back_dis()
        {
            Log.Info("Sending event back dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }
 
        public void back_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }
 
        public void back_play_sound()
        {
            Log.Info("Sending event back play_sound");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
        }
 
        public void back_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back play_sound");
                Pulse.ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
            }
            else
            {
                _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound"));
            }
        }
 
        public void back_stop_sound()
        {
            Log.Info("Sending event back stop_sound");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound")));
        }
 
        public void back_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back stop_sound");
                Pulse.ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound")));
            }
            else
            {
                _back.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound"));
            }
        }
 
        public void next_dis()
        {
            Log.Info("Sending event next dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }
 
        public void next_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }
 
        public void next_up()
        {
            Log.Info("Sending event next up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }
 
        public void next_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next up");
                Pulse.ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }
 
        public void next_play_sound()
        {
            Log.Info("Sending event next play_sound");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
        }
 
        public void next_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next play_sound");
                Pulse.ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
            }
            else
            {
                _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound"));
            }
        }
 
        public void next_stop_sound()
        {
            Log.Info("Sending event next stop_sound");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound")));
        }
 
        public void next_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next stop_sound");
                Pulse.ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound")));
            }
            else
            {
                _next.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound"));
            }
        }
 
        /// <summary>
        /// Runs for every Clicked of closeBtn: it logs, then raises closeBtnClicked if anyone
        /// subscribed. With no subscribers, only the log line remains. An override that skips the
        /// base call stops the public event.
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
        /// Same pattern for the dot buttons, back and next; each handler raises only its own event.
        /// </summary>
        protected virtual void OnbtnDot2Clicked()
        {
            Log.Info("btnDot2Clicked");
            if (btnDot2Clicked != null)
            {
                btnDot2Clicked();
            }
        }
 
        protected virtual void OnbtnDot1Clicked()
        {
            Log.Info("btnDot1Clicked");
            if (btnDot1Clicked != null)
            {
                btnDot1Clicked();
            }
        }
 
        protected virtual void OnbackClicked()
        {
            Log.Info("backClicked");
            if (backClicked != null)
            {
                backClicked();
            }
        }
 
        protected virtual void OnnextClicked()
        {
            Log.Info("nextClicked");
            if (nextClicked != null)
            {
                nextClicked();
            }
        }
 
        #endregion
        /// <summary>
        /// Unhooks the five click handlers before the base disposes the node tree. Each field is
        /// null-checked, since a build that threw in InitializeComponent leaves the fields after
        /// the failing lookup null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if (_btnDot2 != null) _btnDot2.Clicked -= OnbtnDot2Clicked;
            if (_btnDot1 != null) _btnDot1.Clicked -= OnbtnDot1Clicked;
            if (_back != null) _back.Clicked -= OnbackClicked;
            if (_next != null) _next.Clicked -= OnnextClicked;
            base.Dispose(disposing);
        }
    }
}
