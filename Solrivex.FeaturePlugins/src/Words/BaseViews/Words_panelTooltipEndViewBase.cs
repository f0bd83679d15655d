/*
 * Wraps a loaded scene root in a view node that exposes a tooltip subtree and drives its state
 * machine. The constructor copies the root's bounding rect, adds the root as a child, then
 * resolves a chain of named nodes: tooltip under the root, tooltipType under tooltip, and the
 * timerTxt text node under tooltipType. Construction throws ViewVerificationException unless all
 * three are found. The event methods send show_tooltip or hide_tooltip to the tooltip node's state
 * machine, either through ContextMarshaller or directly.
 */
using Pulse;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Components;
using MetroLog;
using System.Diagnostics;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
    // VIEW-CODE 
    // Words_panelTooltipEnd


    public class Words_panelTooltipEndViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<Words_panelTooltipEndViewBase>();

        protected Node _root;

        protected Node _tooltip;

        protected Node _tooltipType;

        protected BitmapTextNode _timerTxt;
        

        public Node SceneRoot { get { return _root; } }

        
        public Node Tooltip { get { return _tooltip; } }

        public Node TooltipType { get { return _tooltipType; } }

        public BitmapTextNode TimerTxt { get { return _timerTxt; } }



        /// <summary>
        /// The root must be non-null, because its Game and ContentManager are read for the base
        /// call before the body runs.
        /// </summary>
        public Words_panelTooltipEndViewBase (Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            
            AddChild(root);
            
            
            // This runs after AddChild, so the lookups start from a root already attached here,
            // and a missing name throws out of the constructor.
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
        /// Each search starts from the node found just before it, so the scene must nest tooltip,
        /// tooltipType and timerTxt in that order; the first missing name throws and leaves the
        /// later fields unset.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            
            this._root = root;
            
            
            this._tooltip  = root.BfSearch<Node>("tooltip");
            if (_tooltip == null )
                throw new ViewVerificationException("Can not find field _tooltip");
            
            this._tooltipType  = _tooltip.BfSearch<Node>("tooltipType");
            if (_tooltipType == null )
                throw new ViewVerificationException("Can not find field _tooltipType");
            
            this._timerTxt = _tooltipType.BfSearch<BitmapTextNode>("timerTxt");
            if (_timerTxt == null )
                throw new ViewVerificationException("Can not find field _timerTxt" );
            
        }
        
        
        
        #region StateMachine Interface  "tooltip"

 
        /// <summary>
        /// Asynchronously sends the [show_tooltip] event to the "tooltip" state machine.
        /// </summary>
        public void tooltip_show_tooltip()
        {
            Log.Info("Sending event tooltip show_tooltip");
            ContextMarshaller.MarshalAsync(this.Game, () =>
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")));
        }

        
        /// <summary>
        /// Synchronously sends the [show_tooltip] event to the "tooltip" state machine.
        /// </summary>
        public void tooltip_show_tooltip_Sync(bool marshal = true)
        {
            // With marshal true, the send goes through ContextMarshaller.Marshal with this.Game
            // and is logged; with false, SendEvent is called directly on the calling thread and
            // nothing is logged.
            if (marshal == true)
            {
                Log.Info("Sending event tooltip show_tooltip");
                ContextMarshaller.Marshal(this.Game, () =>
                    _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip"));
            }
        }



        /// <summary>
        /// Asynchronously sends the [hide_tooltip] event to the "tooltip" state machine.
        /// </summary>
        public void tooltip_hide_tooltip()
        {
            Log.Info("Sending event tooltip hide_tooltip");
            ContextMarshaller.MarshalAsync(this.Game, () =>
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
        }

        
        /// <summary>
        /// Synchronously sends the [hide_tooltip] event to the "tooltip" state machine.
        /// </summary>
        public void tooltip_hide_tooltip_Sync(bool marshal = true)
        {
            // This follows the same marshal split as the show method, but sends hide_tooltip
            // instead.
            if (marshal == true)
            {
                Log.Info("Sending event tooltip hide_tooltip");
                ContextMarshaller.Marshal(this.Game, () =>
                    _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"));
            }
        }


        #endregion // StateMachine Interface "tooltip"

    }



}
