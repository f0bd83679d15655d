/*
 * Binds a scene subtree holding a close button, an OK button, an info button and an amount text
 * node. It exposes each click as an Action event and lets callers drive the close button's state
 * machine with named events. Construction takes the root's game, content manager and bounds, adds
 * the root as a child, then resolves the four nodes in turn; the first one missing throws
 * ViewVerificationException, and the later lookups and click subscriptions never run. The
 * state-machine helpers come in pairs: one hands the event to MarshalAsync, the other lets the
 * caller choose Marshal or a direct send. Dispose unhooks all three click handlers before base
 * disposal.
 */
using Solrivex.Shared.Utils;
using Solrivex.BaseViews;
using Solrivex.Common;
using Solrivex.Common.View;
using System;
using Autofac;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Facebook;
using Newtonsoft.Json.Linq;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public class WarItemswar_spades_compensation_inboxViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WarItemswar_spades_compensation_inboxViewBase");
        #region Declarations & Properties

        protected Node _root = null;
        protected ButtonNode _closeBtn = null;
        protected BitmapTextNode _amount = null;
        protected ButtonNode _okBtn = null;
        protected ButtonNode _infoBtn = null;

        public Node SceneRoot {
            get { return _root; }
        }

        public ButtonNode CloseBtn {
            get { return _closeBtn;}
        }

        public BitmapTextNode Amount {
            get { return _amount;}
        }

        public ButtonNode OkBtn {
            get { return _okBtn;}
        }

        public ButtonNode InfoBtn {
            get { return _infoBtn;}
        }

        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;
        #endregion
        #region Constructors & Disposer

        public WarItemswar_spades_compensation_inboxViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The wrapper takes the subtree's bounds so its own area matches the content it hosts.
            this.BoundingRect = root.BoundingRect;
            AddChild(root);
            this.InitializeComponent(root);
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

        #endregion
        #region Component Methods

        /// <summary>
        /// All lookups must succeed before any Clicked subscription is made, so a failed lookup
        /// never leaves some buttons wired and others not.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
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
        /// The send is wrapped in a lambda and handed to MarshalAsync with Game, so it runs through
        /// the game's context marshaller rather than inline in this method.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, (() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"))));
        }

        /// <summary>
        /// With marshal true the send goes through Marshal instead of MarshalAsync. With marshal
        /// false the event is sent straight from the calling thread and, unlike the other paths,
        /// nothing is logged.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                Pulse.ContextMarshaller.Marshal(Game, (() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"))));
            }
            else
            {
                 // No marshalling here, so the state machine is touched from whatever thread
                 // called in.
                 _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Same pattern as CloseBtn_hide, differing only in the event string sent.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, (() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                Pulse.ContextMarshaller.Marshal(Game, (() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))));
            }
            else
            {
                 _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Sends click_sound_play through the same asynchronous marshalling path; the string is
        /// passed unchanged inside a ParamEvent&lt;string&gt;.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, (() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, (() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))));
            }
            else
            {
                 _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, (() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, (() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))));
            }
            else
            {
                 _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null) {
                CloseBtnClicked();
            }
        }
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null) {
                OkBtnClicked();
            }
        }
        /// <summary>
        /// Raises InfoBtnClicked only when someone has subscribed; otherwise the click is only
        /// logged.
        /// </summary>
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");
            if (InfoBtnClicked != null) {
                InfoBtnClicked();
            }
        }

        #endregion

        /// <summary>
        /// All three unsubscriptions run before base.Dispose. Each is null-guarded, so a field that
        /// was never assigned is skipped.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
            base.Dispose(disposing); //Must be last
        }
    }
}
