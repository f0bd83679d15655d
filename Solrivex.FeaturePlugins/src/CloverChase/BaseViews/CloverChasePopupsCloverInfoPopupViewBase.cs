/*
 * Wraps a loaded scene node tree as a popup view and gives callers typed access to its named
 * parts. The constructor adopts the given root as a child and copies its bounds. It then resolves
 * each named descendant with breadth-first searches that run down a chain (Modes, its buttons and
 * page, collect, pot, pot, then the timer texts, ribbon and rainbow), failing fast with
 * ViewVerificationException. After that, paired sender methods push string events into the state
 * machines of the modes, back, next, timerStates and ribbon nodes, and the four button clicks are
 * relayed as plain Action events. Dispose unhooks the click handlers before handing off to the
 * base node.
 */
namespace Solrivex.FeaturePlugins.CloverChase.BaseViews
{
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse;
    using Pulse.Components;
    using Pulse.Events;
    using Pulse.Scene;
    using System;

    /// <summary>
    /// Subclasses get the resolved nodes through protected fields and can override the four click
    /// handlers to change how clicks are relayed.
    /// </summary>
    public class CloverChasePopupsCloverInfoPopupViewBase : Node
    {
        /// <summary>
        /// One logger is shared by every instance; lifecycle steps log at Trace and state events
        /// and clicks log at Info.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CloverChasePopupsCloverInfoPopupViewBase");

        /// <summary>
        /// Each field is assigned once, in InitializeComponent; when the constructor returns
        /// normally, every one of them is non-null.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _backBtn;
        protected ButtonNode _closeBtn;
        protected ButtonNode _back;
        protected ButtonNode _next;
        protected Node _page;
        /// <summary>
        /// The collect node is typed as a render-target output, and the first "pot" lookup is
        /// rooted inside it.
        /// </summary>
        protected RenderTargetOutputNode _collect;
        protected Node _collectpot;
        /// <summary>
        /// Found by a second search for the same name "pot", this time rooted at _collectpot
        /// instead of _collect; the timerStates, ribbon and rainbow lookups all start from here.
        /// </summary>
        protected Node _potpot;
        protected Node _timerStates;
        protected BitmapTextNode _roundRedTxt;
        protected BitmapTextNode _roundGreenTxt;
        protected BitmapTextNode _timer_red;
        protected Node _ribbon;
        protected Node _rainbow;

        /// <summary>
        /// Properties are getters only, so callers share the same node references but cannot swap
        /// them.
        /// </summary>
        public Node SceneRoot { get => _root; }
        public Node Modes { get => _modes; }
        public ButtonNode BackBtn { get => _backBtn; }
        public ButtonNode CloseBtn { get => _closeBtn; }
        public ButtonNode Back { get => _back; }
        public ButtonNode Next { get => _next; }
        public Node Page { get => _page; }
        public RenderTargetOutputNode Collect { get => _collect; }
        public Node Collectpot { get => _collectpot; }
        public Node Potpot { get => _potpot; }
        public Node TimerStates { get => _timerStates; }
        public BitmapTextNode RoundRedTxt { get => _roundRedTxt; }
        public BitmapTextNode RoundGreenTxt { get => _roundGreenTxt; }
        public BitmapTextNode Timer_red { get => _timer_red; }
        public Node Ribbon { get => _ribbon; }
        public Node Rainbow { get => _rainbow; }

