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
    // Words_panelPackCollect


    public class Words_panelPackCollectViewBase : Node
    {
        /// <summary>
        /// One logger is shared by all instances of this view, and constructor, lifecycle and event
        /// sends all trace through it.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<Words_panelPackCollectViewBase>();

        protected Node _root;

        protected Node _modes;

        protected Node _snowflakeHolder;

        protected Node _bags;

        protected Node _blackout;
        

        public Node SceneRoot { get { return _root; } }

        
        public Node Modes { get { return _modes; } }

        public Node SnowflakeHolder { get { return _snowflakeHolder; } }

        public Node Bags { get { return _bags; } }

        public Node Blackout { get { return _blackout; } }



        /// <summary>
        /// The wrapper takes on root's game, content manager and bounding rect, so it occupies the
        /// same area as the scene it hosts.
        /// </summary>
        public Words_panelPackCollectViewBase (Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            
            // Root is attached before lookup, and InitializeComponent only searches below root, so
            // a failed lookup still leaves root parented under this node.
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
        /// Lookups run in order and stop at the first missing node with a
        /// ViewVerificationException. Modes is searched from root, and the three inner nodes only
        /// under Modes, so a node with the same name elsewhere in the scene is never bound.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            
            this._root = root;
            
            
            this._modes  = root.BfSearch<Node>("Modes");
            if (_modes == null )
                throw new ViewVerificationException("Can not find field _modes");
            
            this._snowflakeHolder  = _modes.BfSearch<Node>("snowflakeHolder");
            if (_snowflakeHolder == null )
                throw new ViewVerificationException("Can not find field _snowflakeHolder");
            
            this._bags  = _modes.BfSearch<Node>("bags");
            if (_bags == null )
                throw new ViewVerificationException("Can not find field _bags");
            
            this._blackout  = _modes.BfSearch<Node>("blackout");
            if (_blackout == null )
                throw new ViewVerificationException("Can not find field _blackout");
            
        }
        
        
        
        #region StateMachine Interface  "Modes"

 
        /// <summary>
        /// Asynchronously sends the [indicator] event to the "Modes" state machine.
        /// </summary>
        public void Modes_indicator()
        {
            Log.Info("Sending event Modes indicator");
            // MarshalAsync queues the send on the game context and returns at once, so the event
            // may not have reached the state machine when this method returns.
            ContextMarshaller.MarshalAsync(this.Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator")));
        }

        
        /// <summary>
        /// Synchronously sends the [indicator] event to the "Modes" state machine.
        /// </summary>
        public void Modes_indicator_Sync(bool marshal = true)
        {
            // Pass marshal false only when already on the game context, because the send then runs
            // on the caller's thread. That branch also skips the log line.
            if (marshal == true)
            {
                Log.Info("Sending event Modes indicator");
                // Marshal blocks the caller until the game context has run the send.
                ContextMarshaller.Marshal(this.Game, () =>
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator"));
            }
        }



        /// <summary>
        /// Asynchronously sends the [anim] event to the "Modes" state machine.
        /// </summary>
        public void Modes_anim()
        {
            Log.Info("Sending event Modes anim");
            ContextMarshaller.MarshalAsync(this.Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }

        
        /// <summary>
        /// Synchronously sends the [anim] event to the "Modes" state machine.
        /// </summary>
        public void Modes_anim_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event Modes anim");
                ContextMarshaller.Marshal(this.Game, () =>
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }



        /// <summary>
        /// Asynchronously sends the [empty] event to the "Modes" state machine.
        /// </summary>
        public void Modes_empty()
        {
            Log.Info("Sending event Modes empty");
            ContextMarshaller.MarshalAsync(this.Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        
        /// <summary>
        /// Synchronously sends the [empty] event to the "Modes" state machine.
        /// </summary>
        public void Modes_empty_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event Modes empty");
                ContextMarshaller.Marshal(this.Game, () =>
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }


        #endregion // StateMachine Interface "Modes"

        
        #region StateMachine Interface  "bags"

 
        /// <summary>
        /// Asynchronously sends the [bag_4] event to the "bags" state machine.
        /// </summary>
        public void bags_bag_4()
        {
            // The bag events are sent one at a time and by name, so there is no single call that
            // sets a bag count.
            Log.Info("Sending event bags bag_4");
            ContextMarshaller.MarshalAsync(this.Game, () =>
                _bags.StateMachine.SendEvent(new ParamEvent<string>("bag_4")));
        }

        
        /// <summary>
        /// Synchronously sends the [bag_4] event to the "bags" state machine.
        /// </summary>
        public void bags_bag_4_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event bags bag_4");
                ContextMarshaller.Marshal(this.Game, () =>
                    _bags.StateMachine.SendEvent(new ParamEvent<string>("bag_4")));
            }
            else
            {
                _bags.StateMachine.SendEvent(new ParamEvent<string>("bag_4"));
            }
        }



        /// <summary>
        /// Asynchronously sends the [bag_5] event to the "bags" state machine.
        /// </summary>
        public void bags_bag_5()
        {
            Log.Info("Sending event bags bag_5");
            ContextMarshaller.MarshalAsync(this.Game, () =>
                _bags.StateMachine.SendEvent(new ParamEvent<string>("bag_5")));
        }

        
        /// <summary>
        /// Synchronously sends the [bag_5] event to the "bags" state machine.
        /// </summary>
        public void bags_bag_5_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event bags bag_5");
                ContextMarshaller.Marshal(this.Game, () =>
                    _bags.StateMachine.SendEvent(new ParamEvent<string>("bag_5")));
            }
            else
            {
                _bags.StateMachine.SendEvent(new ParamEvent<string>("bag_5"));
            }
        }



        /// <summary>
        /// Asynchronously sends the [bag_2] event to the "bags" state machine.
        /// </summary>
        public void bags_bag_2()
        {
            Log.Info("Sending event bags bag_2");
            ContextMarshaller.MarshalAsync(this.Game, () =>
                _bags.StateMachine.SendEvent(new ParamEvent<string>("bag_2")));
        }

        
        /// <summary>
        /// Synchronously sends the [bag_2] event to the "bags" state machine.
        /// </summary>
        public void bags_bag_2_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event bags bag_2");
                ContextMarshaller.Marshal(this.Game, () =>
                    _bags.StateMachine.SendEvent(new ParamEvent<string>("bag_2")));
            }
            else
            {
                _bags.StateMachine.SendEvent(new ParamEvent<string>("bag_2"));
            }
        }



        /// <summary>
        /// Asynchronously sends the [bag_3] event to the "bags" state machine.
        /// </summary>
        public void bags_bag_3()
        {
            Log.Info("Sending event bags bag_3");
            ContextMarshaller.MarshalAsync(this.Game, () =>
                _bags.StateMachine.SendEvent(new ParamEvent<string>("bag_3")));
        }

        
        /// <summary>
        /// Synchronously sends the [bag_3] event to the "bags" state machine.
        /// </summary>
        public void bags_bag_3_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event bags bag_3");
                ContextMarshaller.Marshal(this.Game, () =>
                    _bags.StateMachine.SendEvent(new ParamEvent<string>("bag_3")));
            }
            else
            {
                _bags.StateMachine.SendEvent(new ParamEvent<string>("bag_3"));
            }
        }



        /// <summary>
        /// Asynchronously sends the [bag_1] event to the "bags" state machine.
        /// </summary>
        public void bags_bag_1()
        {
            Log.Info("Sending event bags bag_1");
            ContextMarshaller.MarshalAsync(this.Game, () =>
                _bags.StateMachine.SendEvent(new ParamEvent<string>("bag_1")));
        }

        
        /// <summary>
        /// Synchronously sends the [bag_1] event to the "bags" state machine.
        /// </summary>
        public void bags_bag_1_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event bags bag_1");
                ContextMarshaller.Marshal(this.Game, () =>
                    _bags.StateMachine.SendEvent(new ParamEvent<string>("bag_1")));
            }
            else
            {
                _bags.StateMachine.SendEvent(new ParamEvent<string>("bag_1"));
            }
        }


        #endregion // StateMachine Interface "bags"

        
        #region StateMachine Interface  "blackout"

 
        /// <summary>
        /// Asynchronously sends the [blackout_on] event to the "blackout" state machine.
        /// </summary>
        public void blackout_blackout_on()
        {
            // Blackout lives under Modes but has its own state machine, so these events never
            // reach the Modes state machine.
            Log.Info("Sending event blackout blackout_on");
            ContextMarshaller.MarshalAsync(this.Game, () =>
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on")));
        }

        
        /// <summary>
        /// Synchronously sends the [blackout_on] event to the "blackout" state machine.
        /// </summary>
        public void blackout_blackout_on_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event blackout blackout_on");
                ContextMarshaller.Marshal(this.Game, () =>
                    _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on")));
            }
            else
            {
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on"));
            }
        }



        /// <summary>
        /// Asynchronously sends the [blackout_off] event to the "blackout" state machine.
        /// </summary>
        public void blackout_blackout_off()
        {
            Log.Info("Sending event blackout blackout_off");
            ContextMarshaller.MarshalAsync(this.Game, () =>
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")));
        }

        
        /// <summary>
        /// Synchronously sends the [blackout_off] event to the "blackout" state machine.
        /// </summary>
        public void blackout_blackout_off_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event blackout blackout_off");
                ContextMarshaller.Marshal(this.Game, () =>
                    _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")));
            }
            else
            {
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
            }
        }


        #endregion // StateMachine Interface "blackout"

    }



}
