/*
 * Wraps a loaded scene node as an item view and finds two named children at construction: the
 * "amount" text node and the "textItemStates" node. The children are exposed through Amount and
 * TextItemStates. The "text_off" and "main_text_on" events go to the textItemStates state machine.
 * Plain methods marshal through ContextMarshaller.MarshalAsync; _Sync methods use
 * ContextMarshaller.Marshal, or send directly when marshal is false. Construction throws if either
 * child is missing, so a built instance always has both.
 */
using Solrivex.Features;
using Solrivex.Machines;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public class RedBeardTreasureItemspirates_hl_currency_po_itemViewBase : Node
    {
        protected Node _root;
        /// <summary>
        /// Resolved once by type and name, and non-null after a successful constructor, so Amount
        /// never returns null.
        /// </summary>
        protected BitmapTextNode _amount;
        /// <summary>
        /// Its StateMachine receives every event this class sends.
        /// </summary>
        protected Node _textItemStates;


        /// <summary>
        /// Gets ItemView root node.
        /// </summary>
        public Node SceneRoot => _root;

        /// <summary>
        /// Pulse.Scene.BitmapTextNode Amount.
        /// </summary>
        public BitmapTextNode Amount => _amount;

        /// <summary>
        /// Pulse.Scene.Node TextItemStates.
        /// </summary>
        public Node TextItemStates => _textItemStates;

        public RedBeardTreasureItemspirates_hl_currency_po_itemViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);
            // This runs after AddChild, so a missing child throws once root is already parented,
            // and no instance is returned.
            InitializeComponent(root);
        }

        /// <summary>
        /// Called when [initialize].
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
            
        }

        /// <summary>
        /// Called when [deinitialize].
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        private void InitializeComponent(Node root)
        {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _amount");
            _textItemStates = _root.BfSearch<Node>("textItemStates");
            if (_textItemStates == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _textItemStates");
        }

        /// <summary>
        /// Pulse.Scene.Node TextItemStates.
        /// </summary>
        public void textItemStates_text_off()
        {
            Log.Info("Sending event textItemStates text_off");

            // _textItemStates is read and the event is built inside the delegate, at the time it
            // is invoked.
            ContextMarshaller.MarshalAsync(Game, delegate { _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")); });
        }
        
        /// <summary>
        /// Pulse.Scene.Node TextItemStates.
        /// </summary>
        public void textItemStates_text_off_Sync(bool marshal = true)
        {
            // When marshal is false, the send happens on the caller's thread, skipping
            // ContextMarshaller and the Info log.
            if (marshal)
            {
                Log.Info("Sending event textItemStates text_off");

                ContextMarshaller.Marshal(Game, delegate { _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")); });
            }
            else
            {
                _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off"));
            }
        }
        
        /// <summary>
        /// Pulse.Scene.Node TextItemStates.
        /// </summary>
        public void textItemStates_main_text_on()
        {
            Log.Info("Sending event textItemStates main_text_on");

            // Same as text_off, but with the event string "main_text_on".
            ContextMarshaller.MarshalAsync(Game, delegate { _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")); });
        }
        
        /// <summary>
        /// Pulse.Scene.Node TextItemStates.
        /// </summary>
        public void textItemStates_main_text_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event textItemStates main_text_on");

                ContextMarshaller.Marshal(Game, delegate { _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")); });
            }
            else
            {
                _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on"));
            }
        }

        /// <summary>
        /// A static logger, named after the class and shared by all instances.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasureItemspirates_hl_currency_po_itemViewBase");
    }
}
