/*
 * Wraps a prebuilt scene subtree as a view node and sends "text_off" and "main_text_on" events to
 * the state machine of its required "textItemStates" node. The plain methods hand the send to
 * ContextMarshaller.MarshalAsync with Game. The _Sync methods use ContextMarshaller.Marshal, or
 * send directly when marshal is false.
 */
using Pulse;
using MetroLog;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    public class CandylandMagicItemcandy_land_magic_chips_piggy_bank_break_po_itemViewBase : Pulse.Scene.Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicItemcandy_land_magic_chips_piggy_bank_break_po_itemViewBase");

        protected Node _root;

        protected Node _textItemStates;

        public Pulse.Scene.Node SceneRoot { get { return _root; } }

        public Node TextItemStates { get { return _textItemStates; } }

        /// <summary>
        /// root's BoundingRect is copied and root is attached as a child; a missing
        /// "textItemStates" node then makes the constructor throw ViewVerificationException.
        /// </summary>
        public CandylandMagicItemcandy_land_magic_chips_piggy_bank_break_po_itemViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            this.BoundingRect = root.BoundingRect;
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
        /// The null check means TextItemStates and every event method can rely on _textItemStates
        /// being set.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _textItemStates = _root.BfSearch<Node>("textItemStates");
            if (_textItemStates == null) throw new ViewVerificationException("Can not find field _textItemStates");
        }

        public void textItemStates_text_off()
        {
            Log.Info("Sending event textItemStates text_off");
            ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")));
        }

        /// <summary>
        /// With marshal false, the event goes out immediately on the calling thread and no Info
        /// line is logged; the default of true keeps the marshalled path.
        /// </summary>
        public void textItemStates_text_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event textItemStates text_off");
                ContextMarshaller.Marshal(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")));
            }
            else
            {
                _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off"));
            }
        }

        /// <summary>
        /// Built like the text_off pair, sending "main_text_on"; the event object is created inside
        /// the lambda on each call.
        /// </summary>
        public void textItemStates_main_text_on()
        {
            Log.Info("Sending event textItemStates main_text_on");
            ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")));
        }

        public void textItemStates_main_text_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event textItemStates main_text_on");
                ContextMarshaller.Marshal(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")));
            }
            else
            {
                _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on"));
            }
        }


    }
}
