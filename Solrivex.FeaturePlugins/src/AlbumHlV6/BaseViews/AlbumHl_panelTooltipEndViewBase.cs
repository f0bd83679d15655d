/*
 * Wraps a loaded scene root as a view node and resolves three nodes: a tooltip node, an endTooltip
 * node inside it and a timerTxt bitmap text node inside that. It exposes them through read-only
 * properties. The constructor borrows the root's Game and ContentManager, copies its bounding
 * rectangle and adds it as a child before the lookups, which throw ViewVerificationException at
 * the first missing name. The remaining methods come in pairs that send one fixed
 * ParamEvent<string> to the tooltip or endTooltip state machine, either through ContextMarshaller
 * or, in the _Sync form with marshal false, straight from the caller.
 */
#pragma warning disable 0109
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;
using MetroLog;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    public class AlbumHl_panelTooltipEndViewBase : Node
    {
        /// <summary>
        /// Assigned only during construction and non-null once the constructor returns. _timerTxt
        /// is typed as BitmapTextNode, so a node named timerTxt of another type fails the lookup.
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
        /// Takes over the root's bounds and parent services. If a lookup fails, the exception
        /// escapes here and no view is returned.
        /// </summary>
        public AlbumHl_panelTooltipEndViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// The lookups form a chain: tooltip under the root, endTooltip under tooltip, and timerTxt
        /// under endTooltip. The scene must nest them in that order, and each lookup only runs
        /// after the one before it succeeds.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _tooltip = _root.BfSearch<Node>("tooltip"); if(_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");
            _endTooltip = _tooltip.BfSearch<Node>("endTooltip"); if(_endTooltip == null) throw new ViewVerificationException("Can not find field _endTooltip");
            _timerTxt = _endTooltip.BfSearch<BitmapTextNode>("timerTxt"); if(_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");
        }

        /// <summary>
        /// Logs, then passes ContextMarshaller.MarshalAsync the Game and a lambda that sends
        /// show_tooltip to the tooltip state machine.
        /// </summary>
        public void tooltip_show_tooltip()
        {
            Log.Info("Sending event tooltip show_tooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")));
        }

        /// <summary>
        /// marshal true routes the send through ContextMarshaller.Marshal. false calls SendEvent
        /// directly on the calling thread and writes no log entry. The other _Sync methods here
        /// behave the same way.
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
        /// Sends hide_tooltip to the tooltip node. Showing and hiding are separate events, and no
        /// visibility flag is kept here.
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
        /// Sends show_regular_timer_end to the endTooltip node rather than to tooltip. No text is
        /// written into timerTxt by this call.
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
        /// Sends show_regular_end to the endTooltip node through MarshalAsync.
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
        /// Sends the empty event to endTooltip.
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
        /// Initialized before any constructor runs, so the trace calls in the constructor already
        /// have a logger.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHl_panelTooltipEndViewBase");
    }
}
