/*
 * Wraps a scene node so that callers can drive the state machine of one child, textItemStates,
 * with string events. The constructor copies the root's bounds, adds the root as a child and then
 * resolves textItemStates. Every send method uses that stored node, so no event can be sent until
 * construction has finished. Each event comes in a MarshalAsync form and a _Sync form, where the
 * marshal flag picks ContextMarshaller.Marshal or a direct send.
 */
using System.Collections.Concurrent;

using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

using Solrivex.Common;
using Solrivex.Common.View;
using Solrivex.Features;
using MetroLog;
using Pulse;
using Solrivex.Machines;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
    /// <summary>
    /// Wraps a po item and switches its "textItemStates" node between text_off and main_text_on. A
    /// missing node throws during construction.
    /// </summary>
    public class FishingItemsfishing_hl_hooks_piggy_bank_break_po_itemViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// This is the same node that is passed to the constructor and added as a child, and
        /// subclasses can reach it directly.
        /// </summary>
        protected Pulse.Scene.Node _root;
        public Pulse.Scene.Node SceneRoot => _root;

        /// <summary>
        /// Only InitializeComponent sets this, and the send methods use it without a null check.
        /// </summary>
        protected Pulse.Scene.Node _textItemStates;
        public Pulse.Scene.Node TextItemStates => _textItemStates;

        /// <summary>
        /// One static logger is shared by every instance of this class.
        /// </summary>
        private static readonly MetroLog.ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FishingItemsfishing_hl_hooks_piggy_bank_break_po_itemViewBase");

        /// <summary>
        /// root must not be null, because its Game and ContentManager are read before the body
        /// runs.
        /// </summary>
        public FishingItemsfishing_hl_hooks_piggy_bank_break_po_itemViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            // The root is attached before the lookup, so it is already a child if
            // InitializeComponent throws.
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
        /// Verification happens once, here. After construction, _textItemStates is never null.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _textItemStates = _root.BfSearch<Pulse.Scene.Node>("textItemStates");
            if(_textItemStates == null) throw new ViewVerificationException("Can not find field _textItemStates");
        }

        /// <summary>
        /// Sent asynchronously, so the text state changes on a later game-thread step and not
        /// before this method returns.
        /// </summary>
        public void textItemStates_text_off()
        {
            Log.Info("Sending event textItemStates text_off");
            // The lambda reads _textItemStates when it runs, not when it is queued.
            ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")));
        }

        /// <summary>
        /// marshal false sends the event on the caller's thread and does not log it.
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
        /// This goes to the same state machine as text_off, so a direct _Sync send made after an
        /// async call can be handled before the queued event.
        /// </summary>
        public void textItemStates_main_text_on()
        {
            Log.Info("Sending event textItemStates main_text_on");
            ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")));
        }

        /// <summary>
        /// Follows the same marshal rule as textItemStates_text_off_Sync.
        /// </summary>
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
