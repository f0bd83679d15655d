/*
 * Wraps a given scene node as a child of a new Pulse.Scene.Node, exposing its duration text node
 * and a node named textItemStates whose StateMachine switches the item's text. InitializeComponent
 * looks up duration first and then textItemStates, and throws ViewVerificationException on the
 * first one missing. The event methods send text_off or main_text_on to that state machine, either
 * through ContextMarshaller or directly.
 */
using Pulse.Scene;
using Pulse;
using Solrivex.Common.Logging;
using Solrivex.Shared;
using Solrivex.Common.View;
using Autofac;
using MetroLog;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;

using Solrivex.Machines;
using Solrivex.BaseViews;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public class DiceItemsice_dice_booster_po_itemViewBase : Pulse.Scene.Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("DiceItemsice_dice_booster_po_itemViewBase");

    	protected Pulse.Scene.Node _root;    	
        protected Pulse.Scene.BitmapTextNode _duration;
    	protected Pulse.Scene.Node _textItemStates;    	
    	public Pulse.Scene.Node SceneRoot { get { return _root; } } 
        public Pulse.Scene.BitmapTextNode Duration { get { return _duration; } } 
    	public Pulse.Scene.Node TextItemStates { get { return _textItemStates; } } 
    	
        public readonly string SceneRootName = "Root";
        public readonly string DurationName = "duration";
        public readonly string TextItemStatesName = "textItemStates";
        /// <summary>
        /// These names equal the event strings sent below, yet the methods use their own literals,
        /// so editing a field here changes nothing that is sent.
        /// </summary>
        public readonly string TextOffState = "text_off";
        public readonly string MainTextOnState = "main_text_on";
        
        public DiceItemsice_dice_booster_po_itemViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {  			
            Log.Trace("Constructor");
            
            this.BoundingRect = root.BoundingRect;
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

        #region Component Init
        private void InitializeComponent(Pulse.Scene.Node root) {

            _root = root;
            
            _duration = _root.BfSearch<Pulse.Scene.BitmapTextNode>("duration");
            if (_duration == null)
            	throw new ViewVerificationException("Can not find field _duration");
            
            _textItemStates = _root.BfSearch<Pulse.Scene.Node>("textItemStates");
            if (_textItemStates == null)
            	throw new ViewVerificationException("Can not find field _textItemStates");
        }
        #endregion ComponentInit

        /// <summary>
        /// Hands the text_off send to ContextMarshaller.MarshalAsync with Game. The log line is
        /// written in the caller before the hand-off.
        /// </summary>
        public void textItemStates_text_off()
        {
            Log.Info("Sending event textItemStates text_off");

            ContextMarshaller.MarshalAsync(this.Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")));
        }

        /// <summary>
        /// Marshals through ContextMarshaller.Marshal by default. Passing false sends straight to
        /// the state machine from the caller, with no log entry.
        /// </summary>
        public void textItemStates_text_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event textItemStates text_off");

                ContextMarshaller.Marshal(this.Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")));
            }
            else
            {
                _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off"));
            }
        }

        public void textItemStates_main_text_on()
        {
            Log.Info("Sending event textItemStates main_text_on");

            ContextMarshaller.MarshalAsync(this.Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")));
        }

        /// <summary>
        /// Same two paths as the text_off variant, sending main_text_on instead.
        /// </summary>
        public void textItemStates_main_text_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event textItemStates main_text_on");

                ContextMarshaller.Marshal(this.Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")));
            }
            else
            {
                _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on"));
            }
        }
    }
}
