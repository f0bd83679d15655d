/*
 * Wraps a battle pass item scene. The constructor adopts the root, finds itemTextStates under it
 * and the amount text node under itemTextStates, and throws ViewVerificationException if either
 * one is absent. The remaining methods send hide_anim, hide or show to the itemTextStates state
 * machine; each is offered as a MarshalAsync call and as a _Sync call that can skip marshalling.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;

using MetroLog;

using Solrivex.Common.View;



namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews
{
    public class ScratchCardItemsscratch_cards_cocktails_battle_passViewBase : Node
    {
        protected Node                                   _root;
        /// <summary>
        /// Every event this class sends goes to this container's state machine; Amount is found
        /// beneath it rather than directly under the root.
        /// </summary>
        protected Node                                   _itemTextStates;
        protected BitmapTextNode                         _amount;

        public Node                                      SceneRoot
        {
            get => _root;
        }
        
        public Node                                      ItemTextStates
        {
            get => _itemTextStates;
        }
        
        public BitmapTextNode                            Amount
        {
            get => _amount;
        }
        
        public ScratchCardItemsscratch_cards_cocktails_battle_passViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// amount is searched only below itemTextStates, so an amount node placed elsewhere under
        /// the root fails verification even if it exists. _itemTextStates is checked first because
        /// searching from a null container would throw NullReferenceException instead of the
        /// descriptive exception.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            
            this._itemTextStates = this._root.BfSearch<Node>("itemTextStates");
            if (this._itemTextStates == null) throw new ViewVerificationException("Can not find field _itemTextStates");
            
            this._amount = this._itemTextStates.BfSearch<BitmapTextNode>("amount");
            if (this._amount == null) throw new ViewVerificationException("Can not find field _amount");
        }
        
        /// <summary>
        /// hide_anim and hide are separate event names; what each one does is defined by the
        /// scene's state machine, not here.
        /// </summary>
        public void itemTextStates_hide_anim()
        {
            Log.Info("Sending event itemTextStates hide_anim");

            ContextMarshaller.MarshalAsync(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
        }
        
        /// <summary>
        /// With marshal false, the event is sent directly with no log line; with true, it goes
        /// through ContextMarshaller.Marshal.
        /// </summary>
        public void itemTextStates_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates hide_anim");

                ContextMarshaller.Marshal(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
            }
        }
        
        public void itemTextStates_hide()
        {
            Log.Info("Sending event itemTextStates hide");

            ContextMarshaller.MarshalAsync(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        public void itemTextStates_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates hide");

                ContextMarshaller.Marshal(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        /// <summary>
        /// Hands show to MarshalAsync. Together with the two hide variants, these are the only
        /// strings that reach itemTextStates.
        /// </summary>
        public void itemTextStates_show()
        {
            Log.Info("Sending event itemTextStates show");

            ContextMarshaller.MarshalAsync(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        
        public void itemTextStates_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates show");

                ContextMarshaller.Marshal(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ScratchCardItemsscratch_cards_cocktails_battle_passViewBase");
    }
}
