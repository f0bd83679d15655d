/*
 * Builds a view node around a loaded scene root and resolves a tooltip node, an endTooltip node
 * nested in it and a timerTxt bitmap text node nested in that. The constructor reuses the root's
 * Game and ContentManager, copies its bounds and adds it as a child before resolving the names. A
 * missing name raises ViewVerificationException, so a finished instance always holds all three
 * references. The event methods come in pairs, each sending one fixed ParamEvent<string> to the
 * tooltip or endTooltip state machine through ContextMarshaller, or directly when a _Sync method
 * is given marshal false.
 */
#pragma warning disable 0109
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;
using MetroLog;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    public class AlbumHl_panelTooltipEnd_verticalViewBase : Node
    {
        /// <summary>
        /// Filled once by InitializeComponent. Because a lookup failure throws, these are never
        /// null on a constructed view.
        /// </summary>
        protected Node _root;
        protected Node _tooltip;
        protected Node _endTooltip;
        protected BitmapTextNode _timerTxt;

        public Node SceneRoot { get { return _root; }}
        public Node Tooltip { get { return _tooltip; }}
        public Node EndTooltip { get { return _endTooltip; }}
        public BitmapTextNode TimerTxt { get { return _timerTxt; }}

        /// <summary>
        /// The wrapper matches the root's BoundingRect and owns the root as its child. A failed
        /// lookup ends construction with an exception.
        /// </summary>
        public AlbumHl_panelTooltipEnd_verticalViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Each search starts from the node found just before it: tooltip from the root, endTooltip
        /// from tooltip, and timerTxt from endTooltip. Reordering these lines would search a field
        /// that is still null.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _tooltip = _root.BfSearch<Node>("tooltip"); if(_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");
            _endTooltip = _tooltip.BfSearch<Node>("endTooltip"); if(_endTooltip == null) throw new ViewVerificationException("Can not find field _endTooltip");
            _timerTxt = _endTooltip.BfSearch<BitmapTextNode>("timerTxt"); if(_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");
        }

        /// <summary>
        /// Writes an Info entry, then hands ContextMarshaller.MarshalAsync the Game and a lambda
        /// that sends show_tooltip to the tooltip node.
        /// </summary>
        public void tooltip_show_tooltip()
        {
            Log.Info("Sending event tooltip show_tooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")));
        }

        /// <summary>
        /// The default true uses ContextMarshaller.Marshal. false sends on the caller's thread
        /// without logging. All the _Sync methods below follow this pattern.
        /// </summary>
        public void tooltip_show_tooltip_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event tooltip show_tooltip");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip"));
            }
        }

        /// <summary>
        /// Sends hide_tooltip. Each call sends a new event whether or not the tooltip was shown.
        /// </summary>
        public void tooltip_hide_tooltip()
        {
            Log.Info("Sending event tooltip hide_tooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
        }

        public void tooltip_hide_tooltip_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event tooltip hide_tooltip");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"));
            }
        }

        /// <summary>
        /// Sends show_regular_timer_end to endTooltip. The timerTxt node is exposed for callers but
        /// is not touched by this method.
        /// </summary>
        public void endTooltip_show_regular_timer_end()
        {
            Log.Info("Sending event endTooltip show_regular_timer_end");
            ContextMarshaller.MarshalAsync(Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_regular_timer_end")));
        }

        public void endTooltip_show_regular_timer_end_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event endTooltip show_regular_timer_end");
                ContextMarshaller.Marshal(Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_regular_timer_end")));
            }
            else
            {
                _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_regular_timer_end"));
            }
        }

        /// <summary>
        /// Sends show_regular_end to endTooltip through MarshalAsync.
        /// </summary>
        public void endTooltip_show_regular_end()
        {
            Log.Info("Sending event endTooltip show_regular_end");
            ContextMarshaller.MarshalAsync(Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_regular_end")));
        }

        public void endTooltip_show_regular_end_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event endTooltip show_regular_end");
                ContextMarshaller.Marshal(Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_regular_end")));
            }
            else
            {
                _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_regular_end"));
            }
        }

        /// <summary>
        /// Sends empty to the endTooltip state machine.
        /// </summary>
        public void endTooltip_empty()
        {
            Log.Info("Sending event endTooltip empty");
            ContextMarshaller.MarshalAsync(Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void endTooltip_empty_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event endTooltip empty");
                ContextMarshaller.Marshal(Game, () => _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// Static initialization runs before the constructor is first used, so the logger is ready
        /// for its trace call.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHl_panelTooltipEnd_verticalViewBase");
    }
}
