/*
 * Wraps a prebuilt scene subtree as a coin view for the level map. The constructor adopts the
 * given root as a child, then looks up the item button, the Modes node and the featureHolder node
 * by name, and fails at once if any is missing. Clicks on the button are re-raised as the
 * itemBtnClicked event. Each Modes_* pair sends one named string event to the Modes node's state
 * machine: the plain method queues it through ContextMarshaller.MarshalAsync, and the _Sync
 * variant uses ContextMarshaller.Marshal, or with marshal set to false sends it directly on the
 * calling thread.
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
    public class LevelUpMapCoinViewBase : Node
    {
        /// <summary>
        /// One logger shared by every instance of this view; the constructor, lifecycle and dispose
        /// steps log at Trace level and the state events at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapCoinViewBase");

        protected Node _root;
        protected ButtonNode _itemBtn;
        protected Node _modes;
        protected Node _featureHolder;

        public Node SceneRoot
        {
            get { return _root; }
        }
        public ButtonNode ItemBtn
        {
            get { return _itemBtn; }
        }
        public Node Modes
        {
            get { return _modes; }
        }
        public Node FeatureHolder
        {
            get { return _featureHolder; }
        }
        public event System.Action itemBtnClicked;

        /// <summary>
        /// The base node is built from the root's Game and ContentManager, and takes the root's
        /// BoundingRect so the wrapper has the same bounds as its content. The root is added as a
        /// child before the lookups, so the node tree is complete when InitializeComponent runs.
        /// </summary>
        public LevelUpMapCoinViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Any missing child throws ViewVerificationException, so a view is never left with null
        /// fields. featureHolder is searched only inside Modes, so _modes must be resolved first.
        /// The click handler is attached last, so no handler is left behind when a lookup fails.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _itemBtn = _root.BfSearch<ButtonNode>("itemBtn");
            if (_itemBtn == null) throw new ViewVerificationException("Can not find field _itemBtn");
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _featureHolder = _modes.BfSearch<Node>("featureHolder");
            if (_featureHolder == null) throw new ViewVerificationException("Can not find field _featureHolder");
            _itemBtn.Clicked += OnitemBtnClicked;
            
        }
        public void Modes_done_anim()
        {
            Log.Info("Sending event Modes done_anim");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("done_anim")));
        }

        /// <summary>
        /// With marshal set to false the event is sent immediately on the caller's thread and
        /// nothing is logged, unlike the marshalled branch.
        /// </summary>
        public void Modes_done_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes done_anim");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("done_anim")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("done_anim"));
            }
        }
        public void Modes_anim()
        {
            Log.Info("Sending event Modes anim");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }

        public void Modes_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes anim");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }
        public void Modes_done()
        {
            Log.Info("Sending event Modes done");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("done")));
        }

        public void Modes_done_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes done");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("done")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("done"));
            }
        }
        public void Modes_regular()
        {
            Log.Info("Sending event Modes regular");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("regular")));
        }

        public void Modes_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes regular");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("regular")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }
        /// <summary>
        /// Raises itemBtnClicked only when it has subscribers. An override that does not call this
        /// base method stops the event from being raised.
        /// </summary>
        protected virtual void OnitemBtnClicked()
        {
            Log.Info("itemBtnClicked");
            if (itemBtnClicked != null)
            {
                itemBtnClicked();
            }
        }
        /// <summary>
        /// Detaches the click handler before base disposal. The null check keeps Dispose from
        /// throwing when the button field was never set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if(_itemBtn != null) _itemBtn.Clicked -= OnitemBtnClicked;
            base.Dispose(disposing);
        }
      
    }
}
