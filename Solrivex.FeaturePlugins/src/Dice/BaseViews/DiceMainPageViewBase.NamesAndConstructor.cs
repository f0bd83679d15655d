namespace Solrivex.FeaturePlugins.Dice.BaseViews {
	using MetroLog;
	using Pulse;
	using Pulse.Components;
	using Pulse.Scene;

	public partial class DiceMainPageViewBase: Pulse.Scene.Node {
		/// <summary>
		/// Sector_0 count
		/// </summary>
		public readonly int Sector0Count = 24;
		/// <summary>
		/// Sector_0 format
		/// </summary>
		public readonly string SectorFormat = "sector_{0}";
		/// <summary>
		/// MissionHolder_0 count
		/// </summary>
		public readonly int MissionHolder0Count = 4;
		/// <summary>
		/// MissionHolder_0 format
		/// </summary>
		public readonly string MissionHolderFormat = "missionHolder_{0}";
		/// <summary>
		/// Root
		/// </summary>
		public readonly string SceneRootName = "Root";
		/// <summary>
		/// Modes
		/// </summary>
		public readonly string ModesName = "Modes";
		/// <summary>
		/// soundsStates
		/// </summary>
		public readonly string SoundsStatesName = "soundsStates";
		/// <summary>
		/// tutorialHolder
		/// </summary>
		public readonly string TutorialHolderName = "tutorialHolder";
		/// <summary>
		/// tutorial
		/// </summary>
		public readonly string TutorialName = "tutorial";
		/// <summary>
		/// panelDiceCollect
		/// </summary>
		public readonly string PanelDiceCollectName = "panelDiceCollect";
		/// <summary>
		/// winTooltip
		/// </summary>
		public readonly string WinTooltipName = "winTooltip";
		/// <summary>
		/// bonusTooltip
		/// </summary>
		public readonly string BonusTooltipName = "bonusTooltip";
		/// <summary>
		/// yetiTooltip
		/// </summary>
		public readonly string YetiTooltipName = "yetiTooltip";
		/// <summary>
		/// DiceRollHolder
		/// </summary>
		public readonly string DiceRollHolderName = "DiceRollHolder";
		/// <summary>
		/// figureHolder
		/// </summary>
		public readonly string FigureHolderName = "figureHolder";
		/// <summary>
		/// yetiTooltipBtn
		/// </summary>
		public readonly string YetiTooltipBtnName = "yetiTooltipBtn";
		/// <summary>
		/// sector_0
		/// </summary>
		public readonly string Sector0Name = "sector_0";
		/// <summary>
		/// playingFigureHolder
		/// </summary>
		public readonly string PlayingFigureHolderName = "playingFigureHolder";
		/// <summary>
		/// sectorPrizeStates
		/// </summary>
		public readonly string SectorPrizeStatesName = "sectorPrizeStates";
		/// <summary>
		/// prizeStates
		/// </summary>
		public readonly string PrizeStatesName = "prizeStates";
		/// <summary>
		/// coinPrizeText
		/// </summary>
		public readonly string CoinPrizeTextName = "coinPrizeText";
		/// <summary>
		/// cakeMultiplierText
		/// </summary>
		public readonly string CakeMultiplierTextName = "cakeMultiplierText";
		/// <summary>
		/// doubleChargeTimerText
		/// </summary>
		public readonly string DoubleChargeTimerTextName = "doubleChargeTimerText";
		/// <summary>
		/// sectorColorStates
		/// </summary>
		public readonly string SectorColorStatesName = "sectorColorStates";
		/// <summary>
		/// sector_23
		/// </summary>
		public readonly string Sector23Name = "sector_23";
		/// <summary>
		/// sector_1
		/// </summary>
		public readonly string Sector1Name = "sector_1";
		/// <summary>
		/// sector_22
		/// </summary>
		public readonly string Sector22Name = "sector_22";
		/// <summary>
		/// sector_2
		/// </summary>
		public readonly string Sector2Name = "sector_2";
		/// <summary>
		/// sector_21
		/// </summary>
		public readonly string Sector21Name = "sector_21";
		/// <summary>
		/// sector_3
		/// </summary>
		public readonly string Sector3Name = "sector_3";
		/// <summary>
		/// sector_20
		/// </summary>
		public readonly string Sector20Name = "sector_20";
		/// <summary>
		/// sector_4
		/// </summary>
		public readonly string Sector4Name = "sector_4";
		/// <summary>
		/// sector_19
		/// </summary>
		public readonly string Sector19Name = "sector_19";
		/// <summary>
		/// sector_5
		/// </summary>
		public readonly string Sector5Name = "sector_5";
		/// <summary>
		/// yetiHolder
		/// </summary>
		public readonly string YetiHolderName = "yetiHolder";
		/// <summary>
		/// sector_18
		/// </summary>
		public readonly string Sector18Name = "sector_18";
		/// <summary>
		/// sector_6
		/// </summary>
		public readonly string Sector6Name = "sector_6";
		/// <summary>
		/// sector_17
		/// </summary>
		public readonly string Sector17Name = "sector_17";
		/// <summary>
		/// sector_7
		/// </summary>
		public readonly string Sector7Name = "sector_7";
		/// <summary>
		/// sector_16
		/// </summary>
		public readonly string Sector16Name = "sector_16";
		/// <summary>
		/// sector_8
		/// </summary>
		public readonly string Sector8Name = "sector_8";
		/// <summary>
		/// sector_15
		/// </summary>
		public readonly string Sector15Name = "sector_15";
		/// <summary>
		/// sector_9
		/// </summary>
		public readonly string Sector9Name = "sector_9";
		/// <summary>
		/// sector_14
		/// </summary>
		public readonly string Sector14Name = "sector_14";
		/// <summary>
		/// sector_10
		/// </summary>
		public readonly string Sector10Name = "sector_10";
		/// <summary>
		/// sector_13
		/// </summary>
		public readonly string Sector13Name = "sector_13";
		/// <summary>
		/// sector_11
		/// </summary>
		public readonly string Sector11Name = "sector_11";
		/// <summary>
		/// sector_12
		/// </summary>
		public readonly string Sector12Name = "sector_12";
		/// <summary>
		/// timerStates
		/// </summary>
		public readonly string TimerStatesName = "timerStates";
		/// <summary>
		/// timerText
		/// </summary>
		public readonly string TimerTextName = "timerText";
		/// <summary>
		/// closeBtn
		/// </summary>
		public readonly string CloseBtnName = "closeBtn";
		/// <summary>
		/// infoBtn
		/// </summary>
		public readonly string InfoBtnName = "infoBtn";
		/// <summary>
		/// rollBtn
		/// </summary>
		public readonly string RollBtnName = "rollBtn";
		/// <summary>
		/// btnItemHolder
		/// </summary>
		public readonly string BtnItemHolderName = "btnItemHolder";
		/// <summary>
		/// dicePartStates
		/// </summary>
		public readonly string DicePartStatesName = "dicePartStates";
		/// <summary>
		/// autoRollStates
		/// </summary>
		public readonly string AutoRollStatesName = "autoRollStates";
		/// <summary>
		/// rollsTxt
		/// </summary>
		public readonly string RollsTxtName = "rollsTxt";
		/// <summary>
		/// flaskProgressStates
		/// </summary>
		public readonly string FlaskProgressStatesName = "flaskProgressStates";
		/// <summary>
		/// flaskItemHolder
		/// </summary>
		public readonly string FlaskItemHolderName = "flaskItemHolder";
		/// <summary>
		/// flaskPartStates
		/// </summary>
		public readonly string FlaskPartStatesName = "flaskPartStates";
		/// <summary>
		/// progressDefault
		/// </summary>
		public readonly string ProgressDefaultName = "progressDefault";
		/// <summary>
		/// progressGold
		/// </summary>
		public readonly string ProgressGoldName = "progressGold";
		/// <summary>
		/// doubleChargeTimer
		/// </summary>
		public readonly string DoubleChargeTimerName = "doubleChargeTimer";
		/// <summary>
		/// bonusTooltipBtn
		/// </summary>
		public readonly string BonusTooltipBtnName = "bonusTooltipBtn";
		/// <summary>
		/// missionHolder_0
		/// </summary>
		public readonly string MissionHolder0Name = "missionHolder_0";
		/// <summary>
		/// missionHolder_1
		/// </summary>
		public readonly string MissionHolder1Name = "missionHolder_1";
		/// <summary>
		/// missionHolder_2
		/// </summary>
		public readonly string MissionHolder2Name = "missionHolder_2";
		/// <summary>
		/// missionHolder_3
		/// </summary>
		public readonly string MissionHolder3Name = "missionHolder_3";
		/// <summary>
		/// prizeTooltipBtn
		/// </summary>
		public readonly string PrizeTooltipBtnName = "prizeTooltipBtn";
		/// <summary>
		/// topPanelStates
		/// </summary>
		public readonly string TopPanelStatesName = "topPanelStates";
		/// <summary>
		/// roundPrizeTxt
		/// </summary>
		public readonly string RoundPrizeTxtName = "roundPrizeTxt";
		/// <summary>
		/// grandPrizeController
		/// </summary>
		public readonly string GrandPrizeControllerName = "grandPrizeController";
		/// <summary>
		/// itemFieldSize
		/// </summary>
		public readonly string ItemFieldSizeName = "itemFieldSize";
		/// <summary>
		/// amount
		/// </summary>
		public readonly string AmountName = "amount";
		/// <summary>
		/// boosterHolder
		/// </summary>
		public readonly string BoosterHolderName = "boosterHolder";
		/// <summary>
		/// grandPrizeTxt
		/// </summary>
		public readonly string GrandPrizeTxtName = "grandPrizeTxt";
		/// <summary>
		/// bgFieldSize
		/// </summary>
		public readonly string BgFieldSizeName = "bgFieldSize";
		/// <summary>
		/// POStates
		/// </summary>
		public readonly string POStatesName = "POStates";
		/// <summary>
		/// buyPOBtn
		/// </summary>
		public readonly string BuyPOBtnName = "buyPOBtn";
		/// <summary>
		/// priceTxt
		/// </summary>
		public readonly string PriceTxtName = "priceTxt";
		/// <summary>
		/// buyDCBtn
		/// </summary>
		public readonly string BuyDCBtnName = "buyDCBtn";
		/// <summary>
		/// poTypeStates
		/// </summary>
		public readonly string PoTypeStatesName = "poTypeStates";
		/// <summary>
		/// poSaleText
		/// </summary>
		public readonly string PoSaleTextName = "poSaleText";
		/// <summary>
		/// PO_amount
		/// </summary>
		public readonly string POAmountName = "PO_amount";
		/// <summary>
		/// DC_amount
		/// </summary>
		public readonly string DCAmountName = "DC_amount";
		/// <summary>
		/// roundBtn
		/// </summary>
		public readonly string RoundBtnName = "roundBtn";
		/// <summary>
		/// modes_0 count
		/// </summary>
		public readonly int Modes0Count = 4;
		/// <summary>
		/// modes_0 format
		/// </summary>
		public readonly string ModesFormat = "modes_{0}";
		/// <summary>
		/// hide_0 count
		/// </summary>
		public readonly int Hide0Count = 2;
		/// <summary>
		/// hide_0 format
		/// </summary>
		public readonly string HideFormat = "hide_{0}";
		/// <summary>
		/// tooltip_0 count
		/// </summary>
		public readonly int Tooltip0Count = 3;
		/// <summary>
		/// tooltip_0 format
		/// </summary>
		public readonly string TooltipFormat = "tooltip_{0}";
		/// <summary>
		/// sectorPrize_0 count
		/// </summary>
		public readonly int SectorPrize0Count = 4;
		/// <summary>
		/// sectorPrize_0 format
		/// </summary>
		public readonly string SectorPrizeFormat = "sectorPrize_{0}";
		/// <summary>
		/// prize_0 count
		/// </summary>
		public readonly int Prize0Count = 6;
		/// <summary>
		/// prize_0 format
		/// </summary>
		public readonly string PrizeFormat = "prize_{0}";
		/// <summary>
		/// sectorColor_0 count
		/// </summary>
		public readonly int SectorColor0Count = 3;
		/// <summary>
		/// sectorColor_0 format
		/// </summary>
		public readonly string SectorColorFormat = "sectorColor_{0}";
		/// <summary>
		/// part_0 count
		/// </summary>
		public readonly int Part0Count = 2;
		/// <summary>
		/// part_0 format
		/// </summary>
		public readonly string PartFormat = "part_{0}";
		/// <summary>
		/// autoRoll_0 count
		/// </summary>
		public readonly int AutoRoll0Count = 4;
		/// <summary>
		/// autoRoll_0 format
		/// </summary>
		public readonly string AutoRollFormat = "autoRoll_{0}";
		/// <summary>
		/// flaskProgress_0 count
		/// </summary>
		public readonly int FlaskProgress0Count = 2;
		/// <summary>
		/// flaskProgress_0 format
		/// </summary>
		public readonly string FlaskProgressFormat = "flaskProgress_{0}";
		/// <summary>
		/// panel_0 count
		/// </summary>
		public readonly int Panel0Count = 2;
		/// <summary>
		/// panel_0 format
		/// </summary>
		public readonly string PanelFormat = "panel_{0}";
		/// <summary>
		/// grandPrizeController_0 count
		/// </summary>
		public readonly int GrandPrizeController0Count = 2;
		/// <summary>
		/// grandPrizeController_0 format
		/// </summary>
		public readonly string GrandPrizeControllerFormat = "grandPrizeController_{0}";
		/// <summary>
		/// po_0 count
		/// </summary>
		public readonly int Po0Count = 2;
		/// <summary>
		/// po_0 format
		/// </summary>
		public readonly string PoFormat = "po_{0}";
		/// <summary>
		/// show_0_yeti_0 count
		/// </summary>
		public readonly int ShowYeti0Count = 1;
		/// <summary>
		/// show_0_yeti_0 count
		/// </summary>
		public readonly int ShowYeti1Count = 2;
		/// <summary>
		/// show_0_yeti_0 format
		/// </summary>
		public readonly string ShowYetiFormat = "show_{0}_yeti_{1}";
		/// <summary>
		/// hide_0_yeti_0 count
		/// </summary>
		public readonly int HideYeti0Count = 1;
		/// <summary>
		/// hide_0_yeti_0 count
		/// </summary>
		public readonly int HideYeti1Count = 2;
		/// <summary>
		/// hide_0_yeti_0 format
		/// </summary>
		public readonly string HideYetiFormat = "hide_{0}_yeti_{1}";
		/// <summary>
		/// empty_0_yeti_0 count
		/// </summary>
		public readonly int EmptyYeti0Count = 1;
		/// <summary>
		/// empty_0_yeti_0 count
		/// </summary>
		public readonly int EmptyYeti1Count = 2;
		/// <summary>
		/// empty_0_yeti_0 format
		/// </summary>
		public readonly string EmptyYetiFormat = "empty_{0}_yeti_{1}";
		/// <summary>
		/// flaskProgress_0_to_0 count
		/// </summary>
		public readonly int FlaskProgressTo0Count = 2;
		/// <summary>
		/// flaskProgress_0_to_0 count
		/// </summary>
		public readonly int FlaskProgressTo1Count = 2;
		/// <summary>
		/// flaskProgress_0_to_0 format
		/// </summary>
		public readonly string FlaskProgressToFormat = "flaskProgress_{0}_to_{1}";
		/// <summary>
		/// panel_0_to_0 count
		/// </summary>
		public readonly int PanelTo0Count = 2;
		/// <summary>
		/// panel_0_to_0 count
		/// </summary>
		public readonly int PanelTo1Count = 2;
		/// <summary>
		/// panel_0_to_0 format
		/// </summary>
		public readonly string PanelToFormat = "panel_{0}_to_{1}";
		/// <summary>
		/// prize_0_upgrade count
		/// </summary>
		public readonly int PrizeUpgrade0Count = 3;
		/// <summary>
		/// prize_0_upgrade format
		/// </summary>
		public readonly string PrizeUpgradeFormat = "prize_{0}_upgrade";
		/// <summary>
		/// flyPotion_sound_0 count
		/// </summary>
		public readonly int FlyPotionSound0Count = 2;
		/// <summary>
		/// flyPotion_sound_0 format
		/// </summary>
		public readonly string FlyPotionSoundFormat = "flyPotion_sound_{0}";
		/// <summary>
		/// sectorCollect_sound_0 count
		/// </summary>
		public readonly int SectorCollectSound0Count = 2;
		/// <summary>
		/// sectorCollect_sound_0 format
		/// </summary>
		public readonly string SectorCollectSoundFormat = "sectorCollect_sound_{0}";
		/// <summary>
		/// flyItem_sound_0 count
		/// </summary>
		public readonly int FlyItemSound0Count = 2;
		/// <summary>
		/// flyItem_sound_0 format
		/// </summary>
		public readonly string FlyItemSoundFormat = "flyItem_sound_{0}";
		/// <summary>
		/// flyHeart_sound_0 count
		/// </summary>
		public readonly int FlyHeartSound0Count = 2;
		/// <summary>
		/// flyHeart_sound_0 format
		/// </summary>
		public readonly string FlyHeartSoundFormat = "flyHeart_sound_{0}";
		/// <summary>
		/// bg_sound_0 count
		/// </summary>
		public readonly int BgSound0Count = 6;
		/// <summary>
		/// bg_sound_0 format
		/// </summary>
		public readonly string BgSoundFormat = "bg_sound_{0}";
		/// <summary>
		/// btn_sound_0 count
		/// </summary>
		public readonly int BtnSound0Count = 2;
		/// <summary>
		/// btn_sound_0 format
		/// </summary>
		public readonly string BtnSoundFormat = "btn_sound_{0}";
		/// <summary>
		/// dice_collect_0 count
		/// </summary>
		public readonly int DiceCollect0Count = 2;
		/// <summary>
		/// dice_collect_0 format
		/// </summary>
		public readonly string DiceCollectFormat = "dice_collect_{0}";
		/// <summary>
		/// sector_change_0 count
		/// </summary>
		public readonly int SectorChange0Count = 2;
		/// <summary>
		/// sector_change_0 format
		/// </summary>
		public readonly string SectorChangeFormat = "sector_change_{0}";
		/// <summary>
		/// sectorPrize_change_0 count
		/// </summary>
		public readonly int SectorPrizeChange0Count = 2;
		/// <summary>
		/// sectorPrize_change_0 format
		/// </summary>
		public readonly string SectorPrizeChangeFormat = "sectorPrize_change_{0}";
		/// <summary>
		/// autoRoll_stop_0 count
		/// </summary>
		public readonly int AutoRollStop0Count = 3;
		/// <summary>
		/// autoRoll_stop_0 format
		/// </summary>
		public readonly string AutoRollStopFormat = "autoRoll_stop_{0}";
		/// <summary>
		/// modes_static state name
		/// </summary>
		public readonly string ModesStaticState =  "modes_static";
		/// <summary>
		/// modes_show state name
		/// </summary>
		public readonly string ModesShowState =  "modes_show";
		/// <summary>
		/// modes_hide state name
		/// </summary>
		public readonly string ModesHideState =  "modes_hide";
		/// <summary>
		/// modes_empty state name
		/// </summary>
		public readonly string ModesEmptyState =  "modes_empty";
		/// <summary>
		/// flyPotion_sound_play state name
		/// </summary>
		public readonly string FlyPotionSoundPlayState =  "flyPotion_sound_play";
		/// <summary>
		/// flyPotion_sound_stop state name
		/// </summary>
		public readonly string FlyPotionSoundStopState =  "flyPotion_sound_stop";
		/// <summary>
		/// sectorCollect_sound_play state name
		/// </summary>
		public readonly string SectorCollectSoundPlayState =  "sectorCollect_sound_play";
		/// <summary>
		/// sectorCollect_sound_stop state name
		/// </summary>
		public readonly string SectorCollectSoundStopState =  "sectorCollect_sound_stop";
		/// <summary>
		/// flyItem_sound_play state name
		/// </summary>
		public readonly string FlyItemSoundPlayState =  "flyItem_sound_play";
		/// <summary>
		/// flyItem_sound_stop state name
		/// </summary>
		public readonly string FlyItemSoundStopState =  "flyItem_sound_stop";
		/// <summary>
		/// flyHeart_sound_play state name
		/// </summary>
		public readonly string FlyHeartSoundPlayState =  "flyHeart_sound_play";
		/// <summary>
		/// flyHeart_sound_stop state name
		/// </summary>
		public readonly string FlyHeartSoundStopState =  "flyHeart_sound_stop";
		/// <summary>
		/// bg_sound_fadeOutStop state name
		/// </summary>
		public readonly string BgSoundFadeOutStopState =  "bg_sound_fadeOutStop";
		/// <summary>
		/// bg_sound_stop state name
		/// </summary>
		public readonly string BgSoundStopState =  "bg_sound_stop";
		/// <summary>
		/// bg_sound_fadeIn state name
		/// </summary>
		public readonly string BgSoundFadeInState =  "bg_sound_fadeIn";
		/// <summary>
		/// bg_sound_fadeOut state name
		/// </summary>
		public readonly string BgSoundFadeOutState =  "bg_sound_fadeOut";
		/// <summary>
		/// bg_sound_pause state name
		/// </summary>
		public readonly string BgSoundPauseState =  "bg_sound_pause";
		/// <summary>
		/// bg_sound_play state name
		/// </summary>
		public readonly string BgSoundPlayState =  "bg_sound_play";
		/// <summary>
		/// btn_sound_play state name
		/// </summary>
		public readonly string BtnSoundPlayState =  "btn_sound_play";
		/// <summary>
		/// btn_sound_stop state name
		/// </summary>
		public readonly string BtnSoundStopState =  "btn_sound_stop";
		/// <summary>
		/// hide_tutorial_1 state name
		/// </summary>
		public readonly string HideTutorial1State =  "hide_tutorial_1";
		/// <summary>
		/// show_tutorial_1 state name
		/// </summary>
		public readonly string ShowTutorial1State =  "show_tutorial_1";
		/// <summary>
		/// empty_tutorial_1 state name
		/// </summary>
		public readonly string EmptyTutorial1State =  "empty_tutorial_1";
		/// <summary>
		/// hide_hand state name
		/// </summary>
		public readonly string HideHandState =  "hide_hand";
		/// <summary>
		/// show_hand state name
		/// </summary>
		public readonly string ShowHandState =  "show_hand";
		/// <summary>
		/// empty_hand state name
		/// </summary>
		public readonly string EmptyHandState =  "empty_hand";
		/// <summary>
		/// show_tutorial_yeti_0 state name
		/// </summary>
		public readonly string ShowTutorialYeti0State =  "show_tutorial_yeti_0";
		/// <summary>
		/// hide_tutorial_yeti_0 state name
		/// </summary>
		public readonly string HideTutorialYeti0State =  "hide_tutorial_yeti_0";
		/// <summary>
		/// empty_tutorial_yeti_0 state name
		/// </summary>
		public readonly string EmptyTutorialYeti0State =  "empty_tutorial_yeti_0";
		/// <summary>
		/// show_tutorial_yeti_1 state name
		/// </summary>
		public readonly string ShowTutorialYeti1State =  "show_tutorial_yeti_1";
		/// <summary>
		/// hide_tutorial_yeti_1 state name
		/// </summary>
		public readonly string HideTutorialYeti1State =  "hide_tutorial_yeti_1";
		/// <summary>
		/// empty_tutorial_yeti_1 state name
		/// </summary>
		public readonly string EmptyTutorialYeti1State =  "empty_tutorial_yeti_1";
		/// <summary>
		/// dice_collect_1 state name
		/// </summary>
		public readonly string DiceCollect1State =  "dice_collect_1";
		/// <summary>
		/// dice_collect_2 state name
		/// </summary>
		public readonly string DiceCollect2State =  "dice_collect_2";
		/// <summary>
		/// default state name
		/// </summary>
		public readonly string DefaultState =  "default";
		/// <summary>
		/// tooltip_hide state name
		/// </summary>
		public readonly string TooltipHideState =  "tooltip_hide";
		/// <summary>
		/// tooltip_show state name
		/// </summary>
		public readonly string TooltipShowState =  "tooltip_show";
		/// <summary>
		/// tooltip_empty state name
		/// </summary>
		public readonly string TooltipEmptyState =  "tooltip_empty";
		/// <summary>
		/// dis state name
		/// </summary>
		public readonly string DisState =  "dis";
		/// <summary>
		/// up state name
		/// </summary>
		public readonly string UpState =  "up";
		/// <summary>
		/// sector_win_anim state name
		/// </summary>
		public readonly string SectorWinAnimState =  "sector_win_anim";
		/// <summary>
		/// sector_change_start state name
		/// </summary>
		public readonly string SectorChangeStartState =  "sector_change_start";
		/// <summary>
		/// sector_change_end state name
		/// </summary>
		public readonly string SectorChangeEndState =  "sector_change_end";
		/// <summary>
		/// sector_static state name
		/// </summary>
		public readonly string SectorStaticState =  "sector_static";
		/// <summary>
		/// sectorPrize_hide state name
		/// </summary>
		public readonly string SectorPrizeHideState =  "sectorPrize_hide";
		/// <summary>
		/// sectorPrize_empty state name
		/// </summary>
		public readonly string SectorPrizeEmptyState =  "sectorPrize_empty";
		/// <summary>
		/// sectorPrize_show state name
		/// </summary>
		public readonly string SectorPrizeShowState =  "sectorPrize_show";
		/// <summary>
		/// sectorPrize_change_start state name
		/// </summary>
		public readonly string SectorPrizeChangeStartState =  "sectorPrize_change_start";
		/// <summary>
		/// sectorPrize_change_end state name
		/// </summary>
		public readonly string SectorPrizeChangeEndState =  "sectorPrize_change_end";
		/// <summary>
		/// sectorPrize_static state name
		/// </summary>
		public readonly string SectorPrizeStaticState =  "sectorPrize_static";
		/// <summary>
		/// prize_dice state name
		/// </summary>
		public readonly string PrizeDiceState =  "prize_dice";
		/// <summary>
		/// prize_cake state name
		/// </summary>
		public readonly string PrizeCakeState =  "prize_cake";
		/// <summary>
		/// prize_cake_upgrade state name
		/// </summary>
		public readonly string PrizeCakeUpgradeState =  "prize_cake_upgrade";
		/// <summary>
		/// prize_doubleCharge state name
		/// </summary>
		public readonly string PrizeDoubleChargeState =  "prize_doubleCharge";
		/// <summary>
		/// prize_dice_upgrade state name
		/// </summary>
		public readonly string PrizeDiceUpgradeState =  "prize_dice_upgrade";
		/// <summary>
		/// prize_flask state name
		/// </summary>
		public readonly string PrizeFlaskState =  "prize_flask";
		/// <summary>
		/// prize_wheel state name
		/// </summary>
		public readonly string PrizeWheelState =  "prize_wheel";
		/// <summary>
		/// prize_flask_upgrade state name
		/// </summary>
		public readonly string PrizeFlaskUpgradeState =  "prize_flask_upgrade";
		/// <summary>
		/// prize_coins state name
		/// </summary>
		public readonly string PrizeCoinsState =  "prize_coins";
		/// <summary>
		/// sectorColor_2 state name
		/// </summary>
		public readonly string SectorColor2State =  "sectorColor_2";
		/// <summary>
		/// sectorColor_1 state name
		/// </summary>
		public readonly string SectorColor1State =  "sectorColor_1";
		/// <summary>
		/// sectorColor_0 state name
		/// </summary>
		public readonly string SectorColor0State =  "sectorColor_0";
		/// <summary>
		/// last_day_timer state name
		/// </summary>
		public readonly string LastDayTimerState =  "last_day_timer";
		/// <summary>
		/// hide_timer state name
		/// </summary>
		public readonly string HideTimerState =  "hide_timer";
		/// <summary>
		/// default_timer state name
		/// </summary>
		public readonly string DefaultTimerState =  "default_timer";
		/// <summary>
		/// part_anim state name
		/// </summary>
		public readonly string PartAnimState =  "part_anim";
		/// <summary>
		/// part_empty state name
		/// </summary>
		public readonly string PartEmptyState =  "part_empty";
		/// <summary>
		/// autoRoll_hide state name
		/// </summary>
		public readonly string AutoRollHideState =  "autoRoll_hide";
		/// <summary>
		/// autoRoll_stop_hide state name
		/// </summary>
		public readonly string AutoRollStopHideState =  "autoRoll_stop_hide";
		/// <summary>
		/// autoRoll_show state name
		/// </summary>
		public readonly string AutoRollShowState =  "autoRoll_show";
		/// <summary>
		/// autoRoll_stop_static state name
		/// </summary>
		public readonly string AutoRollStopStaticState =  "autoRoll_stop_static";
		/// <summary>
		/// autoRoll_stop_show state name
		/// </summary>
		public readonly string AutoRollStopShowState =  "autoRoll_stop_show";
		/// <summary>
		/// autoRoll_static state name
		/// </summary>
		public readonly string AutoRollStaticState =  "autoRoll_static";
		/// <summary>
		/// autoRoll_empty state name
		/// </summary>
		public readonly string AutoRollEmptyState =  "autoRoll_empty";
		/// <summary>
		/// flaskProgress_gold state name
		/// </summary>
		public readonly string FlaskProgressGoldState =  "flaskProgress_gold";
		/// <summary>
		/// flaskProgress_gold_to_default state name
		/// </summary>
		public readonly string FlaskProgressGoldToDefaultState =  "flaskProgress_gold_to_default";
		/// <summary>
		/// flaskProgress_default_to_gold state name
		/// </summary>
		public readonly string FlaskProgressDefaultToGoldState =  "flaskProgress_default_to_gold";
		/// <summary>
		/// flaskProgress_default state name
		/// </summary>
		public readonly string FlaskProgressDefaultState =  "flaskProgress_default";
		/// <summary>
		/// panel_Final state name
		/// </summary>
		public readonly string PanelFinalState =  "panel_Final";
		/// <summary>
		/// panel_Regular_to_Final state name
		/// </summary>
		public readonly string PanelRegularToFinalState =  "panel_Regular_to_Final";
		/// <summary>
		/// panel_Final_to_Regular state name
		/// </summary>
		public readonly string PanelFinalToRegularState =  "panel_Final_to_Regular";
		/// <summary>
		/// panel_Regular state name
		/// </summary>
		public readonly string PanelRegularState =  "panel_Regular";
		/// <summary>
		/// grandPrizeController_booster state name
		/// </summary>
		public readonly string GrandPrizeControllerBoosterState =  "grandPrizeController_booster";
		/// <summary>
		/// grandPrizeController_default state name
		/// </summary>
		public readonly string GrandPrizeControllerDefaultState =  "grandPrizeController_default";
		/// <summary>
		/// po_sale state name
		/// </summary>
		public readonly string PoSaleState =  "po_sale";
		/// <summary>
		/// po_default state name
		/// </summary>
		public readonly string PoDefaultState =  "po_default";
		/// <summary>
		/// Wraps an already loaded scene root so the page shares its game and content manager. The
		/// root must not be null: its Game is read while the base constructor's arguments are
		/// built, so a null root throws before any of this body runs.
		/// </summary>
		public DiceMainPageViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager) {
			// Written first so a failure in the steps below still leaves a trace line showing
			// construction began.
			Log.Trace("Constructor");

			// The bounds are copied from the root, so this node covers the same area as the scene
			// it wraps. They are set before the root is attached, so the node already has its
			// final size when the child is added.
			BoundingRect = root.BoundingRect;

			// The scene becomes a child of this node, so the node names above refer to nodes under
			// this page.
			AddChild(root);
			// Called after the root is attached, so the wiring done here already sees the scene
			// inside this page. Keep it last: moving it above AddChild would run it on a root that
			// has no parent yet.
			InitializeComponent(root);
		}
		/// <summary>
		/// Logs the start of the lifecycle, then leaves the real work to the base class. The base
		/// call must stay, or the node's own initialization would be skipped.
		/// </summary>
		protected override void OnInitialize() {
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}
		/// <summary>
		/// Mirrors OnInitialize: it logs, then calls the base, so teardown by the base class still
		/// runs. Keep the base call if logic is added here.
		/// </summary>
		protected override void OnDeinitialize() {
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}
	}
}
