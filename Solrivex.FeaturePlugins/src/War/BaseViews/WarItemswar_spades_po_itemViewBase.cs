/*
 * Wraps a scene subtree that must contain an amount text node and a node named textItemStates. It
 * lets callers switch that node's states by sending text_off or main_text_on to its state machine.
 * Construction copies the root's game, content manager and bounds, adds the root as a child and
 * resolves both nodes, throwing ViewVerificationException at the first one missing. Each state
 * event has an asynchronous method using MarshalAsync and a _Sync method whose marshal flag picks
 * between Marshal and a direct send.
 */
using Solrivex.Shared.Utils;
using Solrivex.BaseViews;
using Solrivex.Common;
using Solrivex.Common.View;
using Autofac;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Facebook;
using Newtonsoft.Json.Linq;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public class WarItemswar_spades_po_itemViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WarItemswar_spades_po_itemViewBase");
        #region Declarations & Properties

        protected Node _root = null;
        protected BitmapTextNode _amount = null;
        /// <summary>
        /// Looked up as a plain Node, not a button or text node; only its StateMachine is used
        /// here.
        /// </summary>
        protected Node _textItemStates = null;

        public Node SceneRoot {
            get { return _root; }
        }

        public BitmapTextNode Amount {
            get { return _amount;}
        }

        public Node TextItemStates {
            get { return _textItemStates;}
        }

        #endregion
        #region Constructors & Disposer

        public WarItemswar_spades_po_itemViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            this.BoundingRect = root.BoundingRect;
            AddChild(root);
            this.InitializeComponent(root);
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

        #endregion
        #region Component Methods

        private void InitializeComponent(Node root)
        {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
            _textItemStates = _root.BfSearch<Node>("textItemStates");
            if (_textItemStates == null) throw new ViewVerificationException("Can not find field _textItemStates");

        }
        /// <summary>
        /// Hands the send to MarshalAsync with Game, so the method returns nothing and the state
        /// change goes through the game's marshaller.
        /// </summary>
        public void textItemStates_text_off()
        {
            Log.Info("Sending event textItemStates text_off");
            Pulse.ContextMarshaller.MarshalAsync(Game, (() => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off"))));
        }

        /// <summary>
        /// Passing false skips both marshalling and the log line and sends text_off from the
        /// caller's thread.
        /// </summary>
        public void textItemStates_text_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event textItemStates text_off");
                Pulse.ContextMarshaller.Marshal(Game, (() => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off"))));
            }
            else
            {
                 _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off"));
            }
        }
        /// <summary>
        /// Mirror of textItemStates_text_off for main_text_on; nothing here enforces an order
        /// between the two events.
        /// </summary>
        public void textItemStates_main_text_on()
        {
            Log.Info("Sending event textItemStates main_text_on");
            Pulse.ContextMarshaller.MarshalAsync(Game, (() => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on"))));
        }

        public void textItemStates_main_text_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event textItemStates main_text_on");
                Pulse.ContextMarshaller.Marshal(Game, (() => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on"))));
            }
            else
            {
                 _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on"));
            }
        }

        #endregion
    }
}
