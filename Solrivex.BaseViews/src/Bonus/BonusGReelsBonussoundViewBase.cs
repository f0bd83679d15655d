/*
 * Wraps a sound scene graph. The constructor attaches the given root, copies its bounding rect and
 * finds the node named "MainSound", throwing ViewVerificationException if it is absent. The public
 * methods send "music_stop" or "music_play" string events to that node's state machine, through
 * ContextMarshaller with Game or, in the _Sync variants with marshal false, directly.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Bonus
{
    public class BonusGReelsBonussoundViewBase : Pulse.Scene.Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusGReelsBonussoundViewBase");
        
        /// <summary>
        /// Both fields are set in InitializeComponent during construction, and the getters below
        /// return them unchecked.
        /// </summary>
        protected Node _root;
        protected Node _mainSound;
        
        public Node SceneRoot
        {
            get
            {
                return _root;
            }
        }
        public Node MainSound
        {
            get
            {
                return _mainSound;
            }
        }
        
        /// <summary>
        /// root must be non-null, since root.Game is read in the base call. No click handlers are
        /// subscribed here, and this class has no Dispose override.
        /// </summary>
        public BonusGReelsBonussoundViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// <summary>
        /// Only one node is looked up. If it is missing, the exception leaves the constructor after
        /// root has already been added as a child.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;
            _mainSound = _root.BfSearch<Node>("MainSound");
            if(_mainSound == null)
                throw new ViewVerificationException("Can not find field _mainSound");
        }
        /// <summary>
        /// Uses MarshalAsync. The _Sync variant uses Marshal, or with marshal false calls SendEvent
        /// directly without logging.
        /// </summary>
        public void MainSound_music_stop()
        {
            Log.Info("Sending event MainSound music_stop");
            ContextMarshaller.MarshalAsync(Game, () => _mainSound.StateMachine.SendEvent(new ParamEvent<string>("music_stop")));
        }
        public void MainSound_music_stop_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event MainSound music_stop");
                ContextMarshaller.Marshal(Game, () => _mainSound.StateMachine.SendEvent(new ParamEvent<string>("music_stop")));
            }
            else
            {
               _mainSound.StateMachine.SendEvent(new ParamEvent<string>("music_stop"));
            }
        }
        /// <summary>
        /// Same pattern with "music_play". The two events are sent independently, and nothing here
        /// records whether music is playing.
        /// </summary>
        public void MainSound_music_play()
        {
            Log.Info("Sending event MainSound music_play");
            ContextMarshaller.MarshalAsync(Game, () => _mainSound.StateMachine.SendEvent(new ParamEvent<string>("music_play")));
        }
        public void MainSound_music_play_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event MainSound music_play");
                ContextMarshaller.Marshal(Game, () => _mainSound.StateMachine.SendEvent(new ParamEvent<string>("music_play")));
            }
            else
            {
               _mainSound.StateMachine.SendEvent(new ParamEvent<string>("music_play"));
            }
        }
        
    }
}
