/*
 * Wraps a loaded scene node as an item view that exposes an amount text and a textItemStates node
 * driven by string events. Construction adopts the root as a child and resolves both named nodes
 * beneath it, throwing ViewVerificationException if either is missing. The text_off and
 * main_text_on events each get two methods. One queues the send through Game.MarshalAsync; the
 * _Sync one sends through Game.Marshal or directly.
 */
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Graphics;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;
namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    public class CandylandMagicItemcandy_land_magic_chips_po_itemViewBase : Node
    {
        static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicItemcandy_land_magic_chips_po_itemViewBase");
        protected Node _root;
        protected BitmapTextNode _amount;
        /// <summary>
        /// Typed as a plain Node, because only its StateMachine is used here.
        /// </summary>
        protected Node _textItemStates;
        public Node SceneRoot
        {
            get { return _root; }
        }

        public BitmapTextNode Amount
        {
            get { return _amount; }
        }

        public Node TextItemStates
        {
            get { return _textItemStates; }
        }

        public CandylandMagicItemcandy_land_magic_chips_po_itemViewBase(Node root)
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
        /// amount is searched before textItemStates, so when both are missing the exception names
        /// _amount.
        /// </summary>
        void InitializeComponent(Node root)
        {
_root = root;
_amount = _root.BfSearch<BitmapTextNode>("amount");
if(_amount == null) throw new ViewVerificationException("Can not find field _amount");
_textItemStates = _root.BfSearch<Node>("textItemStates");
if(_textItemStates == null) throw new ViewVerificationException("Can not find field _textItemStates");
        }
        /// <summary>
        /// The delegate runs later through Game.MarshalAsync and reads _textItemStates at that
        /// point.
        /// </summary>
        public void textItemStates_text_off()
        {
            Log.Info("Sending event textItemStates text_off");
            Game.MarshalAsync(delegate { _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")); });
        }

        /// <summary>
        /// Passing false skips Game.Marshal and the log line and sends on the calling thread.
        /// </summary>
        public void textItemStates_text_off_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event textItemStates text_off");
                Game.Marshal(delegate { _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")); });
            }
            else {
                _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off"));
            }
        }
        public void textItemStates_main_text_on()
        {
            Log.Info("Sending event textItemStates main_text_on");
            Game.MarshalAsync(delegate { _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")); });
        }

        public void textItemStates_main_text_on_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event textItemStates main_text_on");
                Game.Marshal(delegate { _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")); });
            }
            else {
                _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on"));
            }
        }
    }
}
