using System;
using System.Linq;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using Pulse.Events;

using Solrivex.Common.View;



namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    ///<Summary>
    /// auto generated class
    ///</Summary>
    public class ChristmasMagicPopupsCompletingBagViewBase:Node
    {
        /// <summary>
        /// root node class field
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Returns the root passed to the constructor, which is added as this node's only child
        /// before any lookups run.
        /// </summary>
        public Node SceneRoot{get{return _root;}}
        /// <summary>
        /// root child expose start modes> class field
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Non-null after construction, because the constructor throws when "Modes" is not found
        /// under the root.
        /// </summary>
        public Node Modes{get{return _modes;}}
        /// <summary>
        /// ShareChb class field of type CheckBoxNode
        /// </summary>
        protected CheckBoxNode _shareChb;
        /// <summary>
        /// Non-null after construction. It is found by a breadth-first search under Modes, not
        /// under the root, so the checkbox must sit inside the Modes subtree.
        /// </summary>
        public CheckBoxNode ShareChb{get{return _shareChb;}}
        /// <summary>
        /// okBtn class field of type ButtonNode
        /// </summary>
        protected ButtonNode _okBtn;
        public ButtonNode OkBtn{get{return _okBtn;}}
        /// <summary>
        /// prizeText class field of type BitmapTextNode
        /// </summary>
        protected BitmapTextNode _prizeText;
        public BitmapTextNode PrizeText{get{return _prizeText;}}
        /// <summary>
        /// factoryTextStates node class field
        /// </summary>
        protected Node _factoryTextStates;
        public Node FactoryTextStates{get{return _factoryTextStates;}}
        /// <summary>
        /// bagStates node class field
        /// </summary>
        protected Node _bagStates;
        public Node BagStates{get{return _bagStates;}}
        /// <summary>
        ///  action delegate for event ShareChbClicked
        /// </summary>
        public event Action ShareChbClicked;

        /// <summary>
        ///  action delegate for event okBtnClicked
        /// </summary>
        public event Action okBtnClicked;
        /// <summary>
        ///  Constructor of UI that accepts the scene tree root
        /// </summary>
        public ChristmasMagicPopupsCompletingBagViewBase (Node root) : base (root.Game, root.ContentManager)
        {
            // Runs before the root is attached. A ViewVerificationException thrown later still
            // leaves the root added as a child.
            Log.Trace ("Constructor");

            // update the bounding rect of popup base with that of the scenetree root
            BoundingRect = root.BoundingRect;

            // shortcut connection to node base
            AddChild (root);
            // initialize local class members.
            InitializeComponent (root);

        }

        /// <Summary>
        /// Function kind of overrides OnInitialized() - called when the node is activated
        /// </Summary>
        protected override void OnInitialize()
        {
            Log.Trace ("OnInitialize");

            base.OnInitialize();
        }

        /// <Summary>
        /// Function kind of overrides OnDeinitialized() - called when the node is deactivated
        /// </Summary>
        protected override void OnDeinitialize ()
        {
            Log.Trace ("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <Summary>
        /// Function to tap into scene tree nodes and invoke events. Get references of all named nodes from code behind.
        /// </Summary>
        private void InitializeComponent (Node root)
        {
            // scene tree nodes
            _root = root; // root node class field
			
            // Every later lookup searches under Modes, so this step must come first. If Modes is
            // missing, the constructor fails here before looking for any other node.
            _modes = _root.BfSearch<Node>("Modes"); // get Modes from SceneRoot
            if (_modes == null)
                throw new ViewVerificationException ("Can not find field _modes");
			
            // Breadth-first search returns the shallowest node with this name and type. If two
            // nodes share the name "ShareChb", the one nearer to Modes wins.
            _shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb"); // get ShareChb from Modes
            if (_shareChb == null)
                throw new ViewVerificationException ("Can not find field _shareChb");
			
            // A missing OK button aborts construction, so a view with an unwired button can never
            // exist.
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn"); // get okBtn from Modes
            if (_okBtn == null)
                throw new ViewVerificationException ("Can not find field _okBtn");
			
            _prizeText = _modes.BfSearch<BitmapTextNode>("prizeText"); // get prizeText from Modes
            if (_prizeText == null)
                throw new ViewVerificationException ("Can not find field _prizeText");
			
            // Receives the map_0, map_1 and map_2 events below. The names must match the states
            // defined in the scene for this node.
            _factoryTextStates = _modes.BfSearch<Node>("factoryTextStates"); // get factoryTextStates from Modes
            if (_factoryTextStates == null)
                throw new ViewVerificationException ("Can not find field _factoryTextStates");
			
            // Receives the bag_0 to bag_3 events below. An unknown event name is passed straight
            // to the state machine without any check here.
            _bagStates = _modes.BfSearch<Node>("bagStates"); // get bagStates from Modes
            if (_bagStates == null)
                throw new ViewVerificationException ("Can not find field _bagStates");
			
            //subscribe local delegate to button's clicked event
            _shareChb.Clicked += OnShareChbClicked;
			
            //subscribe local delegate to button's clicked event
            _okBtn.Clicked += OnokBtnClicked;
			
        }
		
        /////////////////////////////////////////////// Start Scene Actions //////////////////////////////////////////////////////////////

        /// <summary>
        /// sends state machine event for Modes with show action (0)
        /// </summary>
        public void Modes_show()
        {
            Log.Info ("Sending event Modes show");
            // Queued to the game context and returns immediately, so the state has not changed yet
            // when this method returns. Use Modes_show_Sync when the next step depends on the new
            // state.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent (new ParamEvent<string> ("show")));
        }
		/// <summary>
        /// sends state machine event for Modes with show action (1)
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            // With marshal false the event is sent on the calling thread and nothing is logged.
            // Only pass false when the caller is already on the game context.
            if(marshal)
            {
            Log.Info ("Sending event Modes show");
            // Marshal, unlike MarshalAsync, is used here so the call completes before returning.
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent (new ParamEvent<string> ("show")));
            }
            else
            {
            _modes.StateMachine.SendEvent (new ParamEvent<string> ("show"));
            }
        }
        /// <summary>
        /// sends state machine event for Modes with default action (0)
        /// </summary>
        public void Modes_default()
        {
            Log.Info ("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent (new ParamEvent<string> ("default")));
        }
		/// <summary>
        /// sends state machine event for Modes with default action (1)
        /// </summary>
        public void Modes_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info ("Sending event Modes default");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent (new ParamEvent<string> ("default")));
            }
            else
            {
            _modes.StateMachine.SendEvent (new ParamEvent<string> ("default"));
            }
        }
        
        /// <summary>
        /// sends state machine event for ShareChb with up action (0)
        /// </summary>
        public void ShareChb_up()
        {
            Log.Info ("Sending event ShareChb up");
            // The checkbox's own state machine receives "up". Sending it does not raise
            // ShareChbClicked, because only the Clicked subscription does.
            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent (new ParamEvent<string> ("up")));
        }
		/// <summary>
        /// sends state machine event for ShareChb with up action (1)
        /// </summary>
        public void ShareChb_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info ("Sending event ShareChb up");
            ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent (new ParamEvent<string> ("up")));
            }
            else
            {
            _shareChb.StateMachine.SendEvent (new ParamEvent<string> ("up"));
            }
        }
        /// <summary>
        /// sends state machine event for ShareChb with hide action (0)
        /// </summary>
        public void ShareChb_hide()
        {
            Log.Info ("Sending event ShareChb hide");
            // Hides the share checkbox through its state machine. Its Clicked subscription stays
            // in place until Dispose.
            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent (new ParamEvent<string> ("hide")));
        }
		/// <summary>
        /// sends state machine event for ShareChb with hide action (1)
        /// </summary>
        public void ShareChb_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info ("Sending event ShareChb hide");
            ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent (new ParamEvent<string> ("hide")));
            }
            else
            {
            _shareChb.StateMachine.SendEvent (new ParamEvent<string> ("hide"));
            }
        }
        
        /// <summary>
        /// sends state machine event for okBtn with sound_play action (0)
        /// </summary>
        public void okBtn_sound_play()
        {
            Log.Info ("Sending event okBtn sound_play");
            // Sound is driven by the OK button's state machine. Pair each sound_play with
            // sound_stop so the sound does not keep playing after the popup closes.
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent (new ParamEvent<string> ("sound_play")));
        }
		/// <summary>
        /// sends state machine event for okBtn with sound_play action (1)
        /// </summary>
        public void okBtn_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info ("Sending event okBtn sound_play");
            ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent (new ParamEvent<string> ("sound_play")));
            }
            else
            {
            _okBtn.StateMachine.SendEvent (new ParamEvent<string> ("sound_play"));
            }
        }
        /// <summary>
        /// sends state machine event for okBtn with sound_stop action (0)
        /// </summary>
        public void okBtn_sound_stop()
        {
            Log.Info ("Sending event okBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent (new ParamEvent<string> ("sound_stop")));
        }
		/// <summary>
        /// sends state machine event for okBtn with sound_stop action (1)
        /// </summary>
        public void okBtn_sound_stop_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info ("Sending event okBtn sound_stop");
            ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent (new ParamEvent<string> ("sound_stop")));
            }
            else
            {
            _okBtn.StateMachine.SendEvent (new ParamEvent<string> ("sound_stop"));
            }
        }
        
        /// <summary>
        /// sends state machine event for factoryTextStates with map_2 action (0)
        /// </summary>
        public void factoryTextStates_map_2()
        {
            Log.Info ("Sending event factoryTextStates map_2");
            // The three map events are separate states on one node. Sending several in a row
            // leaves the last one processed as the final state.
            ContextMarshaller.MarshalAsync(Game, () => _factoryTextStates.StateMachine.SendEvent (new ParamEvent<string> ("map_2")));
        }
		/// <summary>
        /// sends state machine event for factoryTextStates with map_2 action (1)
        /// </summary>
        public void factoryTextStates_map_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info ("Sending event factoryTextStates map_2");
            ContextMarshaller.Marshal(Game, () => _factoryTextStates.StateMachine.SendEvent (new ParamEvent<string> ("map_2")));
            }
            else
            {
            _factoryTextStates.StateMachine.SendEvent (new ParamEvent<string> ("map_2"));
            }
        }
        /// <summary>
        /// sends state machine event for factoryTextStates with map_1 action (0)
        /// </summary>
        public void factoryTextStates_map_1()
        {
            Log.Info ("Sending event factoryTextStates map_1");
            ContextMarshaller.MarshalAsync(Game, () => _factoryTextStates.StateMachine.SendEvent (new ParamEvent<string> ("map_1")));
        }
		/// <summary>
        /// sends state machine event for factoryTextStates with map_1 action (1)
        /// </summary>
        public void factoryTextStates_map_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info ("Sending event factoryTextStates map_1");
            ContextMarshaller.Marshal(Game, () => _factoryTextStates.StateMachine.SendEvent (new ParamEvent<string> ("map_1")));
            }
            else
            {
            _factoryTextStates.StateMachine.SendEvent (new ParamEvent<string> ("map_1"));
            }
        }
        /// <summary>
        /// sends state machine event for factoryTextStates with map_0 action (0)
        /// </summary>
        public void factoryTextStates_map_0()
        {
            Log.Info ("Sending event factoryTextStates map_0");
            ContextMarshaller.MarshalAsync(Game, () => _factoryTextStates.StateMachine.SendEvent (new ParamEvent<string> ("map_0")));
        }
		/// <summary>
        /// sends state machine event for factoryTextStates with map_0 action (1)
        /// </summary>
        public void factoryTextStates_map_0_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info ("Sending event factoryTextStates map_0");
            ContextMarshaller.Marshal(Game, () => _factoryTextStates.StateMachine.SendEvent (new ParamEvent<string> ("map_0")));
            }
            else
            {
            _factoryTextStates.StateMachine.SendEvent (new ParamEvent<string> ("map_0"));
            }
        }
        
        /// <summary>
        /// sends state machine event for bagStates with bag_2 action (0)
        /// </summary>
        public void bagStates_bag_2()
        {
            Log.Info ("Sending event bagStates bag_2");
            // The bag events run in the order 2, 3, 1, 0 in this file. Order here has no meaning,
            // since each sends one independent event.
            ContextMarshaller.MarshalAsync(Game, () => _bagStates.StateMachine.SendEvent (new ParamEvent<string> ("bag_2")));
        }
		/// <summary>
        /// sends state machine event for bagStates with bag_2 action (1)
        /// </summary>
        public void bagStates_bag_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info ("Sending event bagStates bag_2");
            ContextMarshaller.Marshal(Game, () => _bagStates.StateMachine.SendEvent (new ParamEvent<string> ("bag_2")));
            }
            else
            {
            _bagStates.StateMachine.SendEvent (new ParamEvent<string> ("bag_2"));
            }
        }
        /// <summary>
        /// sends state machine event for bagStates with bag_3 action (0)
        /// </summary>
        public void bagStates_bag_3()
        {
            Log.Info ("Sending event bagStates bag_3");
            ContextMarshaller.MarshalAsync(Game, () => _bagStates.StateMachine.SendEvent (new ParamEvent<string> ("bag_3")));
        }
		/// <summary>
        /// sends state machine event for bagStates with bag_3 action (1)
        /// </summary>
        public void bagStates_bag_3_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info ("Sending event bagStates bag_3");
            ContextMarshaller.Marshal(Game, () => _bagStates.StateMachine.SendEvent (new ParamEvent<string> ("bag_3")));
            }
            else
            {
            _bagStates.StateMachine.SendEvent (new ParamEvent<string> ("bag_3"));
            }
        }
        /// <summary>
        /// sends state machine event for bagStates with bag_1 action (0)
        /// </summary>
        public void bagStates_bag_1()
        {
            Log.Info ("Sending event bagStates bag_1");
            ContextMarshaller.MarshalAsync(Game, () => _bagStates.StateMachine.SendEvent (new ParamEvent<string> ("bag_1")));
        }
		/// <summary>
        /// sends state machine event for bagStates with bag_1 action (1)
        /// </summary>
        public void bagStates_bag_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info ("Sending event bagStates bag_1");
            ContextMarshaller.Marshal(Game, () => _bagStates.StateMachine.SendEvent (new ParamEvent<string> ("bag_1")));
            }
            else
            {
            _bagStates.StateMachine.SendEvent (new ParamEvent<string> ("bag_1"));
            }
        }
        /// <summary>
        /// sends state machine event for bagStates with bag_0 action (0)
        /// </summary>
        public void bagStates_bag_0()
        {
            Log.Info ("Sending event bagStates bag_0");
            ContextMarshaller.MarshalAsync(Game, () => _bagStates.StateMachine.SendEvent (new ParamEvent<string> ("bag_0")));
        }
		/// <summary>
        /// sends state machine event for bagStates with bag_0 action (1)
        /// </summary>
        public void bagStates_bag_0_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info ("Sending event bagStates bag_0");
            ContextMarshaller.Marshal(Game, () => _bagStates.StateMachine.SendEvent (new ParamEvent<string> ("bag_0")));
            }
            else
            {
            _bagStates.StateMachine.SendEvent (new ParamEvent<string> ("bag_0"));
            }
        }
        
         //////////////////////////////////////// End Scene Actions. /////////////////////////////////////

        /// <summary>
        ///  method that invokes the local and assigned event for the button
        /// </summary>

        protected virtual void OnShareChbClicked ()
        {
            Log.Info ("ShareChbClicked");
            // Copying the handler to a local first would close a gap where the last subscriber
            // unsubscribes between this check and the call.
            if (ShareChbClicked != null) {
                ShareChbClicked();
            }
        }

        /// <summary>
        ///  method that invokes the local and assigned event for the button
        /// </summary>

        protected virtual void OnokBtnClicked ()
        {
            Log.Info ("okBtnClicked");
            // Raised only from the button's Clicked event. Handlers run synchronously on the
            // thread that raised Clicked.
            if (okBtnClicked != null) {
                okBtnClicked();
            }
        }
        /// <summary>
        /// Function to Dispose and remove delegates.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            Log.Trace ("Dispose");
            // unsubscribe
            if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;

            // The base is disposed after unsubscribing, so no click can reach this instance while
            // its children are being torn down.
            base.Dispose(disposing);
        }

        /// <summary>
        /// One logger is shared by all instances. Its name is the fixed class name, so subclasses
        /// log under this name too.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger ("ChristmasMagicPopupsCompletingBagViewBase");
    }

}