        /// <summary>
        /// The root is dereferenced for Game and ContentManager before the body runs, so a null
        /// root fails at once. It is added as a child before lookups begin, so if a lookup throws,
        /// the root is already attached.
        /// </summary>
        public CloverChasePopupsCloverInfoPopupViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The view takes the root's bounds, so it covers the same area as the tree it wraps.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // Lookups run last, after the root is in place; any missing node aborts construction
            // here.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line; initialization itself is left to the base node.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Like OnInitialize, it only logs; click handlers are removed in Dispose, not here.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each search starts from the node found before it, so a name only needs to be unique
        /// within that subtree. For example, "back" is searched under Modes and "timer_red" under
        /// the second pot. On the first failed lookup, earlier fields keep their values and later
        /// ones stay null. Click handlers are attached only after every lookup has succeeded.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _backBtn = _modes.BfSearch<ButtonNode>("backBtn");
            if (_backBtn == null) throw new ViewVerificationException("Can not find field _backBtn");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _back = _modes.BfSearch<ButtonNode>("back");
            if (_back == null) throw new ViewVerificationException("Can not find field _back");
            _next = _modes.BfSearch<ButtonNode>("next");
            if (_next == null) throw new ViewVerificationException("Can not find field _next");
            _page = _modes.BfSearch<Node>("page");
            if (_page == null) throw new ViewVerificationException("Can not find field _page");
            _collect = _page.BfSearch<RenderTargetOutputNode>("collect");
            if (_collect == null) throw new ViewVerificationException("Can not find field _collect");
            _collectpot = _collect.BfSearch<Node>("pot");
            if (_collectpot == null) throw new ViewVerificationException("Can not find field _collectpot");
            _potpot = _collectpot.BfSearch<Node>("pot");
            if (_potpot == null) throw new ViewVerificationException("Can not find field _potpot");
            _timerStates = _potpot.BfSearch<Node>("timerStates");
            if (_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");
            _roundRedTxt = _timerStates.BfSearch<BitmapTextNode>("roundRedTxt");
            if (_roundRedTxt == null) throw new ViewVerificationException("Can not find field _roundRedTxt");
            _roundGreenTxt = _timerStates.BfSearch<BitmapTextNode>("roundGreenTxt");
            if (_roundGreenTxt == null) throw new ViewVerificationException("Can not find field _roundGreenTxt");
            _timer_red = _timerStates.BfSearch<BitmapTextNode>("timer_red");
            if (_timer_red == null) throw new ViewVerificationException("Can not find field _timer_red");
            _ribbon = _potpot.BfSearch<Node>("ribbon");
            if (_ribbon == null) throw new ViewVerificationException("Can not find field _ribbon");
            _rainbow = _potpot.BfSearch<Node>("rainbow");
            if (_rainbow == null) throw new ViewVerificationException("Can not find field _rainbow");

            _backBtn.Clicked += OnbackBtnClicked;
            _closeBtn.Clicked += OncloseBtnClicked;
            _back.Clicked += OnbackClicked;
            _next.Clicked += OnnextClicked;
        }

        /// <summary>
        /// The fire-and-forget form logs on the caller's thread, then hands the state machine send
        /// to ContextMarshaller.MarshalAsync rather than calling it directly.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");

            ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal true, the send goes through ContextMarshaller.Marshal. With false, the
        /// event is sent directly on the caller's thread and no Info line is written, so such sends
        /// leave no trace in the log.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");

                ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Same two-step pattern as Modes_hide, with the event name "show"; nothing here tracks
        /// whether the modes node is already shown.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");

            ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");

                ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// The back button takes four distinct event names: toUp, toDis, up and dis. The sender
        /// checks no current state, so what each name does depends entirely on the button's state
        /// machine.
        /// </summary>
        public void back_toUp()
        {
            Log.Info("Sending event back toUp");

            ContextMarshaller.MarshalAsync(Game, () =>
                _back.StateMachine.SendEvent(new ParamEvent<string>("toUp")));
        }

        public void back_toUp_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back toUp");

                ContextMarshaller.Marshal(Game, () =>
                    _back.StateMachine.SendEvent(new ParamEvent<string>("toUp")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("toUp"));
            }
        }

        public void back_toDis()
        {
            Log.Info("Sending event back toDis");

            ContextMarshaller.MarshalAsync(Game, () =>
                _back.StateMachine.SendEvent(new ParamEvent<string>("toDis")));
        }

        public void back_toDis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back toDis");

