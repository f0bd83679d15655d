/*
 * Wraps a loaded scene subtree in its own node, finds the child nodes it needs by name, and sends
 * string events to the itemTextStates state machine. The constructor copies the root's bounding
 * rect, adds the root as a child and calls InitializeComponent. InitializeComponent searches
 * breadth-first for "itemTextStates" and "amount" and throws ViewVerificationException if either
 * is missing, so every built instance has both. Each event has two methods: the plain one sends
 * through ContextMarshaller.MarshalAsync, and the _Sync one uses Marshal, or calls SendEvent
 * directly when marshal is false.
 */
using Pulse;
using Pulse.Utils;
using Pulse.Components;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using Solrivex.Common.View;
using MetroLog;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews
{
    public class SnakesAndLaddersItemssnakes_and_ladders_dice_battle_passViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _itemTextStates;
        protected Pulse.Scene.BitmapTextNode _amount;

        public Pulse.Scene.Node SceneRoot => _root;
        public Pulse.Scene.Node ItemTextStates => _itemTextStates;
        public Pulse.Scene.BitmapTextNode Amount => _amount;

        #region Extensions

        /// <summary>
        /// A single static logger, named after the class, is shared by every instance.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SnakesAndLaddersItemssnakes_and_ladders_dice_battle_passViewBase");

        #endregion

        /// <summary>
        /// The base node gets the root's Game and ContentManager. InitializeComponent runs last, so
        /// a missing child throws only after the root has already been added as a child.
        /// </summary>
        public SnakesAndLaddersItemssnakes_and_ladders_dice_battle_passViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            //Set root bounding rect
            this.BoundingRect = root.BoundingRect;

            //Add root graph to graph
            AddChild(root);

            //Initialize components
            InitializeComponent(root);
        }

        /// <summary>
        /// Only adds a trace line and then defers to the base lifecycle; the same is true of
        /// OnDeinitialize.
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

        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root         = root;

            //Search _itemTextStates
            _itemTextStates = _root.BfSearch<Pulse.Scene.Node>("itemTextStates");
            if (_itemTextStates == null) throw new ViewVerificationException("Can not find field _itemTextStates");

            //Search _amount
            _amount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
        }

        //State machine controls

        public void itemTextStates_hide_anim()
        {
            Log.Info("Sending event itemTextStates hide_anim");
            // The send is wrapped in a lambda and handed to MarshalAsync with this node's Game,
            // unlike the _Sync variant, which uses Marshal.
            ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
            });
        }

        public void itemTextStates_hide_anim_Sync(bool marshal = true)
        {
            // With marshal set to false, nothing is logged and SendEvent runs directly in the
            // caller's context with no marshalling.
            if (marshal)
            {
                Log.Info("Sending event itemTextStates hide_anim");
                ContextMarshaller.Marshal(this.Game, () =>
                {
                    _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
                });
            }

            else 
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
            }
        }

        /// <summary>
        /// Same pattern as hide_anim, but sends the "hide" event.
        /// </summary>
        public void itemTextStates_hide()
        {
            Log.Info("Sending event itemTextStates hide");
            ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
        }

        public void itemTextStates_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates hide");
                ContextMarshaller.Marshal(this.Game, () =>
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
        /// Same pattern again, sending the "show" event to the same state machine.
        /// </summary>
        public void itemTextStates_show()
        {
            Log.Info("Sending event itemTextStates show");
            ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
            });
        }

        public void itemTextStates_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates show");
                ContextMarshaller.Marshal(this.Game, () =>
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
