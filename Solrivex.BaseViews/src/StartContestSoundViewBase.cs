/*
 * Wraps a prebuilt scene subtree that only receives a play event. The constructor copies the
 * root's bounds, attaches it as a child and stores it; there are no named-node lookups and no
 * click events.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    public class StartContestSoundViewBase : Node
    {
        protected Node _root;


        #region Commands
        #endregion

        #region Events
        #endregion

        public StartContestSoundViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace(@"Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace(@"OnInitialize");

            base.OnInitialize();
        }



        protected override void OnDeinitialize()
        {
            Log.Trace(@"OnDeinitialize");

            base.OnDeinitialize();
        }


        private void InitializeComponent(Node root)
        {
            _root = root;
        }

        /// <summary>
        /// Sends "play" to the stored root's own state machine inside a delegate passed to
        /// ContextMarshaller.MarshalAsync, rather than calling it directly.
        /// </summary>
        public void Root_play()
        {
            Log.Info(@"Sending event Root play");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
            });
        }

        static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("StartContestSoundViewBase");
    }
}
