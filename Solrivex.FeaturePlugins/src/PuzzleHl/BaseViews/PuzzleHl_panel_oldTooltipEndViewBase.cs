/*
 * Wraps a scene subtree in a Node and binds a three-level chain of descendants: tooltip, then
 * endTooltip inside it, then the timerTxt text node inside that. The constructor resolves the
 * chain level by level and throws ViewVerificationException at the first missing link, so a built
 * instance has all three. The event methods send string events to two separate state machines:
 * show and hide go to tooltip, and the timer-end and empty states go to endTooltip. Each send goes
 * through ContextMarshaller with Game, unless a Sync variant is called with marshal false.
 */
#pragma warning disable 1591

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
    using Autofac;
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse;
    using Pulse.Scene;
    using Pulse.Components;
    using Pulse.Events;
    ///<summary>
    ///GENERATED FROM PreviewID=FeaturePlugins.PuzzleHl.BaseViews.PuzzleHl_panel_oldTooltipEndViewBaseCS
    ///</summary>
    public class PuzzleHl_panel_oldTooltipEndViewBase : Node
    {       
        
        ///<summary>
        ///Node: _root
        ///</summary>	
        protected Node _root;
		
        ///<summary>
        ///Node: root::tooltip
        ///</summary>	
        protected Node _tooltip;
        
        /// <summary>
        /// The constructor's root, stored before the lookups begin.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }
        
        ///Property Tooltip

        public Node Tooltip
        {
            get { return _tooltip; }
        }
        
        ///<summary>
        ///Node: root::tooltip::endTooltip
        ///</summary>	
        protected Node _endTooltip;
        
        ///Property EndTooltip

        public Node EndTooltip
        {
            get { return _endTooltip; }
        }
        
        ///<summary>
        ///Node: root::tooltip::endTooltip::timerTxt
        ///</summary>	
        protected BitmapTextNode _timerTxt;
        
        ///Property TimerTxt

        public BitmapTextNode TimerTxt
        {
            // Found two levels down, under endTooltip, so callers get the text node already typed.
            get { return _timerTxt; }
        }
        
        /// <summary>
        /// Game and ContentManager come from the root, and BoundingRect is copied so the wrapper
        /// matches the hosted content's area.
        /// </summary>
        public PuzzleHl_panel_oldTooltipEndViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            // The root is attached first, so it is already a child if a lookup later throws.
            this.AddChild(root);                         
            // A missing node makes ViewVerificationException escape the constructor.
            this.InitializeComponent(root);
        }
        
        /// <summary>
        /// Only traces; initialization is Node's.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");                             
            base.OnInitialize();                        
        }
                
        /// <summary>
        /// Only traces; teardown is Node's.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();      
        }
        
        /// <summary>
        /// Each search starts from the node found one step earlier (root, then tooltip, then
        /// endTooltip), so a missing tooltip throws before endTooltip is searched. The message
        /// names the first field that could not be filled.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            
                        
            _tooltip = _root.BfSearch<Node>("tooltip");
            if(_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");        
            _endTooltip = _tooltip.BfSearch<Node>("endTooltip");
            if(_endTooltip == null) throw new ViewVerificationException("Can not find field _endTooltip");        
            _timerTxt = _endTooltip.BfSearch<BitmapTextNode>("timerTxt");
            if(_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");        
        }
        
        public void tooltip_show_tooltip()
        {
            Log.Info("Sending event tooltip show_tooltip");
            // The lambda captures this; _tooltip is read when ContextMarshaller runs it, not at
            // call time.
            ContextMarshaller.MarshalAsync(Game, ()=>{_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip"));});
        }
        
        /// <summary>
        /// Uses ContextMarshaller.Marshal instead of MarshalAsync; with marshal false the event is
        /// sent on the calling thread and not logged.
        /// </summary>
        public void tooltip_show_tooltip_Sync(bool marshal = true)
        {            
            if (marshal == true)
            {            
                Log.Info("Sending event tooltip show_tooltip");
                ContextMarshaller.Marshal(this.Game, () =>{_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip"));});
            }            
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip"));            
            }
        }
        
        /// <summary>
        /// hide_tooltip goes to the same tooltip machine as show_tooltip, so that machine's
        /// transitions decide the order in which these calls take effect.
        /// </summary>
        public void tooltip_hide_tooltip()
        {
            Log.Info("Sending event tooltip hide_tooltip");
            ContextMarshaller.MarshalAsync(Game, ()=>{_tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"));});
        }
        
        public void tooltip_hide_tooltip_Sync(bool marshal = true)
        {            
            if (marshal == true)
            {            
                Log.Info("Sending event tooltip hide_tooltip");
                ContextMarshaller.Marshal(this.Game, () =>{_tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"));});
            }            
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"));            
            }
        }
        
        /// <summary>
        /// Targets endTooltip's own state machine, not tooltip's.
        /// </summary>
        public void endTooltip_show_regular_timer_end()
        {
            Log.Info("Sending event endTooltip show_regular_timer_end");
            ContextMarshaller.MarshalAsync(Game, ()=>{_endTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_regular_timer_end"));});
        }
        
        public void endTooltip_show_regular_timer_end_Sync(bool marshal = true)
        {            
            if (marshal == true)
            {            
                Log.Info("Sending event endTooltip show_regular_timer_end");
                ContextMarshaller.Marshal(this.Game, () =>{_endTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_regular_timer_end"));});
            }            
            else
            {
                _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_regular_timer_end"));            
            }
        }
        
        /// <summary>
        /// "empty" is sent to endTooltip only; tooltip's machine does not receive it.
        /// </summary>
        public void endTooltip_empty()
        {
            Log.Info("Sending event endTooltip empty");
            ContextMarshaller.MarshalAsync(Game, ()=>{_endTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));});
        }
        
        /// <summary>
        /// marshal defaults to true; only that path writes the Info entry.
        /// </summary>
        public void endTooltip_empty_Sync(bool marshal = true)
        {            
            if (marshal == true)
            {            
                Log.Info("Sending event endTooltip empty");
                ContextMarshaller.Marshal(this.Game, () =>{_endTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));});
            }            
            else
            {
                _endTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));            
            }
        }
        
        /// <summary>
        /// Static, so it is initialized before the constructor's first Log.Trace.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(PuzzleHl_panel_oldTooltipEndViewBase));
    }
}
#pragma warning restore 1591
