/*
 * Wraps a loaded scene node and binds a BitmapTextNode named "amount" and a node named
 * "textItemStates". It switches the state machine of textItemStates between text_off and
 * main_text_on. The constructor adopts the root's game, content manager and bounding rect, adds
 * the root as a child, then resolves both nodes and throws ViewVerificationException if either is
 * missing. Each state has an async sender through ContextMarshaller.MarshalAsync. It also has a
 * _Sync sender that uses ContextMarshaller.Marshal, or with marshal false sends directly.
 */
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

using Solrivex.Common.View;

using MetroLog;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public class DiceItemsice_dice_dice_po_itemViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.BitmapTextNode _amount;
        protected Pulse.Scene.Node _textItemStates;

        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        public Pulse.Scene.BitmapTextNode Amount { get { return _amount; } }
        public Pulse.Scene.Node TextItemStates { get { return _textItemStates; } }

        public readonly string SceneRootName = "Root";
        public readonly string AmountName = "amount";
        public readonly string TextItemStatesName = "textItemStates";
        /// <summary>
        /// Sent as the ParamEvent payload by the matching sender pair below.
        /// </summary>
        public readonly string TextOffState = "text_off";
        public readonly string MainTextOnState = "main_text_on";

        public DiceItemsice_dice_dice_po_itemViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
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
        /// Both searches start at the root. The amount check runs first, so its exception is the
        /// one raised when both nodes are absent.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _amount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if (_amount == null)
                throw new ViewVerificationException("Can not find field _amount");
            _textItemStates = _root.BfSearch<Pulse.Scene.Node>("textItemStates");
            if (_textItemStates == null)
                throw new ViewVerificationException("Can not find field _textItemStates");
        }

        /// <summary>
        /// Only queues the send. The lambda reads _textItemStates.StateMachine when the marshalled
        /// delegate runs.
        /// </summary>
        public void textItemStates_text_off()
        {
            Log.Info("Sending event textItemStates text_off");
            ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>(TextOffState)));
        }

        /// <summary>
        /// Passing false skips both the marshaller and the Info line and sends on the caller's
        /// thread. main_text_on behaves the same way.
        /// </summary>
        public void textItemStates_text_off_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event textItemStates text_off");
                ContextMarshaller.Marshal(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>(TextOffState)));
            }
            else
            {
                _textItemStates.StateMachine.SendEvent(new ParamEvent<string>(TextOffState));
            }
        }

        public void textItemStates_main_text_on()
        {
            Log.Info("Sending event textItemStates main_text_on");
            ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>(MainTextOnState)));
        }

        public void textItemStates_main_text_on_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event textItemStates main_text_on");
                ContextMarshaller.Marshal(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>(MainTextOnState)));
            }
            else
            {
                _textItemStates.StateMachine.SendEvent(new ParamEvent<string>(MainTextOnState));
            }
        }

        /// <summary>
        /// Static, so it is ready before the constructor's first trace.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DiceItemsice_dice_dice_po_itemViewBase");
    }
}
