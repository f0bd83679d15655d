/*
 * Wraps a piggy bank break battle pass scene tree, resolves one itemTextStates node under the
 * root, and sends it hide_anim, hide or show events. The constructor attaches the root, copies its
 * bounds and throws ViewVerificationException if itemTextStates is absent. Each event has a queued
 * form through ContextMarshaller.MarshalAsync and a _Sync form that uses ContextMarshaller.Marshal
 * or, with marshal false, a direct call with no log line.
 */
using MetroLog;
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    public class GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_battle_passViewBase : Node
    {
        protected Node _root;
        protected Node _itemTextStates;

        public Node SceneRoot { get { return _root; } }
        public Node ItemTextStates { get { return _itemTextStates; } }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_battle_passViewBase");

        public GalacticAdventureItemsgalactic_adventure_chips_piggy_bank_break_battle_passViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            this.AddChild(root);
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
        /// A single lookup runs under the root. The null check means the event methods never
        /// dereference a node that was not found.
        /// </summary>
        private void InitializeComponent(Node root) 
        {
            _root = root;
            
            _itemTextStates = _root.BfSearch<Node>("itemTextStates");
            if (_itemTextStates == null) throw new ViewVerificationException("Can not find field _itemTextStates");
 
        }
        
        /// <summary>
        /// hide_anim and hide are separate event strings, and which one a caller picks is passed
        /// unchanged to the node's state machine.
        /// </summary>
        public void itemTextStates_hide_anim()
        {
            Log.Info("Sending event itemTextStates hide_anim");
            ContextMarshaller.MarshalAsync(this.Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>( "hide_anim")));
        }
        
        /// <summary>
        /// When marshal is false, this method skips both the log line and ContextMarshaller.
        /// </summary>
        public void itemTextStates_hide_anim_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event itemTextStates hide_anim");
                ContextMarshaller.Marshal(this.Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>( "hide_anim")));
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>( "hide_anim"));
            }
        }
        
        public void itemTextStates_hide()
        {
            Log.Info("Sending event itemTextStates hide");
            ContextMarshaller.MarshalAsync(this.Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>( "hide")));
        }
        
        public void itemTextStates_hide_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event itemTextStates hide");
                ContextMarshaller.Marshal(this.Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>( "hide")));
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>( "hide"));
            }
        }
        
        /// <summary>
        /// show uses the same queued pattern as the two hide events.
        /// </summary>
        public void itemTextStates_show()
        {
            Log.Info("Sending event itemTextStates show");
            ContextMarshaller.MarshalAsync(this.Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>( "show")));
        }
        
        /// <summary>
        /// With marshal true (the default), the send is logged and goes through
        /// ContextMarshaller.Marshal. With false, SendEvent is called on the current thread.
        /// </summary>
        public void itemTextStates_show_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event itemTextStates show");
                ContextMarshaller.Marshal(this.Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>( "show")));
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>( "show"));
            }
        }
        
    }
}
