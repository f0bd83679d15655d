/*
 * Wraps a prebuilt scene subtree as the end view of the level map, with a button, a state-machine
 * node and two text nodes. The constructor makes the root a child, then resolves the named
 * children in a fixed chain: itemBtn and Modes from the root, then c3, c1 and render from inside
 * Modes, then coinsText and levelText from inside render. Any missing node throws
 * ViewVerificationException. Button clicks are re-raised as itemBtnClicked. Each Modes_* pair
 * sends a string event to the Modes state machine, either through ContextMarshaller (MarshalAsync,
 * or Marshal in the _Sync form) or directly when marshal is false.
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
    public class LevelUpMapEndViewBase : Node
    {
        /// <summary>
        /// A static logger shared by all instances; lifecycle steps log at Trace level and the
        /// state events at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapEndViewBase");

        protected Node _root;
        protected ButtonNode _itemBtn;
        protected Node _modes;
        protected Node _c3;
        protected ColorCorrectionNode _c1;
        /// <summary>
        /// Found only under Modes. The two text nodes are then searched only beneath this node.
        /// </summary>
        protected RenderTargetOutputNode _render;
        protected BitmapTextNode _coinsText;
        protected BitmapTextNode _levelText;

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
        public Node C3
        {
            get { return _c3; }
        }
        public ColorCorrectionNode C1
        {
            get { return _c1; }
        }
        public RenderTargetOutputNode Render
        {
            get { return _render; }
        }
        public BitmapTextNode CoinsText
        {
            get { return _coinsText; }
        }
        public BitmapTextNode LevelText
        {
            get { return _levelText; }
        }
        public event System.Action itemBtnClicked;

        /// <summary>
        /// The bounds are copied from the root, and the root is attached before
        /// InitializeComponent, so the lookups run against the complete child tree.
        /// </summary>
        public LevelUpMapEndViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Lookup order is a dependency chain: _modes must exist before c3, c1 and render are
        /// searched, and _render before the two text nodes. Changing the scope of a search changes
        /// which node with a given name is found. The click handler is subscribed only after every
        /// lookup succeeds.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _itemBtn = _root.BfSearch<ButtonNode>("itemBtn");
            if (_itemBtn == null) throw new ViewVerificationException("Can not find field _itemBtn");
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _c3 = _modes.BfSearch<Node>("c3");
            if (_c3 == null) throw new ViewVerificationException("Can not find field _c3");
            _c1 = _modes.BfSearch<ColorCorrectionNode>("c1");
            if (_c1 == null) throw new ViewVerificationException("Can not find field _c1");
            _render = _modes.BfSearch<RenderTargetOutputNode>("render");
            if (_render == null) throw new ViewVerificationException("Can not find field _render");
            _coinsText = _render.BfSearch<BitmapTextNode>("coinsText");
            if (_coinsText == null) throw new ViewVerificationException("Can not find field _coinsText");
            _levelText = _render.BfSearch<BitmapTextNode>("levelText");
            if (_levelText == null) throw new ViewVerificationException("Can not find field _levelText");
            _itemBtn.Clicked += OnitemBtnClicked;
            
        }
        public void Modes_open_anim()
        {
            Log.Info("Sending event Modes open_anim");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("open_anim")));
        }

        /// <summary>
        /// When marshal is false the event is sent synchronously on the calling thread and nothing
        /// is logged. The default of true goes through ContextMarshaller.Marshal instead.
        /// </summary>
        public void Modes_open_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes open_anim");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("open_anim")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("open_anim"));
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
        /// Like the other Modes_* senders: logs, then queues the "start_anim" event through
        /// ContextMarshaller.MarshalAsync.
        /// </summary>
        public void Modes_start_anim()
        {
            Log.Info("Sending event Modes start_anim");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("start_anim")));
        }

        public void Modes_start_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes start_anim");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("start_anim")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("start_anim"));
            }
        }
        /// <summary>
        /// Queues the "hide" event to the Modes state machine through
        /// ContextMarshaller.MarshalAsync.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Forwards button clicks to itemBtnClicked subscribers and does nothing when there are
        /// none. Overrides must call this base method to keep the event flowing.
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
        /// Unsubscribes from the button before base disposal. The null guard keeps Dispose from
        /// throwing if the field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if(_itemBtn != null) _itemBtn.Clicked -= OnitemBtnClicked;
            base.Dispose(disposing);
        }
      
    }
}
