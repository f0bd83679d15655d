/*
 * Wraps a loaded scene subtree as a popup view: the constructor adopts the given root node, copies
 * its bounds and resolves a fixed set of named descendant nodes into protected fields, throwing
 * ViewVerificationException as soon as one is missing. The read-only properties hand those same
 * nodes to derived classes and callers. Every public trigger method sends one fixed string
 * ParamEvent to the StateMachine of rank, grandPrizeController or explosionFXController. It does
 * so by queuing through ContextMarshaller.MarshalAsync, by passing the send to
 * ContextMarshaller.Marshal, or by sending directly when the caller turns marshalling off. Clicks
 * on okBtn reach the okBtnClicked event through an overridable handler, and Dispose detaches that
 * handler before base disposal.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    /// <summary>
    /// The view is itself a Node that holds the scene root as a child. All node fields are filled
    /// once in the constructor and are not reassigned anywhere in this class, so after construction
    /// each field is non-null.
    /// </summary>
    public class WarPopupsPopupCompleteNumbersViewBase : Node
    {
        /// <summary>
        /// Same object as the constructor's root argument; every search for a top-level child
        /// starts from here.
        /// </summary>
        protected Node _root;
        protected Node _rank;
        /// <summary>
        /// Serves as the search scope for explosionFXController, both booster holders and
        /// grandPrizeTxt. It must therefore be resolved before any of them.
        /// </summary>
        protected Node _grandPrizeController;
        protected Node _explosionFXController;
        /// <summary>
        /// Parent scope for _boosterHolder_0amount. The search for "amount" starts here, so the two
        /// holders can each contain a child with that same name without the lookups colliding.
        /// </summary>
        protected Node _boosterHolder_0;
        /// <summary>
        /// Text node found by the name "amount" under the first booster holder, not under the root.
        /// </summary>
        protected BitmapTextNode _boosterHolder_0amount;
        protected Node _boosterHolder_1;
        /// <summary>
        /// Same name "amount" as _boosterHolder_0amount, told apart only because this lookup starts
        /// from _boosterHolder_1.
        /// </summary>
        protected BitmapTextNode _boosterHolder_1amount;
        protected BitmapTextNode _grandPrizeTxt;
        /// <summary>
        /// Its Clicked event is wired to OnokBtnClicked during InitializeComponent and unwired in
        /// Dispose.
        /// </summary>
        protected ButtonNode _okBtn;

        /// <summary>
        /// Returns the root node passed to the constructor, which is also the child that the
        /// constructor adds to this view.
        /// </summary>
        public Node SceneRoot
        {
            get
            {
                return _root;
            }
        }
        /// <summary>
        /// Gets rank instance
        /// </summary>
        public Node Rank
        {
            get
            {
                return _rank;
            }
        }
        /// <summary>
        /// Gets grandPrizeController instance
        /// </summary>
        public Node GrandPrizeController
        {
            get
            {
                return _grandPrizeController;
            }
        }
        /// <summary>
        /// Gets explosionFXController instance
        /// </summary>
        public Node ExplosionFXController
        {
            get
            {
                return _explosionFXController;
            }
        }
        /// <summary>
        /// Gets boosterHolder_0 instance
        /// </summary>
        public Node BoosterHolder_0
        {
            get
            {
                return _boosterHolder_0;
            }
        }
        /// <summary>
        /// Gets boosterHolder_0amount instance
        /// </summary>
        public BitmapTextNode BoosterHolder_0amount
        {
            get
            {
                return _boosterHolder_0amount;
            }
        }
        /// <summary>
        /// Gets boosterHolder_1 instance
        /// </summary>
        public Node BoosterHolder_1
        {
            get
            {
                return _boosterHolder_1;
            }
        }
        /// <summary>
        /// Gets boosterHolder_1amount instance
        /// </summary>
        public BitmapTextNode BoosterHolder_1amount
        {
            get
            {
                return _boosterHolder_1amount;
            }
        }
        /// <summary>
        /// Gets grandPrizeTxt instance
        /// </summary>
        public BitmapTextNode GrandPrizeTxt
        {
            get
            {
                return _grandPrizeTxt;
            }
        }
        /// <summary>
        /// Gets okBtn instance
        /// </summary>
        public ButtonNode OkBtn
        {
            get
            {
                return _okBtn;
            }
        }
        /// <summary>
        /// Signal dispatched then okBtn clicked
        /// </summary>
        public event System.Action okBtnClicked;

        /// <summary>
        /// WarPopupsPopupCompleteNumbersViewBase view base constructor
        /// </summary>
        /// <param name="root">root node</param>
        public WarPopupsPopupCompleteNumbersViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // Log is a static readonly field. Static initializers run before the first instance
            // constructor, so Log can be used here even though it is declared at the end of the
            // class.
            Log.Trace("Constructor");
            // Copies the root's bounds onto this wrapper so that the wrapper reports the same
            // rectangle as the content it holds.
            BoundingRect = root.BoundingRect;
            // The root is attached before the field lookups run. If a lookup throws, the exception
            // leaves the constructor and no instance is returned to the caller.
            AddChild(root);
            // Any missing named node makes this call throw ViewVerificationException. The check is
            // strict, so a scene asset with any renamed node cannot be used to build this view.
            InitializeComponent(root);            
        }       

        /// <summary>
        /// Adds only a trace entry; all initialization work is left to the base Node.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Adds only a trace entry before delegating to the base Node.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Resolves the named nodes one at a time, in order, and stops at the first lookup that
        /// returns null by throwing ViewVerificationException. The message names the field, for
        /// example "Can not find field _grandPrizeTxt". Each child of grandPrizeController is
        /// searched from that node rather than from the root. Each "amount" text node is searched
        /// from its own booster holder. okBtn is searched from the root, and its Clicked handler is
        /// attached only after every lookup has succeeded.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _rank = _root.BfSearch<Node>("rank");
            if (_rank == null) throw new ViewVerificationException("Can not find field _rank");
            _grandPrizeController = _root.BfSearch<Node>("grandPrizeController");
            if (_grandPrizeController == null) throw new ViewVerificationException("Can not find field _grandPrizeController");
            _explosionFXController = _grandPrizeController.BfSearch<Node>("explosionFXController");
            if (_explosionFXController == null) throw new ViewVerificationException("Can not find field _explosionFXController");
            _boosterHolder_0 = _grandPrizeController.BfSearch<Node>("boosterHolder_0");
            if (_boosterHolder_0 == null) throw new ViewVerificationException("Can not find field _boosterHolder_0");
            _boosterHolder_0amount = _boosterHolder_0.BfSearch<BitmapTextNode>("amount");
            if (_boosterHolder_0amount == null) throw new ViewVerificationException("Can not find field _boosterHolder_0amount");
            _boosterHolder_1 = _grandPrizeController.BfSearch<Node>("boosterHolder_1");
            if (_boosterHolder_1 == null) throw new ViewVerificationException("Can not find field _boosterHolder_1");
            _boosterHolder_1amount = _boosterHolder_1.BfSearch<BitmapTextNode>("amount");
            if (_boosterHolder_1amount == null) throw new ViewVerificationException("Can not find field _boosterHolder_1amount");
            _grandPrizeTxt = _grandPrizeController.BfSearch<BitmapTextNode>("grandPrizeTxt");
            if (_grandPrizeTxt == null) throw new ViewVerificationException("Can not find field _grandPrizeTxt");
            _okBtn = _root.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _okBtn.Clicked += OnokBtnClicked;            
        }       
        /// <summary>
        /// Sends event A to the StateMachine of the rank
        /// </summary>        
        public void rank_A()
        {
            // Logs on the calling thread right away. The event itself is only handed to
            // ContextMarshaller.MarshalAsync, and this method returns without waiting for
            // anything.
            Log.Info("Sending event rank A");
            // The lambda captures this instance and reads _rank only when it runs, so it uses
            // whatever the field holds at that moment.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // A new ParamEvent carrying the string "A" is built on each call. The rank state
                // machine decides how that string affects its state.
                _rank.StateMachine.SendEvent(new ParamEvent<string>("A"));
            });
        }

        /// <summary>
        /// Sends event A to the StateMachine of the rank
        /// </summary>              
        public void rank_A_Sync(bool marshal = true)
        {
            // When marshal is true, the send goes through ContextMarshaller.Marshal, using the
            // same Game as the async variant.
            if(marshal)
            {
                Log.Info("Sending event rank A");
                // Uses Marshal instead of MarshalAsync; this is the only difference from rank_A.
                ContextMarshaller.Marshal(Game, () =>
                {
                    _rank.StateMachine.SendEvent(new ParamEvent<string>("A"));
                });
            }
            else
            {
                // With marshal false, SendEvent runs on the caller's own thread and nothing is
                // logged. The caller must already be in a context where the state machine may be
                // touched.
                _rank.StateMachine.SendEvent(new ParamEvent<string>("A"));
            }            
        }
        /// <summary>
        /// Sends event 10 to the StateMachine of the rank
        /// </summary>        
        public void rank_10()
        {
            // Same pattern as rank_A, with the event string "10" instead of "A".
            Log.Info("Sending event rank 10");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("10"));
            });
        }

        /// <summary>
        /// Sends event 10 to the StateMachine of the rank
        /// </summary>              
        public void rank_10_Sync(bool marshal = true)
        {
            // Same branching as rank_A_Sync; only the event string "10" differs.
            if(marshal)
            {
                Log.Info("Sending event rank 10");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _rank.StateMachine.SendEvent(new ParamEvent<string>("10"));
                });
            }
            else
            {
                // Direct path: no log entry and no marshalling.
                _rank.StateMachine.SendEvent(new ParamEvent<string>("10"));
            }            
        }
        /// <summary>
        /// Sends event K to the StateMachine of the rank
        /// </summary>        
        public void rank_K()
        {
            // Queues the string "K" for the rank state machine.
            Log.Info("Sending event rank K");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("K"));
            });
        }

        /// <summary>
        /// Sends event K to the StateMachine of the rank
        /// </summary>              
        public void rank_K_Sync(bool marshal = true)
        {
            // The marshal parameter defaults to true, so a call with no arguments takes the
            // Marshal path.
            if(marshal)
            {
                Log.Info("Sending event rank K");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _rank.StateMachine.SendEvent(new ParamEvent<string>("K"));
                });
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("K"));
            }            
        }
        /// <summary>
        /// Sends event J to the StateMachine of the rank
        /// </summary>        
        public void rank_J()
        {
            // Queues the string "J"; apart from the string, it behaves exactly like the other
            // asynchronous rank triggers.
            Log.Info("Sending event rank J");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("J"));
            });
        }

        /// <summary>
        /// Sends event J to the StateMachine of the rank
        /// </summary>              
        public void rank_J_Sync(bool marshal = true)
        {
            // Sync variant for "J", with the same two paths as the other sync variants.
            if(marshal)
            {
                Log.Info("Sending event rank J");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _rank.StateMachine.SendEvent(new ParamEvent<string>("J"));
                });
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("J"));
            }            
        }
        /// <summary>
        /// Sends event Q to the StateMachine of the rank
        /// </summary>        
        public void rank_Q()
        {
            // Queues the string "Q" through MarshalAsync.
            Log.Info("Sending event rank Q");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("Q"));
            });
        }

        /// <summary>
        /// Sends event Q to the StateMachine of the rank
        /// </summary>              
        public void rank_Q_Sync(bool marshal = true)
        {
            // Sync variant for "Q". Only the marshalled path writes a log entry.
            if(marshal)
            {
                Log.Info("Sending event rank Q");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _rank.StateMachine.SendEvent(new ParamEvent<string>("Q"));
                });
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("Q"));
            }            
        }
        /// <summary>
        /// Sends event 3 to the StateMachine of the rank
        /// </summary>        
        public void rank_3()
        {
            // Digit events such as "3" are passed as strings, so the state machine receives text
            // rather than numbers.
            Log.Info("Sending event rank 3");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("3"));
            });
        }

        /// <summary>
        /// Sends event 3 to the StateMachine of the rank
        /// </summary>              
        public void rank_3_Sync(bool marshal = true)
        {
            // Sync variant for "3".
            if(marshal)
            {
                Log.Info("Sending event rank 3");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _rank.StateMachine.SendEvent(new ParamEvent<string>("3"));
                });
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("3"));
            }            
        }
        /// <summary>
        /// Sends event 5 to the StateMachine of the rank
        /// </summary>        
        public void rank_5()
        {
            // Queues the string "5".
            Log.Info("Sending event rank 5");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("5"));
            });
        }

        /// <summary>
        /// Sends event 5 to the StateMachine of the rank
        /// </summary>              
        public void rank_5_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event rank 5");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _rank.StateMachine.SendEvent(new ParamEvent<string>("5"));
                });
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("5"));
            }            
        }
        /// <summary>
        /// Sends event 4 to the StateMachine of the rank
        /// </summary>        
        public void rank_4()
        {
            // Queues the string "4".
            Log.Info("Sending event rank 4");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("4"));
            });
        }

        /// <summary>
        /// Sends event 4 to the StateMachine of the rank
        /// </summary>              
        public void rank_4_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event rank 4");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _rank.StateMachine.SendEvent(new ParamEvent<string>("4"));
                });
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("4"));
            }            
        }
        /// <summary>
        /// Sends event 7 to the StateMachine of the rank
        /// </summary>        
        public void rank_7()
        {
            // Queues the string "7".
            Log.Info("Sending event rank 7");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("7"));
            });
        }

        /// <summary>
        /// Sends event 7 to the StateMachine of the rank
        /// </summary>              
        public void rank_7_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event rank 7");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _rank.StateMachine.SendEvent(new ParamEvent<string>("7"));
                });
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("7"));
            }            
        }
        /// <summary>
        /// Sends event 6 to the StateMachine of the rank
        /// </summary>        
        public void rank_6()
        {
            // Queues the string "6".
            Log.Info("Sending event rank 6");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("6"));
            });
        }

        /// <summary>
        /// Sends event 6 to the StateMachine of the rank
        /// </summary>              
        public void rank_6_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event rank 6");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _rank.StateMachine.SendEvent(new ParamEvent<string>("6"));
                });
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("6"));
            }            
        }
        /// <summary>
        /// Sends event 9 to the StateMachine of the rank
        /// </summary>        
        public void rank_9()
        {
            // Queues the string "9".
            Log.Info("Sending event rank 9");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("9"));
            });
        }

        /// <summary>
        /// Sends event 9 to the StateMachine of the rank
        /// </summary>              
        public void rank_9_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event rank 9");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _rank.StateMachine.SendEvent(new ParamEvent<string>("9"));
                });
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("9"));
            }            
        }
        /// <summary>
        /// Sends event 8 to the StateMachine of the rank
        /// </summary>        
        public void rank_8()
        {
            // Queues the string "8".
            Log.Info("Sending event rank 8");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("8"));
            });
        }

        /// <summary>
        /// Sends event 8 to the StateMachine of the rank
        /// </summary>              
        public void rank_8_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event rank 8");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _rank.StateMachine.SendEvent(new ParamEvent<string>("8"));
                });
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("8"));
            }            
        }
        /// <summary>
        /// Sends event 2 to the StateMachine of the rank
        /// </summary>        
        public void rank_2()
        {
            // Queues the string "2". Each of these rank methods builds its string from a literal,
            // so a new event string needs a new method pair.
            Log.Info("Sending event rank 2");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("2"));
            });
        }

        /// <summary>
        /// Sends event 2 to the StateMachine of the rank
        /// </summary>              
        public void rank_2_Sync(bool marshal = true)
        {
            // Sync variant for "2", the last of the rank trigger pairs.
            if(marshal)
            {
                Log.Info("Sending event rank 2");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _rank.StateMachine.SendEvent(new ParamEvent<string>("2"));
                });
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("2"));
            }            
        }
        /// <summary>
        /// Sends event grandPrizeController_booster_1 to the StateMachine of the grandPrizeController
        /// </summary>        
        public void grandPrizeController_grandPrizeController_booster_1()
        {
            // The node name appears twice in the method name because the event string itself
            // already starts with "grandPrizeController_". The method name is the node name
            // followed by the full event string.
            Log.Info("Sending event grandPrizeController grandPrizeController_booster_1");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Goes to the grandPrizeController state machine, not to rank, so these triggers
                // leave the rank node's state unchanged.
                _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_1"));
            });
        }

        /// <summary>
        /// Sends event grandPrizeController_booster_1 to the StateMachine of the grandPrizeController
        /// </summary>              
        public void grandPrizeController_grandPrizeController_booster_1_Sync(bool marshal = true)
        {
            // Sync variant for "grandPrizeController_booster_1". With marshal false, nothing is
            // logged.
            if(marshal)
            {
                Log.Info("Sending event grandPrizeController grandPrizeController_booster_1");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_1"));
                });
            }
            else
            {
                _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_1"));
            }            
        }
        /// <summary>
        /// Sends event grandPrizeController_booster_2 to the StateMachine of the grandPrizeController
        /// </summary>        
        public void grandPrizeController_grandPrizeController_booster_2()
        {
            // Same as the booster_1 trigger, with the string "grandPrizeController_booster_2".
            Log.Info("Sending event grandPrizeController grandPrizeController_booster_2");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_2"));
            });
        }

        /// <summary>
        /// Sends event grandPrizeController_booster_2 to the StateMachine of the grandPrizeController
        /// </summary>              
        public void grandPrizeController_grandPrizeController_booster_2_Sync(bool marshal = true)
        {
            // Sync variant for "grandPrizeController_booster_2".
            if(marshal)
            {
                Log.Info("Sending event grandPrizeController grandPrizeController_booster_2");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_2"));
                });
            }
            else
            {
                _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_2"));
            }            
        }
        /// <summary>
        /// Sends event grandPrizeController_default to the StateMachine of the grandPrizeController
        /// </summary>        
        public void grandPrizeController_grandPrizeController_default()
        {
            // Queues "grandPrizeController_default" for the grand prize state machine.
            Log.Info("Sending event grandPrizeController grandPrizeController_default");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default"));
            });
        }

        /// <summary>
        /// Sends event grandPrizeController_default to the StateMachine of the grandPrizeController
        /// </summary>              
        public void grandPrizeController_grandPrizeController_default_Sync(bool marshal = true)
        {
            // Sync variant for "grandPrizeController_default".
            if(marshal)
            {
                Log.Info("Sending event grandPrizeController grandPrizeController_default");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default"));
                });
            }
            else
            {
                _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default"));
            }            
        }
        /// <summary>
        /// Sends event explosionFXController_default to the StateMachine of the explosionFXController
        /// </summary>        
        public void explosionFXController_explosionFXController_default()
        {
            // Targets the explosionFXController found beneath grandPrizeController. The event goes
            // to that node's own state machine, not to its parent's.
            Log.Info("Sending event explosionFXController explosionFXController_default");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_default"));
            });
        }

        /// <summary>
        /// Sends event explosionFXController_default to the StateMachine of the explosionFXController
        /// </summary>              
        public void explosionFXController_explosionFXController_default_Sync(bool marshal = true)
        {
            // Sync variant for "explosionFXController_default".
            if(marshal)
            {
                Log.Info("Sending event explosionFXController explosionFXController_default");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_default"));
                });
            }
            else
            {
                _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_default"));
            }            
        }
        /// <summary>
        /// Sends event explosionFXController_anim to the StateMachine of the explosionFXController
        /// </summary>        
        public void explosionFXController_explosionFXController_anim()
        {
            // Queues "explosionFXController_anim" for the explosion state machine.
            Log.Info("Sending event explosionFXController explosionFXController_anim");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_anim"));
            });
        }

        /// <summary>
        /// Sends event explosionFXController_anim to the StateMachine of the explosionFXController
        /// </summary>              
        public void explosionFXController_explosionFXController_anim_Sync(bool marshal = true)
        {
            // Sync variant for "explosionFXController_anim". Passing false sends immediately on
            // the caller's thread.
            if(marshal)
            {
                Log.Info("Sending event explosionFXController explosionFXController_anim");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_anim"));
                });
            }
            else
            {
                _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_anim"));
            }            
        }
        /// <summary>
        /// Sends event explosionFXController_empty to the StateMachine of the explosionFXController
        /// </summary>        
        public void explosionFXController_explosionFXController_empty()
        {
            // Queues "explosionFXController_empty", the third event string defined for this node.
            Log.Info("Sending event explosionFXController explosionFXController_empty");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_empty"));
            });
        }

        /// <summary>
        /// Sends event explosionFXController_empty to the StateMachine of the explosionFXController
        /// </summary>              
        public void explosionFXController_explosionFXController_empty_Sync(bool marshal = true)
        {
            // Sync variant for "explosionFXController_empty".
            if(marshal)
            {
                Log.Info("Sending event explosionFXController explosionFXController_empty");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_empty"));
                });
            }
            else
            {
                _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_empty"));
            }            
        }

        /// <summary>
        /// Attached to _okBtn.Clicked in InitializeComponent. Because it is protected virtual, a
        /// derived view can replace or extend the forwarding by overriding it.
        /// </summary>
        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            // A C# event with no subscribers is null, so this check prevents a
            // NullReferenceException when nobody listens for okBtnClicked.
            if(okBtnClicked != null)
            {
	            okBtnClicked();
            }
        }

        /// <summary>
        /// Called during disposal with the disposing flag, which is passed on unchanged to the base
        /// Node.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Unsubscribing removes the delegate that the button holds back to this view. The null
            // check covers the case where _okBtn was never assigned.
            if(_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;            
            // Runs after the handler is detached, so base disposal cannot lead to another call to
            // OnokBtnClicked from this button.
            base.Dispose(disposing);
        }

        /// <summary>
        /// A single logger for the class, shared by all instances and named with a fixed string
        /// rather than the runtime type. Log entries from derived views therefore appear under this
        /// name too.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WarPopupsPopupCompleteNumbersViewBase", null);
    }
}
