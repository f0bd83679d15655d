/*
 * Wraps a scene node as a chip icon view and keeps a reference to its Modes child. The triggers
 * "static", "anim" and "hide" each post that string event to the Modes state machine. If Modes is
 * missing, the constructor throws ViewVerificationException after attaching the root and copying
 * its bounds, so a returned instance always has _modes set. Plain triggers go through
 * ContextMarshaller.MarshalAsync. The _Sync triggers go through ContextMarshaller.Marshal, or call
 * SendEvent on the calling thread when marshal is false.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View.Animations;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    public class CIVChipsVideochip_3_iconViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(CIVChipsVideochip_3_iconViewBase).Name);

        #region View SceneData 

        //Root node

        protected Node _root;
        public Node SceneRoot { get => _root; }
        protected Node _modes;
        public Node Modes { get => _modes; }


        #endregion

        #region virtuaLly api 
        /// <summary>
        /// Passing a null root throws NullReferenceException from root.Game in the base call.
        /// </summary>
        public CIVChipsVideochip_3_iconViewBase(Node root) : base(root.Game, root.ContentManager)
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
        #endregion

        /// <summary>
        /// Only Modes is resolved; a failed lookup throws with the field name in the message.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
        }

        /// <summary>
        /// MarshalAsync's return value is dropped, so this method gives no way to await the send.
        /// </summary>
        public void Modes_static()
        {
            Log.Info("Sending event Modes static");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("static")));
        }
        /// <summary>
        /// Logging happens only on the marshalled path; marshal false sends silently on the current
        /// thread.
        /// </summary>
        public void Modes_static_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes static");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("static")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("static"));
            }
        }
        public void Modes_anim()
        {
            Log.Info("Sending event Modes anim");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }
        public void Modes_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes anim");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }
        /// <summary>
        /// The "hide" event name is a plain string, so the compiler does not check it against the
        /// scene's state machine.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        public void Modes_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }


    }
}
