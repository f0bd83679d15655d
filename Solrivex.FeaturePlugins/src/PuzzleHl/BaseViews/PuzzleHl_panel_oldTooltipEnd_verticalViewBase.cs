/*
 * Takes a scene subtree, adds it as a child Node, and resolves tooltip, its inner endTooltip, and
 * the timerTxt text node within endTooltip, each searched from its parent. If any link is absent,
 * construction fails with ViewVerificationException, so every field is set on a built instance.
 * Callers switch tooltip between shown and hidden, and endTooltip between its timer-end and empty
 * states, through event methods. These post string events via ContextMarshaller with Game, or
 * directly when a Sync variant gets marshal false.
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
    ///GENERATED FROM PreviewID=FeaturePlugins.PuzzleHl.BaseViews.PuzzleHl_panel_oldTooltipEnd_verticalViewBaseCS
    ///</summary>
    public class PuzzleHl_panel_oldTooltipEnd_verticalViewBase : Node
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
        /// Root subtree from the constructor, assigned before the lookups run.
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
            // Found under endTooltip as a BitmapTextNode, so it comes back typed for text updates.
            get { return _timerTxt; }
        }
        
        /// <summary>
        /// The base takes the root's Game and ContentManager, and copying BoundingRect gives the
        /// wrapper the root's bounds.
        /// </summary>
        public PuzzleHl_panel_oldTooltipEnd_verticalViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            // Attached before lookups, so the root is a child even if a lookup throws.
            this.AddChild(root);                         
            // Missing nodes make the constructor throw ViewVerificationException.
            this.InitializeComponent(root);
        }
        
        /// <summary>
        /// Trace only; Node does the initialization.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");                             
            base.OnInitialize();                        
        }
                
        /// <summary>
        /// Trace only; Node does the teardown.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();      
        }
        
        /// <summary>
        /// The chain root, tooltip, endTooltip, timerTxt is searched one level at a time, each from
        /// the node found before it. The first absent node throws, and deeper searches never run.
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
            // The send happens when ContextMarshaller runs the lambda, which reads _tooltip then.
            ContextMarshaller.MarshalAsync(Game, ()=>{_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip"));});
        }
        
        /// <summary>
        /// Blocking marshal via ContextMarshaller.Marshal when marshal is true; otherwise it calls
        /// SendEvent at once with no log line.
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
        /// Sends hide_tooltip to the tooltip machine that show_tooltip also drives.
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
        /// endTooltip has its own state machine, separate from tooltip's.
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
        /// Sends "empty" only to endTooltip's machine.
        /// </summary>
        public void endTooltip_empty()
        {
            Log.Info("Sending event endTooltip empty");
            ContextMarshaller.MarshalAsync(Game, ()=>{_endTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));});
        }
        
        /// <summary>
        /// Only the marshaled path logs; marshal false sends silently on the calling thread.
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
        /// A static field, so it is ready before any constructor's Log.Trace call.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(PuzzleHl_panel_oldTooltipEnd_verticalViewBase));
    }
}
#pragma warning restore 1591
