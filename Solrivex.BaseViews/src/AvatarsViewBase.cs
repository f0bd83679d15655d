/*
 * Wraps a given node tree in a new view node, adopting its bounding rectangle, and at construction
 * finds the descendant named "AvatarFB", throwing ViewVerificationException if it is absent.
 * Callers raise the "avatar_fb" event with Root_avatar_fb, which does not send it itself but
 * passes SendAvatarFbEvent to ContextMarshaller.MarshalAsync with the game, so the event reaches
 * the root's state machine through that marshaller.
 */
using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    public class AvatarsViewBase : Pulse.Scene.Node
    {
        #region Fields
        protected Node _root;
        protected Node _avatarFB;
        #endregion
        #region Events

        #endregion
        #region Logger
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AvatarsViewBase");
        #endregion
        #region Ruid methods
        public AvatarsViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        } /* Base constructor */

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
            
        } /* OnInitialize */

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
            
        } /* OnDeinitialize */

        #endregion
        #region Ruid functions
        /// <summary>
        /// Uses a breadth-first search from root, so a view whose tree lacks "AvatarFB" fails when
        /// it is built rather than when the event is later sent.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _avatarFB = _root.BfSearch<Node>("AvatarFB");
            if (_avatarFB == null)
                throw new ViewVerificationException("Can not find field _avatarFB");

        }
        #endregion
        #region Send events to state machines

		public void Root_avatar_fb()
		{
            Log.Info("Sending event Root avatar_fb");
			ContextMarshaller.MarshalAsync(Game, SendAvatarFbEvent);
		}
        #endregion
        #region Ruid private functions
        void SendAvatarFbEvent()
        {
            _root.StateMachine.SendEvent(new ParamEvent<string>("avatar_fb"));
        }
        #endregion
    }
}
