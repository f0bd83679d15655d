/*
 * Wraps a loaded avatar scene and resolves a chain of nested nodes: Modes is found under the scene
 * root, rtAvatar under Modes, and avatar under rtAvatar. Each lookup searches only below the
 * previous node, so the scene must nest them in that order. The getters expose these nodes to
 * callers and subclasses. Every event method sends a string-named ParamEvent to the Modes node's
 * state machine, so the strings here must match the event names that state machine defines.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Input;
using Pulse.Events;
using Pulse;

namespace Solrivex.FeaturePlugins.LevelMap.BaseViews
{
    /// <summary>
    /// Wraps a loaded avatar scene and drives its "Modes" state machine by named events; each event
    /// has a marshalled asynchronous form and a synchronous form.
    /// </summary>
    public class LevelUpMapAvatarViewBase : Node
    {
        /// <summary>
        /// One static logger is shared by every instance, so log lines from several avatar views
        /// cannot be told apart by logger name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapAvatarViewBase");

        /// <summary>
        /// Holds the scene passed to the constructor, which becomes this wrapper's child rather
        /// than the wrapper itself.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Set once in InitializeComponent and never reassigned; every event method relies on it
        /// being non-null.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Found by searching under Modes rather than the root, so a node with the same name
        /// elsewhere in the scene is not picked up.
        /// </summary>
        protected RenderTargetOutputNode _rtAvatar;
        protected Node _avatar;

        public Node SceneRoot
        {
            get { return _root; }
        }
        public Node Modes
        {
            get { return _modes; }
        }
        public RenderTargetOutputNode RtAvatar
        {
            get { return _rtAvatar; }
        }
        public Node Avatar
        {
            get { return _avatar; }
        }
        /// <summary>
        /// The base call reads root.Game and root.ContentManager before the body runs, so a null
        /// root throws a NullReferenceException there.
        /// </summary>
        public LevelUpMapAvatarViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Takes the root's bounds before the root is adopted as a child, so the wrapper covers
            // the same area.
            BoundingRect = root.BoundingRect;

            // The root is attached before the lookups run, so if a ViewVerificationException is
            // thrown, the root is already added to this wrapper.
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Only traces and defers to the base; the node references are resolved in the constructor,
        /// not here.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
            
        }

        /// <summary>
        /// Only traces and defers to the base; no event handlers are attached in this class, so
        /// there is nothing to detach.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Finds the required nodes by name, breadth-first; a missing node throws right away
        /// instead of failing later when an event is sent.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _rtAvatar = _modes.BfSearch<RenderTargetOutputNode>("rtAvatar");
            if (_rtAvatar == null) throw new ViewVerificationException("Can not find field _rtAvatar");
            _avatar = _rtAvatar.BfSearch<Node>("avatar");
            if (_avatar == null) throw new ViewVerificationException("Can not find field _avatar");
            
        }
        /// <summary>
        /// Queues the event onto the game's context and returns without waiting for it to be
        /// handled.
        /// </summary>
        public void Modes_anim_move_avatar()
        {
            Log.Info("Sending event Modes anim_move_avatar");
            // The lambda reads _modes when it runs on the game's context, not when it is queued.
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_move_avatar")));
        }

        /// <summary>
        /// With marshal set, blocks on the game's context; pass false only when already running
        /// there, since the event is then sent directly from the current thread.
        /// </summary>
        public void Modes_anim_move_avatar_Sync(bool marshal = true)
        {
            // Defaults to true, so a plain call marshals and waits.
            if (marshal)
            {
                Log.Info("Sending event Modes anim_move_avatar");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_move_avatar")));
            }
            else
            {
                // The direct path also skips the Info log, so events sent this way leave no log
                // entry.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_move_avatar"));
            }
        }
        /// <summary>
        /// This follows the same queued pattern as Modes_anim_move_avatar. Only the event string
        /// differs, and nothing in this class checks that the string is a known event.
        /// </summary>
        public void Modes_end_move_avatar()
        {
            Log.Info("Sending event Modes end_move_avatar");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("end_move_avatar")));
        }

        /// <summary>
        /// Same choice as the other _Sync methods: marshal and block, or send directly on the
        /// current thread.
        /// </summary>
        public void Modes_end_move_avatar_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes end_move_avatar");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("end_move_avatar")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("end_move_avatar"));
            }
        }
        /// <summary>
        /// This sends static_move_avatar as a separate event. Which state it leads to is decided by
        /// the scene's state machine, not here.
        /// </summary>
        public void Modes_static_move_avatar()
        {
            Log.Info("Sending event Modes static_move_avatar");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("static_move_avatar")));
        }

        public void Modes_static_move_avatar_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes static_move_avatar");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("static_move_avatar")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("static_move_avatar"));
            }
        }
        /// <summary>
        /// Queued like the other asynchronous forms, so its effect may not be visible when the call
        /// returns.
        /// </summary>
        public void Modes_anim_jump()
        {
            Log.Info("Sending event Modes anim_jump");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_jump")));
        }

        public void Modes_anim_jump_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes anim_jump");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_jump")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("anim_jump"));
            }
        }
        /// <summary>
        /// This sends start_move_avatar. Any ordering it needs relative to anim_move_avatar or
        /// end_move_avatar is up to the caller, since this class tracks no state of its own.
        /// </summary>
        public void Modes_start_move_avatar()
        {
            Log.Info("Sending event Modes start_move_avatar");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("start_move_avatar")));
        }

        public void Modes_start_move_avatar_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes start_move_avatar");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("start_move_avatar")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("start_move_avatar"));
            }
        }
        /// <summary>
        /// This queues hide_avatar for the state machine. Nothing in this class changes node
        /// visibility directly.
        /// </summary>
        public void Modes_hide_avatar()
        {
            Log.Info("Sending event Modes hide_avatar");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_avatar")));
        }

        public void Modes_hide_avatar_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide_avatar");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_avatar")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_avatar"));
            }
        }
        /// <summary>
        /// This queues show_avatar. Like the hide method, it leaves visibility to the state
        /// machine.
        /// </summary>
        public void Modes_show_avatar()
        {
            Log.Info("Sending event Modes show_avatar");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_avatar")));
        }

        /// <summary>
        /// Last of the _Sync pairs; passing false off the game's context sends the event from
        /// whatever thread the caller is on.
        /// </summary>
        public void Modes_show_avatar_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show_avatar");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_avatar")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show_avatar"));
            }
        }
      
    }
}
