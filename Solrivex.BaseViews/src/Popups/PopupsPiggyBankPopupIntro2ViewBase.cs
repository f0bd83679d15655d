/*
 * Wraps a loaded scene subtree as a popup view whose only interactive part is an OK button. The
 * constructor adopts the given root node, then looks up a Modes node and, beneath it, a ButtonNode
 * named okBtn; if either is missing it throws ViewVerificationException. Clicks on the button pass
 * through OnokBtnClicked to the public okBtnClicked event. Paired methods send the named sound
 * events click_sound_play and click_sound_default to the button's state machine, either through
 * Game or directly from the caller.
 */
using System;
using Pulse;
using Pulse.Content;
using Pulse.Components;
using Pulse.Input;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Utils;
using Solrivex.Common.View;

using MetroLog;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPiggyBankPopupIntro2ViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(PopupsPiggyBankPopupIntro2ViewBase));

        public event Action okBtnClicked;

        protected Node _root;
        protected Node _modes;
        protected ButtonNode _okBtn;


        public Node SceneRoot => _root;
        public Node Modes => _modes;
        public ButtonNode OkBtn => _okBtn;

        /// <summary>
        /// The root's bounding rectangle is copied before the root is attached, and the lookups run
        /// last. If a lookup throws, root has already been added as a child of this node.
        /// </summary>
        public PopupsPiggyBankPopupIntro2ViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        public void okBtn_click_sound_play()
        {
            Log.Info("Sending event okBtn click_sound_play");
            // The event name string is the only link to the button's state machine. The lambda
            // reads _okBtn when it is invoked, not when it is created.
            this.Game.MarshalAsync(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// With marshal true, this does the same as okBtn_click_sound_play but uses Game.Marshal
        /// instead of MarshalAsync. With false, the event is sent straight from the caller and
        /// nothing is logged.
        /// </summary>
        public void okBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn click_sound_play");
                this.Game.Marshal(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void okBtn_click_sound_default()
        {
            Log.Info("Sending event okBtn click_sound_default");
            this.Game.MarshalAsync(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void okBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn click_sound_default");
                this.Game.Marshal(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// This is subscribed to _okBtn.Clicked. An override that skips the base call stops
        /// okBtnClicked from firing. With no subscribers, the null-conditional invoke does nothing.
        /// </summary>
        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            okBtnClicked?.Invoke();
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
        /// okBtn is searched only beneath Modes, so a button placed elsewhere under root fails
        /// verification. This is why Modes must be resolved first.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes") ?? throw new ViewVerificationException("Can not find field _modes");
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn") ?? throw new ViewVerificationException("Can not find field _okBtn");
            _okBtn.Clicked += OnokBtnClicked;
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null check covers an instance whose lookups threw before _okBtn was assigned.
            // Unsubscribing keeps the button from calling back into this disposed view.
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
            base.Dispose(disposing);
        }
    }
}
