/*
 * Wraps a scene node as a view. The constructor copies the node's bounds, adds the node as a
 * child, then looks up the nodes named amount and textItemStates beneath it, throwing
 * ViewVerificationException if either is missing. Derived classes and callers reach those nodes
 * through the protected fields or the read-only accessors. The textItemStates methods send the
 * text_off or main_text_on event to that node's state machine in one of three ways: queued through
 * ContextMarshaller.MarshalAsync, through ContextMarshaller.Marshal, or directly when marshal is
 * false.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System.Diagnostics.CodeAnalysis;
using Pulse.Utils;
namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews
{
    /// <summary>
    /// class: ScratchCardItemsscratch_cards_cocktails_po_itemViewBase
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ScratchCardItemsscratch_cards_cocktails_po_itemViewBase : Node
    {
        #region Private static fields
        /// <summary>
        /// ScratchCardItemsscratch_cards_cocktails_po_itemViewBase logger
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ScratchCardItemsscratch_cards_cocktails_po_itemViewBase");
        #endregion
        #region Protected members used in derived classes
        /// <summary>
        /// Scene Root of component
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Binded node [amount]
        /// </summary>
        protected BitmapTextNode _amount;
        /// <summary>
        /// Binded node [textItemStates]
        /// </summary>
        protected Node _textItemStates;
        #endregion
        #region Public accessors
        /// <summary>
        /// Scene Root of component
        /// </summary>
        public Node SceneRoot
        {
            // Set once by InitializeComponent from the constructor argument, so this is the same
            // node that was added as a child.
            get { return _root; }
        }
        /// <summary>
        /// Binded node [amount]
        /// </summary>
        public BitmapTextNode Amount
        {
            // Not null after construction, because InitializeComponent throws when no
            // BitmapTextNode named amount is found.
            get { return _amount; }
        }
        /// <summary>
        /// Binded node [textItemStates]
        /// </summary>
        public Node TextItemStates
        {
            // Looked up by name as a plain Node; only its StateMachine is used here, by the event
            // methods below.
            get { return _textItemStates; }
        }
        #endregion
        #region Constructor/destructor
		/// <summary>
		/// class: ScratchCardItemsscratch_cards_cocktails_po_itemViewBase constructor
		/// </summary>
        public ScratchCardItemsscratch_cards_cocktails_po_itemViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // A null root never reaches this line, because it already fails at root.Game in the
            // base constructor call.
            Log.Trace("Constructor");

            // The wrapper takes the same bounding rectangle as the node it wraps.
            BoundingRect = root.BoundingRect;

            AddChild(root);
            // Throws ViewVerificationException if amount or textItemStates is missing, so a scene
            // without them cannot produce this view.
            InitializeComponent(root);
        }
        #endregion
        #region Lifecycle
        /// <summary>
        /// Component initialization function
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Component deinitialization function
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        
		/// <summary>
		/// Searches and binds nodes by name
		/// </summary>
        private void InitializeComponent(Node root)
        {
             _root = root;
             _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");

             _textItemStates = _root.BfSearch<Node>("textItemStates");
            if (_textItemStates == null) throw new ViewVerificationException("Can not find field _textItemStates");

        }
        
        /// <summary>
        /// Node [textItemStates] available events:
        /// text_off
        /// main_text_on
        /// </summary>
        public void textItemStates_text_off()
        {
            Log.Info("Sending event textItemStates text_off");
            // The event is not sent here but inside the lambda handed to
            // ContextMarshaller.MarshalAsync with Game, so the log line above comes first.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                 // Each call builds a new ParamEvent carrying the event name, which must be one
                 // the state machine handles: text_off or main_text_on.
                 _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off"));
            });
        }
        
        /// <summary>
        /// Node [textItemStates] available events:
        /// text_off
        /// main_text_on
        /// </summary>
        public void textItemStates_text_off_Sync(bool marshal = true)
        {
            // marshal defaults to true, which sends through ContextMarshaller.Marshal rather than
            // MarshalAsync. With false, the event is sent directly on the calling thread.
            if (marshal)
            {
                Log.Info("Sending event textItemStates text_off");
                ContextMarshaller.Marshal(Game, () =>
                {
                     _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off"));
                });
            }
            else
            {
                 // Direct path: no marshalling and no log entry.
                 _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off"));
            }
        }
        
        /// <summary>
        /// Node [textItemStates] available events:
        /// text_off
        /// main_text_on
        /// </summary>
        public void textItemStates_main_text_on()
        {
            Log.Info("Sending event textItemStates main_text_on");
            // Same pattern as textItemStates_text_off, carrying the main_text_on event name
            // instead.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                 _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on"));
            });
        }
        
        /// <summary>
        /// Node [textItemStates] available events:
        /// text_off
        /// main_text_on
        /// </summary>
        public void textItemStates_main_text_on_Sync(bool marshal = true)
        {
            // Mirrors textItemStates_text_off_Sync: passing false skips both the log and
            // ContextMarshaller.
            if (marshal)
            {
                Log.Info("Sending event textItemStates main_text_on");
                ContextMarshaller.Marshal(Game, () =>
                {
                     _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on"));
                });
            }
            else
            {
                 _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on"));
            }
        }
        #endregion
    }
}
