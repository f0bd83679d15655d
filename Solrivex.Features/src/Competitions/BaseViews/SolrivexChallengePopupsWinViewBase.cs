/*
 * Wraps a prebuilt popup scene, looks up its named nodes once at construction and then lets
 * callers drive the scene's state machines by event name. The constructor attaches the scene root
 * as a child and resolves every node, under WinPopupStates or under FormulaStates within it. The
 * clicks of ShareChb and CollectBtn are forwarded through two virtual handlers to public events.
 * The rest of the class is pairs of methods, one pair per event name, that send a string event to
 * the state machine of WinPopupStates, ShareChb, CollectBtn or FormulaStates. Outside callers use
 * the read-only properties, and subclasses can also use the protected fields.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Particles;
using Pulse.Input;
using MetroLog;
using Solrivex.Common;
using Solrivex.Common.View;

namespace Solrivex.Features.Competitions.BaseViews
{
    /// <summary>
    /// Wraps a scene root built from a scene package and exposes its named child nodes.
    /// Construction fails early if any expected node is missing, so a renamed node in the scene
    /// breaks at load time, not at first use.
    /// </summary>
    public class SolrivexChallengePopupsWinViewBase : Node
    {
        /// <summary>
        /// Assigned only in InitializeComponent. After the constructor returns, every field below
        /// holds a found node, because any failed lookup throws first.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Search root for all lookups except the three formula texts, and the target of every
        /// WinPopupStates_* event method.
        /// </summary>
        protected Node _winPopupStates;
        protected CheckBoxNode _shareChb;
        protected BitmapTextNode _usdRateText;
        protected BitmapTextNode _winLPText;
        protected BitmapTextNode _winFSText;
        protected BitmapTextNode _slotNameText;
        protected ButtonNode _collectBtn;
        /// <summary>
        /// Found under _winPopupStates and then used as the search root for TierBonusText,
        /// WinCoinsText and WinMoneyText, so those three must sit beneath it in the scene.
        /// </summary>
        protected Node _formulaStates;
        protected BitmapTextNode _tierBonusText;
        protected BitmapTextNode _winCoinsText;
        protected BitmapTextNode _winMoneyText;
        protected BitmapTextNode _winText;

        /// <summary>
        /// Each property returns the same instance as its field. These are never null after
        /// construction unless a subclass reassigns the protected field.
        /// </summary>
        public Node SceneRoot => _root;
        public Node WinPopupStates => _winPopupStates;
        public CheckBoxNode ShareChb => _shareChb;
        public BitmapTextNode UsdRateText => _usdRateText;
        public BitmapTextNode WinLPText => _winLPText;
        public BitmapTextNode WinFSText => _winFSText;
        public BitmapTextNode SlotNameText => _slotNameText;
        public ButtonNode CollectBtn => _collectBtn;
        public Node FormulaStates => _formulaStates;
        public BitmapTextNode TierBonusText => _tierBonusText;
        public BitmapTextNode WinCoinsText => _winCoinsText;
        public BitmapTextNode WinMoneyText => _winMoneyText;
        public BitmapTextNode WinText => _winText;

        /// <summary>
        /// Raised only from OnShareChbClicked. With no subscribers the null-conditional call does
        /// nothing, so an unhandled click is not an error.
        /// </summary>
        public event Action ShareChbClicked;

        /// <summary>
        /// Raised only from OnCollectBtnClicked, with the same null-safe invoke, so a subscriber
        /// must be attached to react to collect.
        /// </summary>
        public event Action CollectBtnClicked;


        /// <summary>
        /// Static, so one logger is shared by every instance, and subclasses log under this base
        /// class's name because nameof is fixed at compile time.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(SolrivexChallengePopupsWinViewBase));

        /// <summary>
        /// The scene root is added as a child and its bounds copied, so this node occupies exactly
        /// the area the scene was laid out for. InitializeComponent runs after AddChild, so the
        /// lookups search a tree that is already attached.
        /// </summary>
        public SolrivexChallengePopupsWinViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            // If InitializeComponent throws after this point, the root is already a child of this
            // node even though construction fails.
            AddChild(root);

            // Fields resolved before a failing lookup keep their values, so a partly built
            // instance can have some nodes set and others null.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line. Base must still run, because Node does its own setup there.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize: a trace line, then the base teardown.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        /// <summary>
        /// Lookups are breadth-first by node name. The formula texts are searched under
        /// _formulaStates, not the whole popup, so a node with the same name elsewhere in the popup
        /// cannot be picked up. Event handlers are attached last, only once every node has been
        /// found.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _winPopupStates = _root.BfSearch<Node>("WinPopupStates");
            if (ReferenceEquals(_winPopupStates, null))
                throw new ViewVerificationException("Can not find field _winPopupStates");

            _shareChb = _winPopupStates.BfSearch<CheckBoxNode>("ShareChb");
            if (ReferenceEquals(_shareChb, null))
                throw new ViewVerificationException("Can not find field _shareChb");

            _usdRateText = _winPopupStates.BfSearch<BitmapTextNode>("UsdRateText");
            if (ReferenceEquals(_usdRateText, null))
                throw new ViewVerificationException("Can not find field _usdRateText");

            _winLPText = _winPopupStates.BfSearch<BitmapTextNode>("WinLPText");
            if (ReferenceEquals(_winLPText, null))
                throw new ViewVerificationException("Can not find field _winLPText");

            _winFSText = _winPopupStates.BfSearch<BitmapTextNode>("WinFSText");
            if (ReferenceEquals(_winFSText, null))
                throw new ViewVerificationException("Can not find field _winFSText");

            _slotNameText = _winPopupStates.BfSearch<BitmapTextNode>("SlotNameText");
            if (ReferenceEquals(_slotNameText, null))
                throw new ViewVerificationException("Can not find field _slotNameText");

            _collectBtn = _winPopupStates.BfSearch<ButtonNode>("CollectBtn");
            if (ReferenceEquals(_collectBtn, null))
                throw new ViewVerificationException("Can not find field _collectBtn");

            _formulaStates = _winPopupStates.BfSearch<Node>("FormulaStates");
            if (ReferenceEquals(_formulaStates, null))
                throw new ViewVerificationException("Can not find field _formulaStates");

            _tierBonusText = _formulaStates.BfSearch<BitmapTextNode>("TierBonusText");
            if (ReferenceEquals(_tierBonusText, null))
                throw new ViewVerificationException("Can not find field _tierBonusText");

            _winCoinsText = _formulaStates.BfSearch<BitmapTextNode>("WinCoinsText");
            if (ReferenceEquals(_winCoinsText, null))
                throw new ViewVerificationException("Can not find field _winCoinsText");

            _winMoneyText = _formulaStates.BfSearch<BitmapTextNode>("WinMoneyText");
            if (ReferenceEquals(_winMoneyText, null))
                throw new ViewVerificationException("Can not find field _winMoneyText");

            _winText = _winPopupStates.BfSearch<BitmapTextNode>("WinText");
            if (ReferenceEquals(_winText, null))
                throw new ViewVerificationException("Can not find field _winText");

            _shareChb.Clicked += OnShareChbClicked;
            _collectBtn.Clicked += OnCollectBtnClicked;
        }





        /// <summary>
        /// The plain variants queue the state event on the game context and return at once. The
        /// _Sync variants go through ContextMarshaller.Marshal instead. Passing marshal = false
        /// sends the event directly on the calling thread and skips the log line, so use it only
        /// from code already running on the game context.
        /// </summary>
        public void WinPopupStates_win_lp()
        {
            // The log line is written on the calling thread before the event is queued, so in the
            // log it can appear ahead of the actual state change.
            Log.Info($"Sending event WinPopupStates win_lp");
            // Event names such as "win_lp" must match the transitions defined in the scene's state
            // machine. A mismatch compiles but does nothing visible.
            ContextMarshaller.MarshalAsync(Game, () => _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_lp")));
        }

        /// <summary>
        /// Same event as the method above, but sent through Marshal instead of MarshalAsync. With
        /// marshal true, the log line is written first, as in the async variant.
        /// </summary>
        public void WinPopupStates_win_lp_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event WinPopupStates win_lp");
                ContextMarshaller.Marshal(Game, () => _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_lp")));
            }
            else
            {
                // Sends directly with no marshalling and no log line, so nothing in the log shows
                // that this event was sent.
                _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_lp"));
            }
        }

        /// <summary>
        /// Same pattern with the event string "win_coins_formula". This changes the WinPopupStates
        /// machine, not the FormulaStates one, which has its own methods below.
        /// </summary>
        public void WinPopupStates_win_coins_formula()
        {
            Log.Info($"Sending event WinPopupStates win_coins_formula");
            ContextMarshaller.MarshalAsync(Game, () => _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_coins_formula")));
        }

        public void WinPopupStates_win_coins_formula_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event WinPopupStates win_coins_formula");
                ContextMarshaller.Marshal(Game, () => _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_coins_formula")));
            }
            else
            {
                _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_coins_formula"));
            }
        }

        /// <summary>
        /// Same async pattern with "win_bw". Only the event string differs between these
        /// WinPopupStates methods, so adding a state means adding one more pair with its name.
        /// </summary>
        public void WinPopupStates_win_bw()
        {
            Log.Info($"Sending event WinPopupStates win_bw");
            ContextMarshaller.MarshalAsync(Game, () => _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_bw")));
        }

        public void WinPopupStates_win_bw_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event WinPopupStates win_bw");
                ContextMarshaller.Marshal(Game, () => _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_bw")));
            }
            else
            {
                _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_bw"));
            }
        }

        /// <summary>
        /// Same pattern with "win_ew", sent to the WinPopupStates machine.
        /// </summary>
        public void WinPopupStates_win_ew()
        {
            Log.Info($"Sending event WinPopupStates win_ew");
            ContextMarshaller.MarshalAsync(Game, () => _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_ew")));
        }

        public void WinPopupStates_win_ew_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event WinPopupStates win_ew");
                ContextMarshaller.Marshal(Game, () => _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_ew")));
            }
            else
            {
                _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_ew"));
            }
        }

        /// <summary>
        /// Same pattern with "win_fs", sent to the WinPopupStates machine.
        /// </summary>
        public void WinPopupStates_win_fs()
        {
            Log.Info($"Sending event WinPopupStates win_fs");
            ContextMarshaller.MarshalAsync(Game, () => _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_fs")));
        }

        public void WinPopupStates_win_fs_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event WinPopupStates win_fs");
                ContextMarshaller.Marshal(Game, () => _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_fs")));
            }
            else
            {
                _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_fs"));
            }
        }

        /// <summary>
        /// Same pattern with "win_mw", sent to the WinPopupStates machine.
        /// </summary>
        public void WinPopupStates_win_mw()
        {
            Log.Info($"Sending event WinPopupStates win_mw");
            ContextMarshaller.MarshalAsync(Game, () => _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_mw")));
        }

        public void WinPopupStates_win_mw_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event WinPopupStates win_mw");
                ContextMarshaller.Marshal(Game, () => _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_mw")));
            }
            else
            {
                _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_mw"));
            }
        }

        /// <summary>
        /// Same pattern with "win_coins". This event is distinct from "win_coins_formula", so the
        /// scene must define both transitions.
        /// </summary>
        public void WinPopupStates_win_coins()
        {
            Log.Info($"Sending event WinPopupStates win_coins");
            ContextMarshaller.MarshalAsync(Game, () => _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_coins")));
        }

        public void WinPopupStates_win_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event WinPopupStates win_coins");
                ContextMarshaller.Marshal(Game, () => _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_coins")));
            }
            else
            {
                _winPopupStates.StateMachine.SendEvent(new ParamEvent<string>("win_coins"));
            }
        }

        /// <summary>
        /// Only "up" and "hide" are exposed here. Any other checkbox state has to come from the
        /// scene itself.
        /// </summary>
        public void ShareChb_up()
        {
            // Targets the checkbox's own state machine, so this does not change the WinPopupStates
            // state.
            Log.Info($"Sending event ShareChb up");
            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void ShareChb_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event ShareChb up");
                ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sends "hide" to the checkbox machine. Whether the checkbox still raises Clicked
        /// afterwards depends on the scene, not on this class.
        /// </summary>
        public void ShareChb_hide()
        {
            Log.Info($"Sending event ShareChb hide");
            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void ShareChb_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event ShareChb hide");
                ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// These events go to the collect button's own state machine, separate from the popup and
        /// formula machines.
        /// </summary>
        public void CollectBtn_click_sound_play()
        {
            Log.Info($"Sending event CollectBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CollectBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event CollectBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends "click_sound_default" to the collect button's machine. The call shape matches
        /// "click_sound_play" above.
        /// </summary>
        public void CollectBtn_click_sound_default()
        {
            Log.Info($"Sending event CollectBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CollectBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event CollectBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// The formula states pick which breakdown the popup shows. "formula_no_tier_bonus" is for
        /// a reward that has no tier bonus part to show in TierBonusText.
        /// </summary>
        public void FormulaStates_formula_no_tier_bonus()
        {
            // Changes only the FormulaStates machine. The three formula texts found under it stay
            // the same node instances whichever formula state is active.
            Log.Info($"Sending event FormulaStates formula_no_tier_bonus");
            ContextMarshaller.MarshalAsync(Game, () => _formulaStates.StateMachine.SendEvent(new ParamEvent<string>("formula_no_tier_bonus")));
        }

        public void FormulaStates_formula_no_tier_bonus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event FormulaStates formula_no_tier_bonus");
                ContextMarshaller.Marshal(Game, () => _formulaStates.StateMachine.SendEvent(new ParamEvent<string>("formula_no_tier_bonus")));
            }
            else
            {
                _formulaStates.StateMachine.SendEvent(new ParamEvent<string>("formula_no_tier_bonus"));
            }
        }

        /// <summary>
        /// Counterpart of formula_no_tier_bonus. The caller picks between the two per reward,
        /// because nothing here checks the reward.
        /// </summary>
        public void FormulaStates_formula_full()
        {
            Log.Info($"Sending event FormulaStates formula_full");
            ContextMarshaller.MarshalAsync(Game, () => _formulaStates.StateMachine.SendEvent(new ParamEvent<string>("formula_full")));
        }

        public void FormulaStates_formula_full_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event FormulaStates formula_full");
                ContextMarshaller.Marshal(Game, () => _formulaStates.StateMachine.SendEvent(new ParamEvent<string>("formula_full")));
            }
            else
            {
                _formulaStates.StateMachine.SendEvent(new ParamEvent<string>("formula_full"));
            }
        }

        /// <summary>
        /// Virtual so a subclass can handle the click itself. An override that skips base stops
        /// ShareChbClicked from being raised.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            // Logged before the invoke, so a click is recorded even when no one is subscribed.
            Log.Info("ShareChbClicked");

            ShareChbClicked?.Invoke();
        }

        /// <summary>
        /// Virtual for the same reason. An override must call base for CollectBtnClicked
        /// subscribers to be notified.
        /// </summary>
        protected virtual void OnCollectBtnClicked()
        {
            // Logged before the invoke, so the log shows the click even if a subscriber throws.
            Log.Info("CollectBtnClicked");

            CollectBtnClicked?.Invoke();
        }

        /// <summary>
        /// The null checks cover a constructor that threw partway through InitializeComponent,
        /// before both nodes were assigned. Unsubscribing keeps the child nodes from holding
        /// references back to this view after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // For a standard event, removing a handler that is not attached does nothing, so a
            // second Dispose call does not fail here.
            if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
            if (_collectBtn != null) _collectBtn.Clicked -= OnCollectBtnClicked;

            // Base disposal runs only after both handlers are detached, so no click can reach this
            // view while the base tears down.
            base.Dispose(disposing);
        }
    }
}
