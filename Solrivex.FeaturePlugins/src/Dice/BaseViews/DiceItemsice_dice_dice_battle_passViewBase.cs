/*
 * Wraps a scene node as a view that holds an itemTextStates container node and an amount text node
 * found inside it. The constructor copies the root's bounds, adds the root as a child and finds
 * both nodes, throwing ViewVerificationException if either is missing. Three pairs of methods send
 * hide_anim, hide and show events to the container's state machine. One method of each pair uses
 * ContextMarshaller.MarshalAsync; the _Sync method uses ContextMarshaller.Marshal or sends
 * directly. It subscribes to no node events and does not override Dispose.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;
using Pulse.Input;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public class DiceItemsice_dice_dice_battle_passViewBase : Node
    {
        protected Node _root;
        protected Node _itemTextStates;
        protected BitmapTextNode _amount;

        public Node SceneRoot
        {
            get
            {
                return _root;
            }
        }
        public Node ItemTextStates
        {
            get
            {
                return _itemTextStates;
            }
        }
        public BitmapTextNode Amount
        {
            get
            {
                return _amount;
            }
        }

        /// <summary>
        /// These name fields repeat the search strings, but InitializeComponent uses its own
        /// copies, so editing a field does not change the lookup.
        /// </summary>
        public readonly string SceneRootName = "Root";
        public readonly string ItemTextStatesName = "itemTextStates";
        public readonly string AmountName = "amount";

        /// <summary>
        /// These are the event strings that the itemTextStates_* methods send to _itemTextStates'
        /// state machine.
        /// </summary>
        public readonly string HideAnimState = "hide_anim";
        public readonly string HideState = "hide";
        public readonly string ShowState = "show";

        public DiceItemsice_dice_dice_battle_passViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");            
            
            // The root is added as a child before the lookups run, so a failed lookup throws with
            // the root already attached.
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
        /// _amount is searched from _itemTextStates, not from _root. The amount node must therefore
        /// sit below itemTextStates in the scene; if it is moved elsewhere, construction throws.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
                        
            _itemTextStates = _root.BfSearch<Node>("itemTextStates");
            if(_itemTextStates == null)
            {
                throw new ViewVerificationException("Can not find field _itemTextStates");
            }
            
            _amount = _itemTextStates.BfSearch<BitmapTextNode>("amount");
            if(_amount == null)
            {
                throw new ViewVerificationException("Can not find field _amount");
            }

        }
        
        /// <summary>
        /// The send is handed to ContextMarshaller.MarshalAsync with Game, and the log line is
        /// written first on the calling thread.
        /// </summary>
        public void itemTextStates_hide_anim()
        {
            Log.Info("Sending event itemTextStates hide_anim");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>(HideAnimState));
            });
        }

        /// <summary>
        /// With marshal false, the event is sent at once on the calling thread with no log line.
        /// The hide and show _Sync methods below do the same.
        /// </summary>
        public void itemTextStates_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates hide_anim");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>(HideAnimState));
                });
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>(HideAnimState));
            }
        }

        public void itemTextStates_hide()
        {
            Log.Info("Sending event itemTextStates hide");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>(HideState));
            });
        }

        public void itemTextStates_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates hide");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>(HideState));
                });
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>(HideState));
            }
        }

        public void itemTextStates_show()
        {
            Log.Info("Sending event itemTextStates show");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>(ShowState));
            });
        }

        public void itemTextStates_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates show");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>(ShowState));
                });
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>(ShowState));
            }
        }

        /// <summary>
        /// Because this field is static, its initializer runs before any constructor, so the
        /// constructor's Log.Trace call can use it.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DiceItemsice_dice_dice_battle_passViewBase");
    }
}
