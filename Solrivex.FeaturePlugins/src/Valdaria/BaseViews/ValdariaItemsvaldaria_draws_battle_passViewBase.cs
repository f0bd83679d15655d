/*
 * Wraps a scene subtree for this draws item. The constructor copies the root's bounds, adds the
 * root as a child, and resolves itemTextStates and, inside it, the draws text node. It throws
 * ViewVerificationException if either node is missing. Three method pairs send hide_anim, hide or
 * show to the itemTextStates state machine. The plain form goes through
 * ContextMarshaller.MarshalAsync; the _Sync form marshals through ContextMarshaller.Marshal or
 * sends directly on the caller's thread.
 */
using System.Diagnostics.CodeAnalysis;

using Newtonsoft.Json.Linq;
using Autofac;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;

namespace Solrivex.FeaturePlugins.Valdaria.BaseViews
{
    public class ValdariaItemsvaldaria_draws_battle_passViewBase : Node
    {
        /// <summary>
        /// Static logger shared by all instances, named after this class.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ValdariaItemsvaldaria_draws_battle_passViewBase");
        protected Node _root;
        protected Node _itemTextStates;
        protected BitmapTextNode _draws;
        
        public Node SceneRoot { get { return _root; } }
        public Node ItemTextStates { get { return _itemTextStates; } }
        public BitmapTextNode Draws { get { return _draws; } }
        
        /// <summary>
        /// The root's Game and ContentManager are read in the base call, so root must be non-null.
        /// A failed lookup throws out of the constructor after the root is already attached.
        /// </summary>
        public ValdariaItemsvaldaria_draws_battle_passViewBase(Node root)
            : base(root.Game, root.ContentManager)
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
        /// draws is searched for only under itemTextStates, so a scene with draws placed elsewhere
        /// fails verification.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
    
            _itemTextStates = _root.BfSearch<Node>("itemTextStates");
    
            if(_itemTextStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _itemTextStates");
    
            _draws = _itemTextStates.BfSearch<BitmapTextNode>("draws");
    
            if(_draws == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _draws");
        
        }
    

        /// <summary>
        /// hide_anim and hide are distinct event strings; which state each leads to is decided by
        /// the node's state machine, not here.
        /// </summary>
        public void itemTextStates_hide_anim()
        {
            Log.Info("Sending event itemTextStates hide_anim");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
            });
        }

        /// <summary>
        /// With marshal false the event is sent on the calling thread at once and no log line is
        /// written.
        /// </summary>
        public void itemTextStates_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {                
                Log.Info("Sending event itemTextStates hide_anim");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
                });
            }
            else
            {                
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
            }
        }
    
        public void itemTextStates_hide()
        {
            Log.Info("Sending event itemTextStates hide");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
        }

        public void itemTextStates_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {                
                Log.Info("Sending event itemTextStates hide");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
            }
            else
            {                
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
    
        /// <summary>
        /// Sends "show"; like the hide methods, it does not check the current state first.
        /// </summary>
        public void itemTextStates_show()
        {
            Log.Info("Sending event itemTextStates show");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
            });
        }

        public void itemTextStates_show_Sync(bool marshal = true)
        {
            if (marshal)
            {                
                Log.Info("Sending event itemTextStates show");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
                });
            }
            else
            {                
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
    }
    
}
