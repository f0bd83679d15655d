/*
 * Wraps a prebuilt scene node tree as a tooltip panel view. The constructor attaches the given
 * root as a child, copies its bounding rectangle and looks up one named node, halloweenTooltip. It
 * throws ViewVerificationException if that node is absent. Every other public method sends one
 * fixed string event to that node's state machine. The plain methods go through
 * ContextMarshaller.MarshalAsync; the _Sync forms go through ContextMarshaller.Marshal or call
 * SendEvent on the calling thread.
 */
using MetroLog;
using Solrivex.Common.View;
using Pulse.Scene;
using Solrivex.Common;
using Solrivex.Common.View;
using Solrivex.Network.Services;
using Solrivex.Network;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public class War_panelTooltipViewBase : Pulse.Scene.Node 
    {
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Assigned once in InitializeComponent, and non-null after the constructor returns, since
        /// a failed lookup throws.
        /// </summary>
        protected Pulse.Scene.Node _halloweenTooltip;
        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }    
        public Pulse.Scene.Node HalloweenTooltip
        {
            get { return _halloweenTooltip; }
        }    
        /// <summary>
        /// Uses the root's Game and ContentManager for the base node and adds the root as a child
        /// before the lookup. A missing halloweenTooltip therefore throws after the root is already
        /// attached.
        /// </summary>
        public War_panelTooltipViewBase(Pulse.Scene.Node root) : 
            base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        /// <summary>
        /// Only traces and then runs the base initialization; the deinitialize override mirrors
        /// this, logging before the base teardown.
        /// </summary>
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
        /// The search starts at the wrapped root, not at this wrapper. Renaming the
        /// halloweenTooltip node in the scene makes construction throw.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            this._root = root;
            this._halloweenTooltip = _root.BfSearch<Pulse.Scene.Node>("halloweenTooltip");
            if (this._halloweenTooltip == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _halloweenTooltip");

        }
        /// <summary>
        /// Being static, it is initialized before any constructor runs, so the constructor's trace
        /// call can use it despite the later declaration.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<Solrivex.FeaturePlugins.War.BaseViews.War_panelTooltipViewBase>();
        /// <summary>
        /// Sends the string tooltip_hide, which is distinct from the hide event that
        /// halloweenTooltip_hide sends. Each call builds a fresh ParamEvent and hands the send to
        /// MarshalAsync with Game.
        /// </summary>
        public void halloweenTooltip_tooltip_hide()
        {
            Log.Info("Sending event halloweenTooltip tooltip_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_hide")));
        }
        /// <summary>
        /// marshal defaults to true, which routes the send through ContextMarshaller.Marshal after
        /// an Info log. Passing false calls SendEvent directly and skips the log.
        /// </summary>
        public void halloweenTooltip_tooltip_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event halloweenTooltip tooltip_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => this._halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_hide")));
            }
            else
            {
                this._halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_hide"));
            }
        }
        public void halloweenTooltip_tooltip_show()
        {
            Log.Info("Sending event halloweenTooltip tooltip_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_show")));
        }
        public void halloweenTooltip_tooltip_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event halloweenTooltip tooltip_show");
                Pulse.ContextMarshaller.Marshal(Game, () => this._halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_show")));
            }
            else
            {
                this._halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_show"));
            }
        }
        /// <summary>
        /// The plain hide and show pair sends hide and show, separate from tooltip_hide and
        /// tooltip_show. The state machine receives whichever name the caller picks.
        /// </summary>
        public void halloweenTooltip_hide()
        {
            Log.Info("Sending event halloweenTooltip hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }
        public void halloweenTooltip_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event halloweenTooltip hide");
                Pulse.ContextMarshaller.Marshal(Game, () => this._halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else
            {
                this._halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }
        public void halloweenTooltip_show()
        {
            Log.Info("Sending event halloweenTooltip show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
        }
        public void halloweenTooltip_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event halloweenTooltip show");
                Pulse.ContextMarshaller.Marshal(Game, () => this._halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
            }
            else
            {
                this._halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }
        /// <summary>
        /// Sends the empty event. Modes_empty in the spades collect panel sends the same string,
        /// but here it goes to the halloweenTooltip state machine.
        /// </summary>
        public void halloweenTooltip_empty()
        {
            Log.Info("Sending event halloweenTooltip empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => this._halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
        }
        public void halloweenTooltip_empty_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event halloweenTooltip empty");
                Pulse.ContextMarshaller.Marshal(Game, () => this._halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
            }
            else
            {
                this._halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
            }
        }
    }
}
