// This code file is automatically generated. Do not edit it.
// Instead, make changes to the state machine handled by this view and regenerate it.

using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public class DiceMainPageplayingFigureSceneViewBase : Node
    {
        // The root element for this module, generally a scene file
        protected Node _root;

        // All of the named node, sprites, or word indices in the UI
        protected Node _modes = null;
        protected Node _itemCollectAnimStates = null;
        protected Node _flyItemHolder_double = null;
        protected BitmapTextNode _coinPrizeText = null;
        protected Node _flyItemHolder = null;
        protected Node _avatar = null;

        // Can be used to guarantee references to controls in the scene never falls out of date
        public Node SceneRoot {  get { return _root; } }
        public Node Modes { get { return _modes; } }
        public Node ItemCollectAnimStates { get { return _itemCollectAnimStates; } }
        public Node FlyItemHolder_double { get { return _flyItemHolder_double; } }
        public BitmapTextNode CoinPrizeText { get { return _coinPrizeText; } }
        public Node FlyItemHolder { get { return _flyItemHolder; } }
        public Node Avatar { get { return _avatar; } }

        public readonly string SceneRootName = "Root";
        public readonly string ModesName = "Modes";
        public readonly string ItemCollectAnimStatesName = "itemCollectAnimStates";
        public readonly string FlyItemHolderDoubleName = "flyItemHolder_double";
        public readonly string CoinPrizeTextName = "coinPrizeText";
        public readonly string FlyItemHolderName = "flyItemHolder";
        public readonly string AvatarName = "avatar";

        public readonly int Figure0Count = 6;
        public readonly string FigureFormat = "figure_{0}";
        public static readonly string[] Figure0Collection = { "hide", "move", "move2", "show", "static", "empty" };

        public readonly int ItemCollectUpgrade0Count = 1;
        public readonly int ItemCollectUpgrade1Count = 2;
        public readonly string ItemCollectUpgradeFormat = "itemCollect_{0}_upgrade_{1}";
        public static readonly string[] ItemCollectUpgrade0Collection = { "cake" };
        public static readonly string[] ItemCollectUpgrade1Collection = { "anim", "fly" };

        public readonly int ItemCollectFly0Count = 4;
        public readonly string ItemCollectFlyFormat = "itemCollect_{0}_fly";
        public static readonly string[] ItemCollectFly0Collection = { "general", "dounbleDice", "cake", "coins" };

        public readonly int ItemCollectAnim0Count = 4;
        public readonly string ItemCollectAnimFormat = "itemCollect_{0}_anim";
        public static readonly string[] ItemCollectAnim0Collection = { "general", "coins", "dounbleDice", "cake" };

        public readonly int FigureMove0Count = 3;
        public readonly string FigureMoveFormat = "figure_move_{0}";
        public static readonly string[] FigureMove0Collection = { "end", "static", "start" };

        public readonly int SectorChange0Count = 2;
        public readonly string SectorChangeFormat = "sector_change_{0}";
        public static readonly string[] SectorChange0Collection = { "start", "end" };

        public readonly int ItemCollectGeneral0Count = 2;
        public readonly string ItemCollectGeneralFormat = "itemCollect_general_{0}";
        public static readonly string[] ItemCollectGeneral0Collection = { "fly", "anim" };

        public readonly int ItemCollectDounbleDice0Count = 2;
        public readonly string ItemCollectDounbleDiceFormat = "itemCollect_dounbleDice_{0}";
        public static readonly string[] ItemCollectDounbleDice0Collection = { "fly", "anim" };

        public readonly int ItemCollectCake0Count = 2;
        public readonly string ItemCollectCakeFormat = "itemCollect_cake_{0}";
        public static readonly string[] ItemCollectCake0Collection = { "fly", "anim" };

        public readonly int ItemCollectCoins0Count = 2;
        public readonly string ItemCollectCoinsFormat = "itemCollect_coins_{0}";
        public static readonly string[] ItemCollectCoins0Collection = { "fly", "anim" };

        public readonly string FigureMoveEndState = "figure_move_end";
        public readonly string FigureMoveStaticState = "figure_move_static";
        public readonly string FigureMoveStartState = "figure_move_start";
        public readonly string FigureHideState = "figure_hide";
        public readonly string SectorChangeStartState = "sector_change_start";
        public readonly string SectorChangeEndState = "sector_change_end";
        public readonly string FigureMoveState = "figure_move";
        public readonly string FigureMove2State = "figure_move2";
        public readonly string FigureShowState = "figure_show";
        public readonly string FigureStaticState = "figure_static";
        public readonly string FigureEmptyState = "figure_empty";
        public readonly string ItemCollectCakeUpgradeAnimState = "itemCollect_cake_upgrade_anim";
        public readonly string ItemCollectGeneralFlyState = "itemCollect_general_fly";
        public readonly string ItemCollectCakeUpgradeFlyState = "itemCollect_cake_upgrade_fly";
        public readonly string ItemCollectGeneralAnimState = "itemCollect_general_anim";
        public readonly string ItemCollectDounbleDiceFlyState = "itemCollect_dounbleDice_fly";
        public readonly string ItemCollectCakeFlyState = "itemCollect_cake_fly";
        public readonly string ItemCollectCoinsFlyState = "itemCollect_coins_fly";
        public readonly string ItemCollectCoinsAnimState = "itemCollect_coins_anim";
        public readonly string ItemCollectDounbleDiceAnimState = "itemCollect_dounbleDice_anim";
        public readonly string ItemCollectCakeAnimState = "itemCollect_cake_anim";
        public readonly string ItemCollectEmptyState = "itemCollect_empty";

        public DiceMainPageplayingFigureSceneViewBase(Node root) : base(root.Game, root.ContentManager) {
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

        private void InitializeComponent(Node root)
        {
            _root = root;

            // First, find the named elements by searching the tree
            _modes = _root.BfSearch<Node>(ModesName);
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _itemCollectAnimStates = _modes.BfSearch<Node>(ItemCollectAnimStatesName);
            if (_itemCollectAnimStates == null) throw new ViewVerificationException("Can not find field _itemCollectAnimStates");
            _flyItemHolder_double = _itemCollectAnimStates.BfSearch<Node>(FlyItemHolderDoubleName);
            if (_flyItemHolder_double == null) throw new ViewVerificationException("Can not find field _flyItemHolder_double");
            _coinPrizeText = _itemCollectAnimStates.BfSearch<BitmapTextNode>(CoinPrizeTextName);
            if (_coinPrizeText == null) throw new ViewVerificationException("Can not find field _coinPrizeText");
            _flyItemHolder = _itemCollectAnimStates.BfSearch<Node>(FlyItemHolderName);
            if (_flyItemHolder == null) throw new ViewVerificationException("Can not find field _flyItemHolder");
            _avatar = _modes.BfSearch<Node>(AvatarName);
            if (_avatar == null) throw new ViewVerificationException("Can not find field _avatar");
        }

        public void Modes_figure_move_end() {
            Log.Info("Sending event Modes figure_move_end");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_move_end")));
        }

        public void Modes_figure_move_end_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes figure_move_end");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_move_end")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_move_end"));
            }
        }

        public void Modes_figure_move_static() {
            Log.Info("Sending event Modes figure_move_static");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_move_static")));
        }

        public void Modes_figure_move_static_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes figure_move_static");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_move_static")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_move_static"));
            }
        }

        public void Modes_figure_move_start() {
            Log.Info("Sending event Modes figure_move_start");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_move_start")));
        }

        public void Modes_figure_move_start_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes figure_move_start");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_move_start")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_move_start"));
            }
        }

        public void Modes_figure_hide() {
            Log.Info("Sending event Modes figure_hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_hide")));
        }

        public void Modes_figure_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes figure_hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_hide")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_hide"));
            }
        }

        public void Modes_sector_change_start() {
            Log.Info("Sending event Modes sector_change_start");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
        }

        public void Modes_sector_change_start_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes sector_change_start");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start"));
            }
        }

        public void Modes_sector_change_end() {
            Log.Info("Sending event Modes sector_change_end");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
        }

        public void Modes_sector_change_end_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes sector_change_end");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"));
            }
        }

        public void Modes_figure_move() {
            Log.Info("Sending event Modes figure_move");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_move")));
        }

        public void Modes_figure_move_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes figure_move");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_move")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_move"));
            }
        }

        public void Modes_figure_move2() {
            Log.Info("Sending event Modes figure_move2");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_move2")));
        }

        public void Modes_figure_move2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes figure_move2");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_move2")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_move2"));
            }
        }

        public void Modes_figure_show() {
            Log.Info("Sending event Modes figure_show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_show")));
        }

        public void Modes_figure_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes figure_show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_show")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_show"));
            }
        }

        public void Modes_figure_static() {
            Log.Info("Sending event Modes figure_static");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_static")));
        }

        public void Modes_figure_static_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes figure_static");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_static")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_static"));
            }
        }

        public void Modes_figure_empty() {
            Log.Info("Sending event Modes figure_empty");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_empty")));
        }

        public void Modes_figure_empty_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes figure_empty");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_empty")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("figure_empty"));
            }
        }

        public void itemCollectAnimStates_itemCollect_cake_upgrade_anim() {
            Log.Info("Sending event itemCollectAnimStates itemCollect_cake_upgrade_anim");
            ContextMarshaller.MarshalAsync(Game, () => _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_cake_upgrade_anim")));
        }

        public void itemCollectAnimStates_itemCollect_cake_upgrade_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event itemCollectAnimStates itemCollect_cake_upgrade_anim");
                ContextMarshaller.Marshal(Game, () => _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_cake_upgrade_anim")));
            }
            else {
                _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_cake_upgrade_anim"));
            }
        }

        public void itemCollectAnimStates_itemCollect_general_fly() {
            Log.Info("Sending event itemCollectAnimStates itemCollect_general_fly");
            ContextMarshaller.MarshalAsync(Game, () => _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_general_fly")));
        }

        public void itemCollectAnimStates_itemCollect_general_fly_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event itemCollectAnimStates itemCollect_general_fly");
                ContextMarshaller.Marshal(Game, () => _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_general_fly")));
            }
            else {
                _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_general_fly"));
            }
        }

        public void itemCollectAnimStates_itemCollect_cake_upgrade_fly() {
            Log.Info("Sending event itemCollectAnimStates itemCollect_cake_upgrade_fly");
            ContextMarshaller.MarshalAsync(Game, () => _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_cake_upgrade_fly")));
        }

        public void itemCollectAnimStates_itemCollect_cake_upgrade_fly_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event itemCollectAnimStates itemCollect_cake_upgrade_fly");
                ContextMarshaller.Marshal(Game, () => _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_cake_upgrade_fly")));
            }
            else {
                _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_cake_upgrade_fly"));
            }
        }

        public void itemCollectAnimStates_itemCollect_general_anim() {
            Log.Info("Sending event itemCollectAnimStates itemCollect_general_anim");
            ContextMarshaller.MarshalAsync(Game, () => _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_general_anim")));
        }

        public void itemCollectAnimStates_itemCollect_general_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event itemCollectAnimStates itemCollect_general_anim");
                ContextMarshaller.Marshal(Game, () => _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_general_anim")));
            }
            else {
                _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_general_anim"));
            }
        }

        public void itemCollectAnimStates_itemCollect_dounbleDice_fly() {
            Log.Info("Sending event itemCollectAnimStates itemCollect_dounbleDice_fly");
            ContextMarshaller.MarshalAsync(Game, () => _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_dounbleDice_fly")));
        }

        public void itemCollectAnimStates_itemCollect_dounbleDice_fly_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event itemCollectAnimStates itemCollect_dounbleDice_fly");
                ContextMarshaller.Marshal(Game, () => _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_dounbleDice_fly")));
            }
            else {
                _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_dounbleDice_fly"));
            }
        }

        public void itemCollectAnimStates_itemCollect_cake_fly() {
            Log.Info("Sending event itemCollectAnimStates itemCollect_cake_fly");
            ContextMarshaller.MarshalAsync(Game, () => _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_cake_fly")));
        }

        public void itemCollectAnimStates_itemCollect_cake_fly_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event itemCollectAnimStates itemCollect_cake_fly");
                ContextMarshaller.Marshal(Game, () => _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_cake_fly")));
            }
            else {
                _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_cake_fly"));
            }
        }

        public void itemCollectAnimStates_itemCollect_coins_fly() {
            Log.Info("Sending event itemCollectAnimStates itemCollect_coins_fly");
            ContextMarshaller.MarshalAsync(Game, () => _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_coins_fly")));
        }

        public void itemCollectAnimStates_itemCollect_coins_fly_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event itemCollectAnimStates itemCollect_coins_fly");
                ContextMarshaller.Marshal(Game, () => _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_coins_fly")));
            }
            else {
                _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_coins_fly"));
            }
        }

        public void itemCollectAnimStates_itemCollect_coins_anim() {
            Log.Info("Sending event itemCollectAnimStates itemCollect_coins_anim");
            ContextMarshaller.MarshalAsync(Game, () => _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_coins_anim")));
        }

        public void itemCollectAnimStates_itemCollect_coins_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event itemCollectAnimStates itemCollect_coins_anim");
                ContextMarshaller.Marshal(Game, () => _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_coins_anim")));
            }
            else {
                _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_coins_anim"));
            }
        }

        public void itemCollectAnimStates_itemCollect_dounbleDice_anim() {
            Log.Info("Sending event itemCollectAnimStates itemCollect_dounbleDice_anim");
            ContextMarshaller.MarshalAsync(Game, () => _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_dounbleDice_anim")));
        }

        public void itemCollectAnimStates_itemCollect_dounbleDice_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event itemCollectAnimStates itemCollect_dounbleDice_anim");
                ContextMarshaller.Marshal(Game, () => _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_dounbleDice_anim")));
            }
            else {
                _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_dounbleDice_anim"));
            }
        }

        public void itemCollectAnimStates_itemCollect_cake_anim() {
            Log.Info("Sending event itemCollectAnimStates itemCollect_cake_anim");
            ContextMarshaller.MarshalAsync(Game, () => _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_cake_anim")));
        }

        public void itemCollectAnimStates_itemCollect_cake_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event itemCollectAnimStates itemCollect_cake_anim");
                ContextMarshaller.Marshal(Game, () => _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_cake_anim")));
            }
            else {
                _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_cake_anim"));
            }
        }

        public void itemCollectAnimStates_itemCollect_empty() {
            Log.Info("Sending event itemCollectAnimStates itemCollect_empty");
            ContextMarshaller.MarshalAsync(Game, () => _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_empty")));
        }

        public void itemCollectAnimStates_itemCollect_empty_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event itemCollectAnimStates itemCollect_empty");
                ContextMarshaller.Marshal(Game, () => _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_empty")));
            }
            else {
                _itemCollectAnimStates.StateMachine.SendEvent(new ParamEvent<string>("itemCollect_empty"));
            }
        }
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DiceMainPageplayingFigureSceneViewBase");

    }
}
