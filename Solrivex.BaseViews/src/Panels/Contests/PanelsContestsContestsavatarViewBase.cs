/*
 * Wraps an already loaded prefab root node in a view node and drives the root's state machine with
 * the fixed string events avatar_0 to avatar_5 and avatar_fb. The constructor takes the root's
 * Game and ContentManager, copies its bounding rectangle and adds the root as a child. It then
 * looks up the AvatarFB child, and construction fails if that child is absent. Each public
 * Root_avatar method sends one ParamEvent<string> to _root.StateMachine. The plain form goes
 * through ContextMarshaller.MarshalAsync, and the _Sync form uses ContextMarshaller.Marshal unless
 * the caller passes marshal = false.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels.Contests
{
    public class PanelsContestsContestsavatarViewBase : Node
    {
        /// <summary>
        /// One static logger, named after the class, is shared by all instances; construction and
        /// lifecycle steps log at Trace, and marshalled event sends log at Info.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PanelsContestsContestsavatarViewBase");

        /// <summary>
        /// Assigned in InitializeComponent, which runs after AddChild has already attached the
        /// node, so _root is still null during AddChild itself.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Never null once the constructor returns, because InitializeComponent throws rather than
        /// leave it unset.
        /// </summary>
        protected Node _avatarFB;

        #region Public accessors

        public Node SceneRoot => _root;
        public Node AvatarFB => _avatarFB;

        #endregion

        #region Constructor

        /// <summary>
        /// root must not be null, since its Game and ContentManager are read for the base call
        /// before any other step. BoundingRect is copied first so this node takes the prefab's
        /// bounds. InitializeComponent runs last, so a prefab without AvatarFB makes the
        /// constructor throw ViewVerificationException.
        /// </summary>
        public PanelsContestsContestsavatarViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);

            InitializeComponent(root);
        }

        #endregion

        #region Lifecycle methods

        /// <summary>
        /// Both lifecycle overrides only trace and then defer to Node, so a subclass that overrides
        /// them still needs to call base.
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
        #endregion

        #region Prefab instantiation

        /// <summary>
        /// Looks up a Node with BfSearch using the key "AvatarFB". A null result becomes a
        /// ViewVerificationException, so no view is ever built around a prefab that lacks that
        /// child.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _avatarFB = _root.BfSearch<Node>("AvatarFB");
            if (_avatarFB == null)
                throw new ViewVerificationException("Can not find field _avatarFB");
        }

        #endregion

        #region State machine events

        /// <summary>
        /// These private helpers send the same events as the public methods below, but directly,
        /// with no logging and no ContextMarshaller. Each _Action and _Sync_Action pair sends an
        /// identical event.
        /// </summary>
        private void Root_avatar_2_Action() => _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_2"));
        private void Root_avatar_2_Sync_Action() => _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_2"));
        private void Root_avatar_3_Action() => _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_3"));
        private void Root_avatar_3_Sync_Action() => _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_3"));
        private void Root_avatar_1_Action() => _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_1"));
        private void Root_avatar_1_Sync_Action() => _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_1"));
        private void Root_avatar_4_Action() => _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_4"));
        private void Root_avatar_4_Sync_Action() => _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_4"));
        private void Root_avatar_5_Action() => _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_5"));
        private void Root_avatar_5_Sync_Action() => _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_5"));
        private void Root_avatar_fb_Action() => _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_fb"));
        private void Root_avatar_fb_Sync_Action() => _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_fb"));
        private void Root_avatar_0_Action() => _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_0"));
        private void Root_avatar_0_Sync_Action() => _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_0"));
        /// <summary>
        /// Logs at Info, then hands a lambda to ContextMarshaller.MarshalAsync together with Game.
        /// The event is created and sent inside the lambda, so the state machine sees nothing until
        /// the marshaller runs it.
        /// </summary>
        public void Root_avatar_2() {
            Log.Info("Sending event Root avatar_2");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_2"));
            });
        }

        /// <summary>
        /// With marshal true (the default), the send is logged and wrapped in
        /// ContextMarshaller.Marshal. With false, both steps are skipped, so
        /// Root_avatar_2_Sync(false) sends ParamEvent&lt;string&gt;("avatar_2") straight to
        /// _root.StateMachine on the calling thread and writes no log line.
        /// </summary>
        public void Root_avatar_2_Sync(bool marshal = true) {
            if (marshal)
            {
                Log.Info("Sending event Root avatar_2");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_2"));
                });
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_2"));
            }
        }

        /// <summary>
        /// Same pattern as Root_avatar_2 with the string "avatar_3". The logged text and the sent
        /// string are separate literals, so each method's pair has to be kept in step by hand.
        /// </summary>
        public void Root_avatar_3() {
            Log.Info("Sending event Root avatar_3");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_3"));
            });
        }

        public void Root_avatar_3_Sync(bool marshal = true) {
            if (marshal)
            {
                Log.Info("Sending event Root avatar_3");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_3"));
                });
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_3"));
            }
        }

        public void Root_avatar_1() {
            Log.Info("Sending event Root avatar_1");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_1"));
            });
        }

        public void Root_avatar_1_Sync(bool marshal = true) {
            if (marshal)
            {
                Log.Info("Sending event Root avatar_1");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_1"));
                });
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_1"));
            }
        }

        public void Root_avatar_4() {
            Log.Info("Sending event Root avatar_4");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_4"));
            });
        }

        public void Root_avatar_4_Sync(bool marshal = true) {
            if (marshal)
            {
                Log.Info("Sending event Root avatar_4");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_4"));
                });
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_4"));
            }
        }

        public void Root_avatar_5() {
            Log.Info("Sending event Root avatar_5");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_5"));
            });
        }

        public void Root_avatar_5_Sync(bool marshal = true) {
            if (marshal)
            {
                Log.Info("Sending event Root avatar_5");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_5"));
                });
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_5"));
            }
        }

        /// <summary>
        /// The fb event follows the same shape as the numbered ones; only the literal "avatar_fb"
        /// differs.
        /// </summary>
        public void Root_avatar_fb() {
            Log.Info("Sending event Root avatar_fb");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_fb"));
            });
        }

        public void Root_avatar_fb_Sync(bool marshal = true) {
            if (marshal)
            {
                Log.Info("Sending event Root avatar_fb");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_fb"));
                });
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_fb"));
            }
        }

        public void Root_avatar_0() {
            Log.Info("Sending event Root avatar_0");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_0"));
            });
        }

        /// <summary>
        /// Like the other _Sync senders, passing marshal = false also drops the Info log, so
        /// unmarshalled sends leave no trace in the log.
        /// </summary>
        public void Root_avatar_0_Sync(bool marshal = true) {
            if (marshal)
            {
                Log.Info("Sending event Root avatar_0");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_0"));
                });
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_0"));
            }
        }
        #endregion
    }
}
