/*
 * Wraps a given scene node as a child and, during construction, looks up a node called "BG" with
 * BfSearch. It then offers methods that send "sound_stop" or "sound_play" events to that node's
 * state machine. The plain methods queue the send on the Game context through MarshalAsync. The
 * _Sync variants go through Marshal instead, or send straight from the caller when marshal is
 * false. A missing "BG" makes the constructor throw, so every later method can dereference _bG
 * without a null check.
 */
using System.Runtime.InteropServices;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    public class LoginsoundsViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LoginsoundsViewBase");


        public Node SceneRoot { get { return _root; } }

        public Node BG { get { return _bG; } }

        protected Node _root;
        protected Node _bG;


        public LoginsoundsViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {

            Log.Trace("Constructor");

            // This view takes the root's bounds, so it covers the same area as the wrapped scene.
            BoundingRect = root.BoundingRect;

            AddChild(root);
            // This runs after AddChild, and it throws when "BG" cannot be found, so a constructed
            // instance never holds a null _bG.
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

        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _bG = _root.BfSearch<Pulse.Scene.Node>("BG");
            if (_bG == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bG");

        }


        public void BG_sound_stop()
        {
            Log.Info("Sending event BG sound_stop");
            // MarshalAsync hands the send to the Game context and returns without waiting for it.
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._bG.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop"));
            });
        }

        /// <summary>
        /// When marshal is true, Marshal is used instead of MarshalAsync. When it is false, the
        /// event is sent directly from the calling thread and no log entry is written.
        /// </summary>
        public void BG_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BG sound_stop");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._bG.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop"));
                });
            }
            else
            {
                this._bG.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_stop"));
            }
        }
        public void BG_sound_play()
        {
            Log.Info("Sending event BG sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                this._bG.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_play"));
            });
        }

        /// <summary>
        /// This mirrors BG_sound_stop_Sync, with "sound_play" as the event parameter.
        /// </summary>
        public void BG_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BG sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    this._bG.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_play"));
                });
            }
            else
            {
                this._bG.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sound_play"));
            }
        }
    }
}
