/*
 * Forwards fixed string events to the state machines of the panel's child nodes. Each private
 * method builds a ParamEvent<string> with a hard-coded name and passes it to SendEvent on one node
 * field. Most methods come in ActionStart/ActionEnd pairs that send the identical event, so if
 * both members of a pair run, the node gets that event twice. Event names are scoped to the node
 * they are sent to, so "show", "hide", "up" or "default" reach different machines depending on the
 * field used. None of the node fields is null-checked, so each must be assigned before its methods
 * run.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels.Top
{
    public partial class PanelsTopTopViewBase : Node
    {
        /// <summary>
        /// Sends "btn_sale" to _btnTxtStates; this method and the two buy senders below are the
        /// only ones without a Start/End twin.
        /// </summary>
        private void btn_sale_S()
        {
            _btnTxtStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sale"));
        }
        /// <summary>
        /// btn_buy_S and btn_buy_A both send the same "btn_buy" event to the same node, so the
        /// suffix does not change what _btnTxtStates receives.
        /// </summary>
        private void btn_buy_S()
        {
            _btnTxtStates.StateMachine.SendEvent(new ParamEvent<string>("btn_buy"));
        }
        private void btn_buy_A()
        {
            _btnTxtStates.StateMachine.SendEvent(new ParamEvent<string>("btn_buy"));
        }
        /// <summary>
        /// Whether _menuBtn gets "click_sound_play" (this pair) or "click_sound_default" (the next
        /// pair) depends on which pair runs, not on whether the Start or End member is called.
        /// </summary>
        private void MenuBtnStateDefault_click_sound_playActionStart()
        {
            _menuBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }
        private void MenuBtnStateDefault_click_sound_playActionEnd()
        {
            _menuBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }
        private void MenuBtnStateClicked_click_sound_defaultActionStart()
        {
            _menuBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }
        private void MenuBtnStateClicked_click_sound_defaultActionEnd()
        {
            _menuBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }
        /// <summary>
        /// "dis" and "up" go to _progressBarBtn here; _shareBtn later receives the same strings,
        /// but they reach its own state machine, so the two buttons' events are independent.
        /// </summary>
        private void ProgressBarBtnStateDefault_disActionStart()
        {
            _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }
        private void ProgressBarBtnStateDefault_disActionEnd()
        {
            _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }
        private void ProgressBarBtnStateDefault_upActionStart()
        {
            _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }
        private void ProgressBarBtnStateDefault_upActionEnd()
        {
            _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }
        /// <summary>
        /// The same two click-sound event names as the menu button, but sent to _progressBarBtn's
        /// machine instead.
        /// </summary>
        private void ProgressBarBtnStateDefault_click_sound_playActionStart()
        {
            _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }
        private void ProgressBarBtnStateDefault_click_sound_playActionEnd()
        {
            _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }
        private void ProgressBarBtnStateClicked_click_sound_defaultActionStart()
        {
            _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }
        private void ProgressBarBtnStateClicked_click_sound_defaultActionEnd()
        {
            _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }
        /// <summary>
        /// The literal "levelStructureController_xpBoostTimer", not the method name, is what
        /// SendEvent receives, so renaming the method leaves the event unchanged.
        /// </summary>
        private void xpBoostTimer_anim_xpBoostTimerActionStart()
        {
            _levelStructureController.StateMachine.SendEvent(new ParamEvent<string>("levelStructureController_xpBoostTimer"));
        }
        private void xpBoostTimer_anim_xpBoostTimerActionEnd()
        {
            _levelStructureController.StateMachine.SendEvent(new ParamEvent<string>("levelStructureController_xpBoostTimer"));
        }
        /// <summary>
        /// Sends "levelStructureController_default"; xpBoosterTimer_defaultActionStart further down
        /// sends "xpBarBgController_default" to a different node, and the prefix is the only
        /// difference between the two strings.
        /// </summary>
        private void default_defaultActionStart()
        {
            _levelStructureController.StateMachine.SendEvent(new ParamEvent<string>("levelStructureController_default"));
        }
        private void default_defaultActionEnd()
        {
            _levelStructureController.StateMachine.SendEvent(new ParamEvent<string>("levelStructureController_default"));
        }
        /// <summary>
        /// _levelStructure gets "levelStructure_skill_progress" from this pair and
        /// "levelStructure_skill" from the skill pair below; the two are separate events despite
        /// the shared prefix.
        /// </summary>
        private void progress_anim_progressActionStart()
        {
            _levelStructure.StateMachine.SendEvent(new ParamEvent<string>("levelStructure_skill_progress"));
        }
        private void progress_anim_progressActionEnd()
        {
            _levelStructure.StateMachine.SendEvent(new ParamEvent<string>("levelStructure_skill_progress"));
        }
        private void skill_defaultActionStart()
        {
            _levelStructure.StateMachine.SendEvent(new ParamEvent<string>("levelStructure_skill"));
        }
        private void skill_defaultActionEnd()
        {
            _levelStructure.StateMachine.SendEvent(new ParamEvent<string>("levelStructure_skill"));
        }
        /// <summary>
        /// _star receives six distinct events from the ResourceParticles methods: "anim0", "anim",
        /// "animXPOff", "defaultXPOff", "anim0XPOff" and "default".
        /// </summary>
        private void ResourceParticlesStateDefault_anim0ActionStart()
        {
            _star.StateMachine.SendEvent(new ParamEvent<string>("anim0"));
        }
        private void ResourceParticlesStateDefault_anim0ActionEnd()
        {
            _star.StateMachine.SendEvent(new ParamEvent<string>("anim0"));
        }
        private void ResourceParticlesStateDefault_animActionStart()
        {
            _star.StateMachine.SendEvent(new ParamEvent<string>("anim"));
        }
        private void ResourceParticlesStateDefault_animActionEnd()
        {
            _star.StateMachine.SendEvent(new ParamEvent<string>("anim"));
        }
        /// <summary>
        /// The XPOff events are separate strings from their plain counterparts, so "animXPOff" does
        /// not trigger whatever "anim" triggers on _star.
        /// </summary>
        private void ResourceParticlesStateDefaultXPOff_animXPOffActionStart()
        {
            _star.StateMachine.SendEvent(new ParamEvent<string>("animXPOff"));
        }
        private void ResourceParticlesStateDefaultXPOff_animXPOffActionEnd()
        {
            _star.StateMachine.SendEvent(new ParamEvent<string>("animXPOff"));
        }
        private void ResourceParticlesStateDefaultXPOff_defaultXPOffActionStart()
        {
            _star.StateMachine.SendEvent(new ParamEvent<string>("defaultXPOff"));
        }
        private void ResourceParticlesStateDefaultXPOff_defaultXPOffActionEnd()
        {
            _star.StateMachine.SendEvent(new ParamEvent<string>("defaultXPOff"));
        }
        private void ResourceParticlesStateAnim0XPOff_anim0XPOffActionStart()
        {
            _star.StateMachine.SendEvent(new ParamEvent<string>("anim0XPOff"));
        }
        private void ResourceParticlesStateAnim0XPOff_anim0XPOffActionEnd()
        {
            _star.StateMachine.SendEvent(new ParamEvent<string>("anim0XPOff"));
        }
        /// <summary>
        /// Although this method's name is under Anim0XPOff, it sends plain "default", not the
        /// "defaultXPOff" sent by the pair above.
        /// </summary>
        private void ResourceParticlesStateAnim0XPOff_defaultActionStart()
        {
            _star.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }
        private void ResourceParticlesStateAnim0XPOff_defaultActionEnd()
        {
            _star.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }
        /// <summary>
        /// _xpBlastTooltip has three events: "hide_anim", "show" and "hide"; "hide_anim" is a
        /// different string from the "hide" sent further down.
        /// </summary>
        private void hide_anim_hide_animActionStart()
        {
            _xpBlastTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
        }
        private void hide_anim_hide_animActionEnd()
        {
            _xpBlastTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
        }
        private void show_showActionStart()
        {
            _xpBlastTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
        }
        private void show_showActionEnd()
        {
            _xpBlastTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
        }
        private void hide_hideActionStart()
        {
            _xpBlastTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
        private void hide_hideActionEnd()
        {
            _xpBlastTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
        /// <summary>
        /// _xpBadge receives the same "show" and "hide" strings as the tooltip, but on its own
        /// machine, so sending one does not affect the other.
        /// </summary>
        private void XPBadgeStateShow_showActionStart()
        {
            _xpBadge.StateMachine.SendEvent(new ParamEvent<string>("show"));
        }
        private void XPBadgeStateShow_showActionEnd()
        {
            _xpBadge.StateMachine.SendEvent(new ParamEvent<string>("show"));
        }
        /// <summary>
        /// Calling XPBadgeStateHide_hideActionStart and then XPBadgeStateHide_hideActionEnd sends
        /// "hide" to _xpBadge twice in a row.
        /// </summary>
        private void XPBadgeStateHide_hideActionStart()
        {
            _xpBadge.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
        private void XPBadgeStateHide_hideActionEnd()
        {
            _xpBadge.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
        /// <summary>
        /// _xPBoostBtn takes four events: "uppromo", "up", "click_sound_play" and
        /// "click_sound_default"; "uppromo" is its own event, not a variant of "up".
        /// </summary>
        private void XPBoostBtnState_uppromoActionStart()
        {
            _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("uppromo"));
        }
        private void XPBoostBtnState_uppromoActionEnd()
        {
            _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("uppromo"));
        }
        private void XPBoostBtnState_upActionStart()
        {
            _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }
        private void XPBoostBtnState_upActionEnd()
        {
            _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }
        private void XPBoostBtnState_click_sound_playActionStart()
        {
            _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }
        private void XPBoostBtnState_click_sound_playActionEnd()
        {
            _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }
        private void XPBoostBtnState_click_sound_defaultActionStart()
        {
            _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }
        private void XPBoostBtnState_click_sound_defaultActionEnd()
        {
            _xPBoostBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }
        /// <summary>
        /// _progressColor switches between "booster_color" from this pair and "default_color" from
        /// the next.
        /// </summary>
        private void booster_booster_colorActionStart()
        {
            _progressColor.StateMachine.SendEvent(new ParamEvent<string>("booster_color"));
        }
        private void booster_booster_colorActionEnd()
        {
            _progressColor.StateMachine.SendEvent(new ParamEvent<string>("booster_color"));
        }
        private void default_default_colorActionStart()
        {
            _progressColor.StateMachine.SendEvent(new ParamEvent<string>("default_color"));
        }
        private void default_default_colorActionEnd()
        {
            _progressColor.StateMachine.SendEvent(new ParamEvent<string>("default_color"));
        }
        /// <summary>
        /// _progressBarlight gets "anim" from this pair and "default" from the next, both sent
        /// unprefixed.
        /// </summary>
        private void ProgressBarLightStateAnim_animActionStart()
        {
            _progressBarlight.StateMachine.SendEvent(new ParamEvent<string>("anim"));
        }
        private void ProgressBarLightStateAnim_animActionEnd()
        {
            _progressBarlight.StateMachine.SendEvent(new ParamEvent<string>("anim"));
        }
        private void ProgressBarLightStateAnim_defaultActionStart()
        {
            _progressBarlight.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }
        private void ProgressBarLightStateAnim_defaultActionEnd()
        {
            _progressBarlight.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }
        /// <summary>
        /// The method name says anim_booster, but the event is plain "anim", the same string
        /// _progressBarlight gets; it reaches only _progressBarBoosterlight's machine.
        /// </summary>
        private void ProgressBarBoosterLightState_anim_boosterActionStart()
        {
            _progressBarBoosterlight.StateMachine.SendEvent(new ParamEvent<string>("anim"));
        }
        private void ProgressBarBoosterLightState_anim_boosterActionEnd()
        {
            _progressBarBoosterlight.StateMachine.SendEvent(new ParamEvent<string>("anim"));
        }
        private void ProgressBarBoosterLightStateDefault_defaultActionStart()
        {
            _progressBarBoosterlight.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }
        private void ProgressBarBoosterLightStateDefault_defaultActionEnd()
        {
            _progressBarBoosterlight.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }
        /// <summary>
        /// _xpBarBgController's events carry the "xpBarBgController_" prefix:
        /// "xpBarBgController_xpBoosterTimer" here and "xpBarBgController_default" below.
        /// </summary>
        private void xpBoosterTimer_anim_xpBoosterTimerActionStart()
        {
            _xpBarBgController.StateMachine.SendEvent(new ParamEvent<string>("xpBarBgController_xpBoosterTimer"));
        }
        private void xpBoosterTimer_anim_xpBoosterTimerActionEnd()
        {
            _xpBarBgController.StateMachine.SendEvent(new ParamEvent<string>("xpBarBgController_xpBoosterTimer"));
        }
        private void xpBoosterTimer_defaultActionStart()
        {
            _xpBarBgController.StateMachine.SendEvent(new ParamEvent<string>("xpBarBgController_default"));
        }
        private void xpBoosterTimer_defaultActionEnd()
        {
            _xpBarBgController.StateMachine.SendEvent(new ParamEvent<string>("xpBarBgController_default"));
        }
        /// <summary>
        /// _info gets "show_info" from this pair and "hide_info" from the next.
        /// </summary>
        private void show_info_show_infoActionStart()
        {
            _info.StateMachine.SendEvent(new ParamEvent<string>("show_info"));
        }
        private void show_info_show_infoActionEnd()
        {
            _info.StateMachine.SendEvent(new ParamEvent<string>("show_info"));
        }
        private void hide_info_hide_infoActionStart()
        {
            _info.StateMachine.SendEvent(new ParamEvent<string>("hide_info"));
        }
        private void hide_info_hide_infoActionEnd()
        {
            _info.StateMachine.SendEvent(new ParamEvent<string>("hide_info"));
        }
        /// <summary>
        /// _levelUpInfoStates events all carry the "LevelUpInfo_" prefix: "LevelUpInfo_hide_coins",
        /// "LevelUpInfo_show_coins" and "LevelUpInfo_default".
        /// </summary>
        private void LevelUpInfoStateHideCoins_hide_coinsActionStart()
        {
            _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_coins"));
        }
        private void LevelUpInfoStateHideCoins_hide_coinsActionEnd()
        {
            _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_coins"));
        }
        private void LevelUpInfoStateShowCoins_show_coinsActionStart()
        {
            _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_show_coins"));
        }
        private void LevelUpInfoStateShowCoins_show_coinsActionEnd()
        {
            _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_show_coins"));
        }
        /// <summary>
        /// Although the method is named ShowResources, the event it sends is "LevelUpInfo_default".
        /// </summary>
        private void LevelUpInfoStateShowResources_defaultActionStart()
        {
            _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_default"));
        }
        private void LevelUpInfoStateShowResources_defaultActionEnd()
        {
            _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_default"));
        }
        /// <summary>
        /// _shareBtn takes five events: "hide", "dis", "up", "click_sound_play" and
        /// "click_sound_default".
        /// </summary>
        private void ShareBtnStateHide_hideActionStart()
        {
            _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
        private void ShareBtnStateHide_hideActionEnd()
        {
            _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
        private void ShareBtnState_disActionStart()
        {
            _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }
        private void ShareBtnState_disActionEnd()
        {
            _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }
        private void ShareBtnState_upActionStart()
        {
            _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }
        private void ShareBtnState_upActionEnd()
        {
            _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }
        /// <summary>
        /// Sends the same "click_sound_play" string as the other buttons, but to _shareBtn's own
        /// machine.
        /// </summary>
        private void ShareBtnStateClick_click_sound_playActionStart()
        {
            _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }
        private void ShareBtnStateClick_click_sound_playActionEnd()
        {
            _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }
        private void ShareBtnState_click_sound_defaultActionStart()
        {
            _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }
        private void ShareBtnState_click_sound_defaultActionEnd()
        {
            _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }
    }
}
