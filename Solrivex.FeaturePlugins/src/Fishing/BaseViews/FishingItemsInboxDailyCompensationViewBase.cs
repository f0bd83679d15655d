/*
 * Wraps a loaded scene node tree as a view. The constructor adds the given root as a child, copies
 * its bounding rectangle and looks up five named nodes, throwing ViewVerificationException if any
 * is missing. Clicks on the three buttons pass through virtual handlers into the public
 * CloseBtnClicked, OkBtnClicked and InfoBtnClicked events, and Dispose detaches those handlers
 * again. The other public methods drive the state machines of the close button and the hook_type
 * node by sending fixed string events. Each event has an async form that goes through
 * ContextMarshaller.MarshalAsync, and a _Sync form that uses ContextMarshaller.Marshal or, when
 * marshal is false, calls SendEvent directly.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common;
using Solrivex.Common.View;
using MetroLog;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
    public class FishingItemsInboxDailyCompensationViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// One static logger is shared by all instances: Trace records lifecycle steps, and Info
        /// records sent events and button clicks.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FishingItemsInboxDailyCompensationViewBase");
        
        /// <summary>
        /// These fields are assigned only in InitializeComponent, and every one is non-null once
        /// the constructor has returned.
        /// </summary>
        protected Node _root;
        protected ButtonNode _closeBtn;
        protected Node _hook_type;
        protected BitmapTextNode _amount;
        protected ButtonNode _okBtn;
        protected ButtonNode _infoBtn;

        /// <summary>
        /// Read-only accessors hand out the node references found at construction, so whatever a
        /// caller does through them acts on the nodes in this view's tree.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public Node Hook_type { get { return _hook_type; } }
        public BitmapTextNode Amount { get { return _amount; } }
        public ButtonNode OkBtn { get { return _okBtn; } }
        public ButtonNode InfoBtn { get { return _infoBtn; } }

        /// <summary>
        /// Raised by the matching On...Clicked handler; with no subscriber, a click only writes a
        /// log line.
        /// </summary>
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;

        /// <summary>
        /// The order is bounds, then AddChild, then lookups, so a failed lookup throws from the
        /// constructor after root has already been attached to this node.
        /// </summary>
        public FishingItemsInboxDailyCompensationViewBase(Node root)
            :base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copying the root's rectangle gives the wrapper the same bounds as the content it
            // holds.
            this.BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);

            
        }

        /// <summary>
        /// Only adds a trace line; all real initialization is left to the base class.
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
        /// Each name is looked up with BfSearch under the given type and checked at once. Button
        /// handlers are attached only after all five lookups succeed, so a missing node leaves no
        /// subscription behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _hook_type = _root.BfSearch<Node>("hook_type");
            if (_hook_type == null) throw new ViewVerificationException("Can not find field _hook_type");
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }



        /// <summary>
        /// Returns once the send has been handed to MarshalAsync with Game; the state machine
        /// receives "click_sound_play" whenever the marshalled action runs.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// With marshal true (the default), the send goes through ContextMarshaller.Marshal and is
        /// logged; with false, it runs on the calling thread with no marshaller and no log line.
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

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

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

        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void CloseBtn_hide_Sync(bool marshal = true)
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

        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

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
        /// The four hook_type methods differ only in the event name, HOOK_1 to HOOK_4; nothing here
        /// checks the current state, so what each one does depends on the state machine.
        /// </summary>
        public void hook_type_HOOK_4()
        {
            Log.Info("Sending event hook_type HOOK_4");
            ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4")));
        }

        public void hook_type_HOOK_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event hook_type HOOK_4");
                ContextMarshaller.Marshal(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4")));
            }
            else
            {
                _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4"));
            }
        }

        public void hook_type_HOOK_2()
        {
            Log.Info("Sending event hook_type HOOK_2");
            ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2")));
        }

        public void hook_type_HOOK_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event hook_type HOOK_2");
                ContextMarshaller.Marshal(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2")));
            }
            else
            {
                _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2"));
            }
        }

        public void hook_type_HOOK_3()
        {
            Log.Info("Sending event hook_type HOOK_3");
            ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3")));
        }

        public void hook_type_HOOK_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event hook_type HOOK_3");
                ContextMarshaller.Marshal(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3")));
            }
            else
            {
                _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3"));
            }
        }

        public void hook_type_HOOK_1()
        {
            Log.Info("Sending event hook_type HOOK_1");
            ContextMarshaller.MarshalAsync(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1")));
        }

        public void hook_type_HOOK_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event hook_type HOOK_1");
                ContextMarshaller.Marshal(Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1")));
            }
            else
            {
                _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1"));
            }
        }

        /// <summary>
        /// Virtual, so a subclass can react to a click before or instead of raising
        /// CloseBtnClicked; the null check skips the call when nothing is subscribed.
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

        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");
            if (InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }

        /// <summary>
        /// Each unsubscribe is null-guarded, so Dispose still works when a button field was never
        /// assigned, and the base Dispose runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
            base.Dispose(disposing);
        }
    }
}
