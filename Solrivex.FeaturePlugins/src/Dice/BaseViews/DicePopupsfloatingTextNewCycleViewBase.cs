/*
 * Wraps a scene node as a view: the constructor copies the root's bounds, adopts the root as its
 * only child and looks up a node named "Modes" beneath it. Construction fails with
 * ViewVerificationException if that node is not found. After that the Modes state machine can be
 * switched between "popup_show" and "popup_empty", with async-marshalled, sync-marshalled or
 * direct senders.
 */
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
        public class DicePopupsfloatingTextNewCycleViewBase : Node
        {
    
            /// <summary>
            /// Set only in InitializeComponent, so SceneRoot returns null until the constructor
            /// reaches that step.
            /// </summary>
            protected Node _root;
            public Node SceneRoot {
                get { return _root; }
            }
            protected Node _modes;
            public Node Modes {
                get { return _modes; }
            }
            public readonly string SceneRootName = "Root";
            public readonly string ModesName = "Modes";
            /// <summary>
            /// Popup0Count matches the two names in Popup0Collection; formatting PopupFormat with
            /// "show" gives "popup_show", the value of PopupShowState, and "empty" gives
            /// PopupEmptyState.
            /// </summary>
            public readonly int Popup0Count = 2;
            public readonly string PopupFormat = "popup_{0}";
            public readonly string PopupShowState = "popup_show";
            public readonly string PopupEmptyState = "popup_empty";
            public static readonly string[] Popup0Collection = { "show", "empty" };
            private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger($"{nameof(DicePopupsfloatingTextNewCycleViewBase)}");
            
            /// <summary>
            /// The root takes the wrapper's place as a child.
            /// </summary>
            public DicePopupsfloatingTextNewCycleViewBase(Node root) :
		        base(root.Game, root.ContentManager)
            {
                Log.Trace("Constructor");
                
                // The wrapper takes the root's rectangle so it covers the same area as the node it
                // adopts.
                BoundingRect = root.BoundingRect;
                
                AddChild(root);
                
                
                // Runs after AddChild, so the root is already parented when the Modes search takes
                // place.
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
            /// Without the Modes node the event senders below would have no target, so the check
            /// turns that case into an exception.
            /// </summary>
            private void InitializeComponent(Node root)
            {
                _root = root;
                
                _modes = _root.BfSearch<Node>(ModesName);
                if (_modes == null)
                    throw new ViewVerificationException("Can not find field _modes");
            }

            public void Modes_popup_show()
            {
                Log.Info("Sending event Modes popup_show");
                ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_show")); });
            }
            /// <summary>
            /// The marshal=false branch sends directly and without logging.
            /// </summary>
            public void Modes_popup_show_Sync(bool marshal = true)
            {
                if (marshal)
                {
		            Log.Info("Sending event Modes popup_show");
                    ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_show")); });
                }
                else
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_show"));
                }
            }
            public void Modes_popup_empty()
            {
                Log.Info("Sending event Modes popup_empty");
                ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_empty")); });
            }
            public void Modes_popup_empty_Sync(bool marshal = true)
            {
                if (marshal)
                {
		            Log.Info("Sending event Modes popup_empty");
                    ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_empty")); });
                }
                else
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("popup_empty"));
                }
            }
        }
}