                ContextMarshaller.Marshal(Game, () =>
                    _back.StateMachine.SendEvent(new ParamEvent<string>("toDis")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("toDis"));
            }
        }

        /// <summary>
        /// "up" and "toUp" are sent as separate names; this method never sends "toUp" as well.
        /// </summary>
        public void back_up()
        {
            Log.Info("Sending event back up");

            ContextMarshaller.MarshalAsync(Game, () =>
                _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void back_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back up");

                ContextMarshaller.Marshal(Game, () =>
                    _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void back_dis()
        {
            Log.Info("Sending event back dis");

            ContextMarshaller.MarshalAsync(Game, () =>
                _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void back_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back dis");

                ContextMarshaller.Marshal(Game, () =>
                    _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// The next button accepts the same four event names as back; each sender targets only
        /// _next.
        /// </summary>
        public void next_toUp()
        {
            Log.Info("Sending event next toUp");

            ContextMarshaller.MarshalAsync(Game, () =>
                _next.StateMachine.SendEvent(new ParamEvent<string>("toUp")));
        }

        public void next_toUp_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next toUp");

                ContextMarshaller.Marshal(Game, () =>
                    _next.StateMachine.SendEvent(new ParamEvent<string>("toUp")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("toUp"));
            }
        }

        public void next_toDis()
        {
            Log.Info("Sending event next toDis");

            ContextMarshaller.MarshalAsync(Game, () =>
                _next.StateMachine.SendEvent(new ParamEvent<string>("toDis")));
        }

        public void next_toDis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next toDis");

                ContextMarshaller.Marshal(Game, () =>
                    _next.StateMachine.SendEvent(new ParamEvent<string>("toDis")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("toDis"));
            }
        }

        public void next_dis()
        {
            Log.Info("Sending event next dis");

            ContextMarshaller.MarshalAsync(Game, () =>
                _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void next_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next dis");

                ContextMarshaller.Marshal(Game, () =>
                    _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Like back_up, this sends only "up" and never "toUp".
        /// </summary>
        public void next_up()
        {
            Log.Info("Sending event next up");

            ContextMarshaller.MarshalAsync(Game, () =>
                _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void next_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next up");

                ContextMarshaller.Marshal(Game, () =>
                    _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Only the timerStates node receives this; ribbon has its own red and green senders, so a
        /// caller wanting both to change must call both.
        /// </summary>
        public void timerStates_red()
        {
            Log.Info("Sending event timerStates red");

            ContextMarshaller.MarshalAsync(Game, () =>
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("red")));
        }

        public void timerStates_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates red");

                ContextMarshaller.Marshal(Game, () =>
                    _timerStates.StateMachine.SendEvent(new ParamEvent<string>("red")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("red"));
            }
        }

        public void timerStates_green()
        {
            Log.Info("Sending event timerStates green");

            ContextMarshaller.MarshalAsync(Game, () =>
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("green")));
        }

        public void timerStates_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates green");

                ContextMarshaller.Marshal(Game, () =>
                    _timerStates.StateMachine.SendEvent(new ParamEvent<string>("green")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("green"));
            }
        }

        /// <summary>
        /// No method in this class sends events to _rainbow, _page, _collect or the text nodes;
        /// those are reached only through the properties.
        /// </summary>
        public void ribbon_red()
        {
            Log.Info("Sending event ribbon red");

            ContextMarshaller.MarshalAsync(Game, () =>
                _ribbon.StateMachine.SendEvent(new ParamEvent<string>("red")));
        }

        public void ribbon_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ribbon red");

                ContextMarshaller.Marshal(Game, () =>
                    _ribbon.StateMachine.SendEvent(new ParamEvent<string>("red")));
            }
            else
            {
                _ribbon.StateMachine.SendEvent(new ParamEvent<string>("red"));
            }
        }

        public void ribbon_green()
        {
            Log.Info("Sending event ribbon green");

            ContextMarshaller.MarshalAsync(Game, () =>
                _ribbon.StateMachine.SendEvent(new ParamEvent<string>("green")));
        }

        public void ribbon_green_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ribbon green");

                ContextMarshaller.Marshal(Game, () =>
                    _ribbon.StateMachine.SendEvent(new ParamEvent<string>("green")));
            }
            else
            {
                _ribbon.StateMachine.SendEvent(new ParamEvent<string>("green"));
            }
        }

        /// <summary>
        /// Each event stays null until a caller subscribes; the matching On handler skips the call
        /// in that case.
        /// </summary>
        public event Action backBtnClicked;
        public event Action closeBtnClicked;
        public event Action backClicked;
        public event Action nextClicked;

        /// <summary>
        /// Subscribed to _backBtn in InitializeComponent. An override replaces the relay, so
        /// subscribers to backBtnClicked are not called unless the override calls base.
        /// </summary>
        protected virtual void OnbackBtnClicked()
        {
            Log.Info("backBtnClicked");

            if (backBtnClicked != null)
            {
                backBtnClicked();
            }
        }

        /// <summary>
        /// Relays a closeBtn click to closeBtnClicked subscribers. With no subscribers, the click
        /// is only logged.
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
        /// Bound to the _back node, which is separate from _backBtn; the two raise different
        /// events.
        /// </summary>
        protected virtual void OnbackClicked()
        {
            Log.Info("backClicked");

            if (backClicked != null)
            {
                backClicked();
            }
        }

        /// <summary>
        /// Relays a next click to nextClicked subscribers; like the other three relays, it passes
        /// no arguments.
        /// </summary>
        protected virtual void OnnextClicked()
        {
            Log.Info("nextClicked");

            if (nextClicked != null)
            {
                nextClicked();
            }
        }

        /// <summary>
        /// Click handlers are removed before base disposal. The null checks cover a view whose
        /// lookups stopped part way and left later button fields unassigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_backBtn != null) _backBtn.Clicked -= OnbackBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if (_back != null) _back.Clicked -= OnbackClicked;
            if (_next != null) _next.Clicked -= OnnextClicked;

            base.Dispose(disposing);
        }
    }
}
