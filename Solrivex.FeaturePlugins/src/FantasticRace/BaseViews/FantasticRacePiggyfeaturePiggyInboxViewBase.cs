/*
 * Wraps a prebuilt scene node tree, checks when it is built that every expected named node exists,
 * and keeps typed references to those nodes for callers and subclasses. The constructor adopts the
 * given root as a child, then InitializeComponent looks up each node by name. Many lookups start
 * from a node found just before them, so the lookups form parent-to-child chains, and the method
 * finishes by wiring the close and buy buttons' Clicked events to virtual handlers that re-raise
 * two public events. Each remaining public method sends one fixed string event to one node's
 * StateMachine, either through ContextMarshaller or directly, and Dispose unhooks the two button
 * handlers.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Audio;
using Pulse.Events;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
    public class FantasticRacePiggyfeaturePiggyInboxViewBase : Node
    {
        /// <summary>
        /// One static logger shared by every instance, keyed by the class name string. Trace lines
        /// mark the constructor, initialize, deinitialize and dispose steps, while Info lines mark
        /// each marshalled event send and each button click.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRacePiggyfeaturePiggyInboxViewBase");

        // Scene Fields
        protected Node _root;
        /// <summary>
        /// Each reference field is assigned in InitializeComponent. A lookup that finds nothing
        /// throws ViewVerificationException rather than storing null, so after the constructor
        /// returns all of these fields hold nodes.
        /// </summary>
        protected ButtonNode _closeBtn;
        protected BitmapTextNode _loyaltyPointsText;
        protected ButtonNode _buyBtn;
        /// <summary>
        /// _saleBadgeStates is searched under _buyBtn rather than the root, and _oldPriceText is
        /// searched under _saleBadgeStates in turn, so these three fields form a nested chain.
        /// _priceText is also searched under _buyBtn.
        /// </summary>
        protected Node _saleBadgeStates;
        protected BitmapTextNode _oldPriceText;
        protected BitmapTextNode _priceText;
        /// <summary>
        /// _gifts is the search start for every amount, itemHolder and multiplierFlagStates node.
        /// Indices 0 to 4 give five of each kind.
        /// </summary>
        protected Node _gifts;
        /// <summary>
        /// The fields are declared in lookup order, not index order. That order has no effect on
        /// behaviour, because each field is found by its own name string.
        /// </summary>
        protected BitmapTextNode _amount_4;
        protected BitmapTextNode _amount_3;
        protected BitmapTextNode _amount_2;
        protected Node _itemHolder_4;
        protected BitmapTextNode _amount_1;
        protected Node _itemHolder_3;
        protected Node _itemHolder_2;
        protected BitmapTextNode _amount_0;
        protected Node _itemHolder_1;
        protected Node _itemHolder_0;
        protected Node _multiplierFlagStates_0;
        /// <summary>
        /// All five flag text fields are looked up with the same name, multiplierFlagText. Each
        /// lookup starts from its own multiplierFlagStates node, so the parent node decides which
        /// text node is returned.
        /// </summary>
        protected BitmapTextNode _multiplierFlagStates_0multiplierFlagText;
        protected Node _multiplierFlagStates_1;
        protected BitmapTextNode _multiplierFlagStates_1multiplierFlagText;
        protected Node _multiplierFlagStates_2;
        protected BitmapTextNode _multiplierFlagStates_2multiplierFlagText;
        protected Node _multiplierFlagStates_3;
        protected BitmapTextNode _multiplierFlagStates_3multiplierFlagText;
        protected Node _multiplierFlagStates_4;
        protected BitmapTextNode _multiplierFlagStates_4multiplierFlagText;
        /// <summary>
        /// _logoTextStates is searched from the root and is the search start for
        /// _multiplierFlagStatesLogo. That node in turn holds a sixth multiplierFlagText, separate
        /// from the five under _gifts.
        /// </summary>
        protected Node _logoTextStates;
        protected Node _multiplierFlagStatesLogo;
        protected BitmapTextNode _multiplierFlagStatesLogomultiplierFlagText;
        /// <summary>
        /// Searched directly from the root; no other field is looked up beneath it.
        /// </summary>
        protected Node _maxedOutStates;

        // Scene Root
        public Node SceneRoot { get { return _root; } }

        // Scene References
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        /// <summary>
        /// These read-only properties return the cached references unchanged. Outside code can act
        /// on the nodes but cannot replace which node a field points to.
        /// </summary>
        public BitmapTextNode LoyaltyPointsText { get { return _loyaltyPointsText; } }
        public ButtonNode BuyBtn { get { return _buyBtn; } }
        public Node SaleBadgeStates { get { return _saleBadgeStates; } }
        public BitmapTextNode OldPriceText { get { return _oldPriceText; } }
        public BitmapTextNode PriceText { get { return _priceText; } }
        public Node Gifts { get { return _gifts; } }
        public BitmapTextNode Amount_4 { get { return _amount_4; } }
        public BitmapTextNode Amount_3 { get { return _amount_3; } }
        public BitmapTextNode Amount_2 { get { return _amount_2; } }
        public Node ItemHolder_4 { get { return _itemHolder_4; } }
        public BitmapTextNode Amount_1 { get { return _amount_1; } }
        public Node ItemHolder_3 { get { return _itemHolder_3; } }
        public Node ItemHolder_2 { get { return _itemHolder_2; } }
        public BitmapTextNode Amount_0 { get { return _amount_0; } }
        public Node ItemHolder_1 { get { return _itemHolder_1; } }
        public Node ItemHolder_0 { get { return _itemHolder_0; } }
        public Node MultiplierFlagStates_0 { get { return _multiplierFlagStates_0; } }
        public BitmapTextNode MultiplierFlagStates_0multiplierFlagText { get { return _multiplierFlagStates_0multiplierFlagText; } }
        public Node MultiplierFlagStates_1 { get { return _multiplierFlagStates_1; } }
        public BitmapTextNode MultiplierFlagStates_1multiplierFlagText { get { return _multiplierFlagStates_1multiplierFlagText; } }
        public Node MultiplierFlagStates_2 { get { return _multiplierFlagStates_2; } }
        public BitmapTextNode MultiplierFlagStates_2multiplierFlagText { get { return _multiplierFlagStates_2multiplierFlagText; } }
        public Node MultiplierFlagStates_3 { get { return _multiplierFlagStates_3; } }
        public BitmapTextNode MultiplierFlagStates_3multiplierFlagText { get { return _multiplierFlagStates_3multiplierFlagText; } }
        public Node MultiplierFlagStates_4 { get { return _multiplierFlagStates_4; } }
        public BitmapTextNode MultiplierFlagStates_4multiplierFlagText { get { return _multiplierFlagStates_4multiplierFlagText; } }
        public Node LogoTextStates { get { return _logoTextStates; } }
        public Node MultiplierFlagStatesLogo { get { return _multiplierFlagStatesLogo; } }
        public BitmapTextNode MultiplierFlagStatesLogomultiplierFlagText { get { return _multiplierFlagStatesLogomultiplierFlagText; } }
        public Node MaxedOutStates { get { return _maxedOutStates; } }

        /// <summary>
        /// Raised from OnCloseBtnClicked and OnbuyBtnClicked. Those handlers add no marshalling, so
        /// subscribers run in whatever context the button's Clicked event fires on.
        /// </summary>
        public event Action CloseBtnClicked;
        public event Action buyBtnClicked;

        /// <summary>
        /// root must not be null, because its Game and ContentManager are read for the base
        /// constructor call before the body runs. A null root therefore fails there with
        /// NullReferenceException.
        /// </summary>
        public FantasticRacePiggyfeaturePiggyInboxViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copying BoundingRect gives this wrapper node the same bounds as the scene it holds.
            BoundingRect = root.BoundingRect;
            // The root is attached before InitializeComponent runs. If a lookup then throws, the
            // root has already been added as a child of this partly built node.
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line before the base initialization.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            // Adds only a trace line; the button handlers are removed in Dispose, not here.
            Log.Trace("OnDeinitialize");


            base.OnDeinitialize();
        }

        /// <summary>
        /// Lookups run in dependency order. _buyBtn, _saleBadgeStates, _gifts, each
        /// multiplierFlagStates node, _logoTextStates and _multiplierFlagStatesLogo are each found
        /// before anything is searched beneath them, so moving a child lookup above its parent
        /// would call BfSearch on a null field. The first missing name stops the method with an
        /// exception naming the field, and the Clicked handlers are attached only after every
        /// lookup has succeeded.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn") ?? throw new ViewVerificationException("Can not find field _closeBtn");
            _loyaltyPointsText = _root.BfSearch<BitmapTextNode>("LoyaltyPointsText") ?? throw new ViewVerificationException("Can not find field _loyaltyPointsText");
            _buyBtn = _root.BfSearch<ButtonNode>("buyBtn") ?? throw new ViewVerificationException("Can not find field _buyBtn");
            _saleBadgeStates = _buyBtn.BfSearch<Node>("saleBadgeStates") ?? throw new ViewVerificationException("Can not find field _saleBadgeStates");
            _oldPriceText = _saleBadgeStates.BfSearch<BitmapTextNode>("OldPriceText") ?? throw new ViewVerificationException("Can not find field _oldPriceText");
            _priceText = _buyBtn.BfSearch<BitmapTextNode>("PriceText") ?? throw new ViewVerificationException("Can not find field _priceText");
            _gifts = _root.BfSearch<Node>("gifts") ?? throw new ViewVerificationException("Can not find field _gifts");
            _amount_4 = _gifts.BfSearch<BitmapTextNode>("amount_4") ?? throw new ViewVerificationException("Can not find field _amount_4");
            _amount_3 = _gifts.BfSearch<BitmapTextNode>("amount_3") ?? throw new ViewVerificationException("Can not find field _amount_3");
            _amount_2 = _gifts.BfSearch<BitmapTextNode>("amount_2") ?? throw new ViewVerificationException("Can not find field _amount_2");
            _itemHolder_4 = _gifts.BfSearch<Node>("itemHolder_4") ?? throw new ViewVerificationException("Can not find field _itemHolder_4");
            _amount_1 = _gifts.BfSearch<BitmapTextNode>("amount_1") ?? throw new ViewVerificationException("Can not find field _amount_1");
            _itemHolder_3 = _gifts.BfSearch<Node>("itemHolder_3") ?? throw new ViewVerificationException("Can not find field _itemHolder_3");
            _itemHolder_2 = _gifts.BfSearch<Node>("itemHolder_2") ?? throw new ViewVerificationException("Can not find field _itemHolder_2");
            _amount_0 = _gifts.BfSearch<BitmapTextNode>("amount_0") ?? throw new ViewVerificationException("Can not find field _amount_0");
            _itemHolder_1 = _gifts.BfSearch<Node>("itemHolder_1") ?? throw new ViewVerificationException("Can not find field _itemHolder_1");
            _itemHolder_0 = _gifts.BfSearch<Node>("itemHolder_0") ?? throw new ViewVerificationException("Can not find field _itemHolder_0");
            _multiplierFlagStates_0 = _gifts.BfSearch<Node>("multiplierFlagStates_0") ?? throw new ViewVerificationException("Can not find field _multiplierFlagStates_0");
            _multiplierFlagStates_0multiplierFlagText = _multiplierFlagStates_0.BfSearch<BitmapTextNode>("multiplierFlagText") ?? throw new ViewVerificationException("Can not find field _multiplierFlagStates_0multiplierFlagText");
            _multiplierFlagStates_1 = _gifts.BfSearch<Node>("multiplierFlagStates_1") ?? throw new ViewVerificationException("Can not find field _multiplierFlagStates_1");
            _multiplierFlagStates_1multiplierFlagText = _multiplierFlagStates_1.BfSearch<BitmapTextNode>("multiplierFlagText") ?? throw new ViewVerificationException("Can not find field _multiplierFlagStates_1multiplierFlagText");
            _multiplierFlagStates_2 = _gifts.BfSearch<Node>("multiplierFlagStates_2") ?? throw new ViewVerificationException("Can not find field _multiplierFlagStates_2");
            _multiplierFlagStates_2multiplierFlagText = _multiplierFlagStates_2.BfSearch<BitmapTextNode>("multiplierFlagText") ?? throw new ViewVerificationException("Can not find field _multiplierFlagStates_2multiplierFlagText");
            _multiplierFlagStates_3 = _gifts.BfSearch<Node>("multiplierFlagStates_3") ?? throw new ViewVerificationException("Can not find field _multiplierFlagStates_3");
            _multiplierFlagStates_3multiplierFlagText = _multiplierFlagStates_3.BfSearch<BitmapTextNode>("multiplierFlagText") ?? throw new ViewVerificationException("Can not find field _multiplierFlagStates_3multiplierFlagText");
            _multiplierFlagStates_4 = _gifts.BfSearch<Node>("multiplierFlagStates_4") ?? throw new ViewVerificationException("Can not find field _multiplierFlagStates_4");
            _multiplierFlagStates_4multiplierFlagText = _multiplierFlagStates_4.BfSearch<BitmapTextNode>("multiplierFlagText") ?? throw new ViewVerificationException("Can not find field _multiplierFlagStates_4multiplierFlagText");
            _logoTextStates = _root.BfSearch<Node>("logoTextStates") ?? throw new ViewVerificationException("Can not find field _logoTextStates");
            _multiplierFlagStatesLogo = _logoTextStates.BfSearch<Node>("multiplierFlagStatesLogo") ?? throw new ViewVerificationException("Can not find field _multiplierFlagStatesLogo");
            _multiplierFlagStatesLogomultiplierFlagText = _multiplierFlagStatesLogo.BfSearch<BitmapTextNode>("multiplierFlagText") ?? throw new ViewVerificationException("Can not find field _multiplierFlagStatesLogomultiplierFlagText");
            _maxedOutStates = _root.BfSearch<Node>("maxedOutStates") ?? throw new ViewVerificationException("Can not find field _maxedOutStates");

            _closeBtn.Clicked += OnCloseBtnClicked;
            _buyBtn.Clicked += OnbuyBtnClicked;
        }

        /// <summary>
        /// Plain form of the send. It writes the Info line, then passes a closure that sends the
        /// event to ContextMarshaller.MarshalAsync together with Game. The log is written before
        /// MarshalAsync is called, so it records the request rather than the delivery.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info($"Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Each send builds a new ParamEvent<string> carrying the literal event name. That
                // string is the only difference between the methods that target the same node.
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
        }

        /// <summary>
        /// With marshal true, the send goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync. With marshal false, SendEvent runs inside this call on the caller's
        /// thread, and nothing is logged.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            // marshal defaults to true, so calling this without an argument uses the marshalled
            // path.
            if (marshal)
            {
                Log.Info($"Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
            }
            else
            {
				// Unmarshalled branch: no ContextMarshaller and no Info line. The event reaches
				// _closeBtn's state machine before this method returns.
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

		/// <summary>
		/// Same plain and _Sync pattern as the hide pair, sending the up event to _closeBtn.
		/// </summary>
		public void CloseBtn_up()
        {
            Log.Info($"Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
            }
            else
            {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

		/// <summary>
		/// click_sound_play and click_sound_default also go to _closeBtn's state machine. This
		/// class does not send them on a click; OnCloseBtnClicked only raises CloseBtnClicked.
		/// </summary>
		public void CloseBtn_click_sound_play()
        {
            Log.Info($"Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            });
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
                });
            }
            else
            {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

		/// <summary>
		/// Sends click_sound_default to the same _closeBtn state machine as the other close button
		/// events.
		/// </summary>
		public void CloseBtn_click_sound_default()
        {
            Log.Info($"Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            });
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
                });
            }
            else
            {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

		/// <summary>
		/// The sale badge events target _saleBadgeStates, which was found under _buyBtn. They
		/// therefore drive a state node inside the buy button's subtree, not a top-level node.
		/// </summary>
		public void saleBadgeStates_sale_show()
        {
            Log.Info($"Sending event saleBadgeStates sale_show");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show"));
            });
        }

        public void saleBadgeStates_sale_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event saleBadgeStates sale_show");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show"));
                });
            }
            else
            {
				_saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_show"));
            }
        }

		/// <summary>
		/// Counterpart to sale_show, sent to the same _saleBadgeStates node.
		/// </summary>
		public void saleBadgeStates_sale_hide()
        {
            Log.Info($"Sending event saleBadgeStates sale_hide");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide"));
            });
        }

        public void saleBadgeStates_sale_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event saleBadgeStates sale_hide");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide"));
                });
            }
            else
            {
				_saleBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("sale_hide"));
            }
        }

		/// <summary>
		/// Five numbered gift events and gifts_default all go to the single _gifts state machine.
		/// Each method name joins the node name and the event name, which is why gifts appears
		/// twice.
		/// </summary>
		public void gifts_gifts_5()
        {
            Log.Info($"Sending event gifts gifts_5");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_5"));
            });
        }

        public void gifts_gifts_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event gifts gifts_5");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_5"));
                });
            }
            else
            {
				_gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_5"));
            }
        }

		/// <summary>
		/// Sends gifts_4 to _gifts. Sending one numbered event does not send any of the others.
		/// </summary>
		public void gifts_gifts_4()
        {
            Log.Info($"Sending event gifts gifts_4");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_4"));
            });
        }

        public void gifts_gifts_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event gifts gifts_4");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_4"));
                });
            }
            else
            {
				_gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_4"));
            }
        }

		/// <summary>
		/// Sends gifts_3 to _gifts.
		/// </summary>
		public void gifts_gifts_3()
        {
            Log.Info($"Sending event gifts gifts_3");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_3"));
            });
        }

        public void gifts_gifts_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event gifts gifts_3");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_3"));
                });
            }
            else
            {
				_gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_3"));
            }
        }

		/// <summary>
		/// Sends gifts_2 to _gifts.
		/// </summary>
		public void gifts_gifts_2()
        {
            Log.Info($"Sending event gifts gifts_2");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_2"));
            });
        }

        public void gifts_gifts_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event gifts gifts_2");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_2"));
                });
            }
            else
            {
				_gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_2"));
            }
        }

		/// <summary>
		/// Sends gifts_1 to _gifts.
		/// </summary>
		public void gifts_gifts_1()
        {
            Log.Info($"Sending event gifts gifts_1");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1"));
            });
        }

        public void gifts_gifts_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event gifts gifts_1");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1"));
                });
            }
            else
            {
				_gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_1"));
            }
        }

		/// <summary>
		/// gifts_default is a separate event string from the numbered ones and is sent to _gifts
		/// the same way.
		/// </summary>
		public void gifts_gifts_default()
        {
            Log.Info($"Sending event gifts gifts_default");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default"));
            });
        }

        public void gifts_gifts_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event gifts gifts_default");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default"));
                });
            }
            else
            {
				_gifts.StateMachine.SendEvent(new ParamEvent<string>("gifts_default"));
            }
        }

		/// <summary>
		/// Each of the five gift flags has its own show and hide pair. The index in the method name
		/// selects which multiplierFlagStates field receives the event, while the strings flag_show
		/// and flag_hide are the same for all of them.
		/// </summary>
		public void multiplierFlagStates_0_flag_show()
        {
            Log.Info($"Sending event multiplierFlagStates_0 flag_show");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            });
        }

        public void multiplierFlagStates_0_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event multiplierFlagStates_0 flag_show");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
                });
            }
            else
            {
				_multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            }
        }

		/// <summary>
		/// Hide counterpart for flag 0. It does not affect the flags at other indices.
		/// </summary>
		public void multiplierFlagStates_0_flag_hide()
        {
            Log.Info($"Sending event multiplierFlagStates_0 flag_hide");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            });
        }

        public void multiplierFlagStates_0_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event multiplierFlagStates_0 flag_hide");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
                });
            }
            else
            {
				_multiplierFlagStates_0.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            }
        }

		/// <summary>
		/// Show and hide pair for the flag at index 1, found under _gifts.
		/// </summary>
		public void multiplierFlagStates_1_flag_show()
        {
            Log.Info($"Sending event multiplierFlagStates_1 flag_show");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            });
        }

        public void multiplierFlagStates_1_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event multiplierFlagStates_1 flag_show");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
                });
            }
            else
            {
				_multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            }
        }

		/// <summary>
		/// Hide counterpart for flag 1.
		/// </summary>
		public void multiplierFlagStates_1_flag_hide()
        {
            Log.Info($"Sending event multiplierFlagStates_1 flag_hide");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            });
        }

        public void multiplierFlagStates_1_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event multiplierFlagStates_1 flag_hide");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
                });
            }
            else
            {
				_multiplierFlagStates_1.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            }
        }

		/// <summary>
		/// Show and hide pair for the flag at index 2.
		/// </summary>
		public void multiplierFlagStates_2_flag_show()
        {
            Log.Info($"Sending event multiplierFlagStates_2 flag_show");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            });
        }

        public void multiplierFlagStates_2_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event multiplierFlagStates_2 flag_show");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
                });
            }
            else
            {
				_multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            }
        }

		/// <summary>
		/// Hide counterpart for flag 2.
		/// </summary>
		public void multiplierFlagStates_2_flag_hide()
        {
            Log.Info($"Sending event multiplierFlagStates_2 flag_hide");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            });
        }

        public void multiplierFlagStates_2_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event multiplierFlagStates_2 flag_hide");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
                });
            }
            else
            {
				_multiplierFlagStates_2.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            }
        }

		/// <summary>
		/// Show and hide pair for the flag at index 3.
		/// </summary>
		public void multiplierFlagStates_3_flag_show()
        {
            Log.Info($"Sending event multiplierFlagStates_3 flag_show");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            });
        }

        public void multiplierFlagStates_3_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event multiplierFlagStates_3 flag_show");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
                });
            }
            else
            {
				_multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            }
        }

		/// <summary>
		/// Hide counterpart for flag 3.
		/// </summary>
		public void multiplierFlagStates_3_flag_hide()
        {
            Log.Info($"Sending event multiplierFlagStates_3 flag_hide");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            });
        }

        public void multiplierFlagStates_3_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event multiplierFlagStates_3 flag_hide");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
                });
            }
            else
            {
				_multiplierFlagStates_3.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            }
        }

		/// <summary>
		/// Show and hide pair for the flag at index 4, the last of the five gift flags.
		/// </summary>
		public void multiplierFlagStates_4_flag_show()
        {
            Log.Info($"Sending event multiplierFlagStates_4 flag_show");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _multiplierFlagStates_4.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            });
        }

        public void multiplierFlagStates_4_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event multiplierFlagStates_4 flag_show");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _multiplierFlagStates_4.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
                });
            }
            else
            {
				_multiplierFlagStates_4.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            }
        }

		/// <summary>
		/// Hide counterpart for flag 4.
		/// </summary>
		public void multiplierFlagStates_4_flag_hide()
        {
            Log.Info($"Sending event multiplierFlagStates_4 flag_hide");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _multiplierFlagStates_4.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            });
        }

        public void multiplierFlagStates_4_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event multiplierFlagStates_4 flag_hide");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _multiplierFlagStates_4.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
                });
            }
            else
            {
				_multiplierFlagStates_4.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            }
        }

		/// <summary>
		/// logoTextStates takes two events, text_sale and text_regular. Both are sent to the node
		/// that also contains _multiplierFlagStatesLogo.
		/// </summary>
		public void logoTextStates_text_sale()
        {
            Log.Info($"Sending event logoTextStates text_sale");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_sale"));
            });
        }

        public void logoTextStates_text_sale_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event logoTextStates text_sale");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_sale"));
                });
            }
            else
            {
				_logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_sale"));
            }
        }

		/// <summary>
		/// The text_regular event for the same _logoTextStates node.
		/// </summary>
		public void logoTextStates_text_regular()
        {
            Log.Info($"Sending event logoTextStates text_regular");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_regular"));
            });
        }

        public void logoTextStates_text_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event logoTextStates text_regular");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_regular"));
                });
            }
            else
            {
				_logoTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_regular"));
            }
        }

		/// <summary>
		/// Uses the same flag_show and flag_hide strings as the gift flags, but sends them to the
		/// flag found under _logoTextStates, so the five gift flags are left alone.
		/// </summary>
		public void multiplierFlagStatesLogo_flag_show()
        {
            Log.Info($"Sending event multiplierFlagStatesLogo flag_show");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            });
        }

        public void multiplierFlagStatesLogo_flag_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event multiplierFlagStatesLogo flag_show");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
                });
            }
            else
            {
				_multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_show"));
            }
        }

		/// <summary>
		/// Hide counterpart for the logo flag.
		/// </summary>
		public void multiplierFlagStatesLogo_flag_hide()
        {
            Log.Info($"Sending event multiplierFlagStatesLogo flag_hide");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            });
        }

        public void multiplierFlagStatesLogo_flag_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event multiplierFlagStatesLogo flag_hide");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
                });
            }
            else
            {
				_multiplierFlagStatesLogo.StateMachine.SendEvent(new ParamEvent<string>("flag_hide"));
            }
        }

		/// <summary>
		/// maxedOutStates takes maxedOut_show and maxedOut_hide. It is searched from the root, so
		/// its state is independent of the buy button and gifts subtrees.
		/// </summary>
		public void maxedOutStates_maxedOut_show()
        {
            Log.Info($"Sending event maxedOutStates maxedOut_show");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show"));
            });
        }

        public void maxedOutStates_maxedOut_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event maxedOutStates maxedOut_show");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show"));
                });
            }
            else
            {
				_maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_show"));
            }
        }

		/// <summary>
		/// Hide counterpart for maxedOutStates.
		/// </summary>
		public void maxedOutStates_maxedOut_hide()
        {
            Log.Info($"Sending event maxedOutStates maxedOut_hide");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide"));
            });
        }

        public void maxedOutStates_maxedOut_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event maxedOutStates maxedOut_hide");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide"));
                });
            }
            else
            {
				_maxedOutStates.StateMachine.SendEvent(new ParamEvent<string>("maxedOut_hide"));
            }
        }

        /// <summary>
        /// Runs from _closeBtn.Clicked. An override that skips the base call stops CloseBtnClicked
        /// from being raised.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
		{
			Log.Info($"CloseBtnClicked");
			// The null-conditional invoke makes a click with no subscribers do nothing beyond the
			// log line.
			CloseBtnClicked?.Invoke();
		}

		/// <summary>
		/// Runs from _buyBtn.Clicked and re-raises buyBtnClicked in the same way; an override that
		/// skips the base call also skips the event.
		/// </summary>
		protected virtual void OnbuyBtnClicked()
		{
			Log.Info($"buyBtnClicked");
			buyBtnClicked?.Invoke();
		}

        /// <summary>
        /// Removes the two handlers attached in InitializeComponent before base disposal, so the
        /// buttons no longer call back into this view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // The null checks let this run without throwing even if a subclass has set the button
            // fields to null.
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;

            // The base disposal runs last, after both handlers have been removed.
            base.Dispose(disposing);
        }
    }
}
