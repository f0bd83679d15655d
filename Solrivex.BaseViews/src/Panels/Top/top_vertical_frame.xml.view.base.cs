/*
 * Drives the visual states of the top vertical frame's nodes by sending string-keyed
 * ParamEvent<string> events to each node's StateMachine. Every operation comes as a Set and a Send
 * method with identical bodies, so either name produces the same event. No method keeps state or
 * returns a value, and what an event does depends on the transitions defined in the receiving
 * state machine. Each method uses its node field directly, so it must only be called once that
 * field is assigned; otherwise it throws NullReferenceException.
 */
using Pulse.Events;
using Pulse.Scene;
using Pulse;
using Solrivex.Common.View;
using MetroLog;

namespace Solrivex.BaseViews.Panels.Top
{
    public partial class PanelsTopTop_verticalViewBase: Node
    {
        /// <summary>
        /// The receiving state machine matches the string itself, so "dis" must be spelled and
        /// cased exactly as that machine expects.
        /// </summary>
        private void SetProgressBarBtnDis()
        {
            // Each call creates a new ParamEvent, so repeated calls send separate event objects,
            // not one shared instance.
            _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }

        private void SendProgressBarBtnDis()
        {
            _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }

        /// <summary>
        /// This is the counterpart of the "dis" pair above. Each call sends exactly one event, so
        /// moving the button back and forth takes one call each way.
        /// </summary>
        private void SetProgressBarBtnUp()
        {
            _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        private void SendProgressBarBtnUp()
        {
            _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        /// <summary>
        /// click_sound_play and click_sound_default are also sent to other buttons below. Each send
        /// reaches only the state machine of the field it is called on, here _progressBarBtn.
        /// </summary>
        private void SetProgressBarBtnClickSoundPlay()
        {
            _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }

        private void SendProgressBarBtnClickSoundPlay()
        {
            _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }

        /// <summary>
        /// Sends the click-sound reset to the progress bar button alone; the other buttons need
        /// their own methods.
        /// </summary>
        private void SetProgressBarBtnClickSoundDefault()
        {
            _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }

        private void SendProgressBarBtnClickSoundDefault()
        {
            _progressBarBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }

        /// <summary>
        /// _btnLeftSwitcher receives "hide", "FullScreenBtn" and "InviteBtn". The last two are
        /// PascalCase, unlike most events here, and each string must match the switcher's machine
        /// exactly.
        /// </summary>
        private void SetBtnLeftSwitcherHide()
        {
            _btnLeftSwitcher.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }

        private void SendBtnLeftSwitcherHide()
        {
            _btnLeftSwitcher.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }

        /// <summary>
        /// This goes to _btnLeftSwitcher, not _fullScreenModeBtn; the full-screen button's own
        /// states are sent by the FullScreenModeBtn methods further down.
        /// </summary>
        private void SetBtnLeftSwitcherFullScreenBtn()
        {
            _btnLeftSwitcher.StateMachine.SendEvent(new ParamEvent<string>("FullScreenBtn"));
        }

        private void SendBtnLeftSwitcherFullScreenBtn()
        {
            _btnLeftSwitcher.StateMachine.SendEvent(new ParamEvent<string>("FullScreenBtn"));
        }

        /// <summary>
        /// This also targets the switcher rather than _inviteModeBtn, whose events are sent by the
        /// InviteModeBtn pairs that follow.
        /// </summary>
        private void SetBtnLeftSwitcherInviteBtn()
        {
            _btnLeftSwitcher.StateMachine.SendEvent(new ParamEvent<string>("InviteBtn"));
        }

        private void SendBtnLeftSwitcherInviteBtn()
        {
            _btnLeftSwitcher.StateMachine.SendEvent(new ParamEvent<string>("InviteBtn"));
        }

        /// <summary>
        /// _inviteModeBtn has two up/disabled sets: "up_uwp"/"dis_uwp" and plain "up"/"dis". These
        /// are four distinct strings, so the caller chooses which set to send.
        /// </summary>
        private void SetInviteModeBtnUpUwp()
        {
            _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string>("up_uwp"));
        }

        private void SendInviteModeBtnUpUwp()
        {
            _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string>("up_uwp"));
        }

        /// <summary>
        /// This is the disabled event of the _uwp set; it is a different string from the plain
        /// "dis" sent by the next pair.
        /// </summary>
        private void SetInviteModeBtnDisUwp()
        {
            _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_uwp"));
        }

        private void SendInviteModeBtnDisUwp()
        {
            _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_uwp"));
        }

        /// <summary>
        /// This is the plain disabled event for the invite button, the same string the progress bar
        /// button receives, but delivered only to _inviteModeBtn.
        /// </summary>
        private void SetInviteModeBtnDis()
        {
            _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }

        private void SendInviteModeBtnDis()
        {
            _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }

        /// <summary>
        /// This is the plain up event for the invite button, separate from "up_uwp" above.
        /// </summary>
        private void SetInviteModeBtnUp()
        {
            _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        private void SendInviteModeBtnUp()
        {
            _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        /// <summary>
        /// This is the same click-sound event string as the other buttons, delivered only to
        /// _inviteModeBtn.
        /// </summary>
        private void SetInviteModeBtnClickSoundPlay()
        {
            _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }

        private void SendInviteModeBtnClickSoundPlay()
        {
            _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }

        private void SetInviteModeBtnClickSoundDefault()
        {
            _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }

        private void SendInviteModeBtnClickSoundDefault()
        {
            _inviteModeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }

        /// <summary>
        /// _fullScreenModeBtn gets "up2" here and "up1" next. Besides the click-sound pair, these
        /// are the only events this file sends to that button.
        /// </summary>
        private void SetFullScreenModeBtnUp2()
        {
            _fullScreenModeBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
        }

        private void SendFullScreenModeBtnUp2()
        {
            _fullScreenModeBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
        }

        /// <summary>
        /// Sends "up1"; sending "up2" from the pair above is a separate event, not a toggle of this
        /// one.
        /// </summary>
        private void SetFullScreenModeBtnUp1()
        {
            _fullScreenModeBtn.StateMachine.SendEvent(new ParamEvent<string>("up1"));
        }

        private void SendFullScreenModeBtnUp1()
        {
            _fullScreenModeBtn.StateMachine.SendEvent(new ParamEvent<string>("up1"));
        }

        /// <summary>
        /// This sends the click-sound pair to the full-screen button.
        /// </summary>
        private void SetFullScreenModeBtnClickSoundPlay()
        {
            _fullScreenModeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }

        private void SendFullScreenModeBtnClickSoundPlay()
        {
            _fullScreenModeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }

        private void SetFullScreenModeBtnClickSoundDefault()
        {
            _fullScreenModeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }

        private void SendFullScreenModeBtnClickSoundDefault()
        {
            _fullScreenModeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }

        /// <summary>
        /// _balanceBtn receives only the two click-sound events from this file.
        /// </summary>
        private void SetBalanceBtnClickSoundPlay()
        {
            _balanceBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }

        private void SendBalanceBtnClickSoundPlay()
        {
            _balanceBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }

        private void SetBalanceBtnClickSoundDefault()
        {
            _balanceBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }

        private void SendBalanceBtnClickSoundDefault()
        {
            _balanceBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }

        /// <summary>
        /// The _levelStructure events carry a levelStructure_ prefix:
        /// "levelStructure_skill_progress" here and "levelStructure_skill" in the next pair.
        /// </summary>
        private void SetLevelStructureSkillProgress()
        {
            _levelStructure.StateMachine.SendEvent(new ParamEvent<string>("levelStructure_skill_progress"));
        }

        private void SendLevelStructureSkillProgress()
        {
            _levelStructure.StateMachine.SendEvent(new ParamEvent<string>("levelStructure_skill_progress"));
        }

        private void SetLevelStructureSkill()
        {
            _levelStructure.StateMachine.SendEvent(new ParamEvent<string>("levelStructure_skill"));
        }

        private void SendLevelStructureSkill()
        {
            _levelStructure.StateMachine.SendEvent(new ParamEvent<string>("levelStructure_skill"));
        }

        /// <summary>
        /// _progressColor switches between "booster_color" and "default_color", and each call sends
        /// just one of them.
        /// </summary>
        private void SetProgressColorBoosterColor()
        {
            _progressColor.StateMachine.SendEvent(new ParamEvent<string>("booster_color"));
        }

        private void SendProgressColorBoosterColor()
        {
            _progressColor.StateMachine.SendEvent(new ParamEvent<string>("booster_color"));
        }

        private void SetProgressColorDefaultColor()
        {
            _progressColor.StateMachine.SendEvent(new ParamEvent<string>("default_color"));
        }

        private void SendProgressColorDefaultColor()
        {
            _progressColor.StateMachine.SendEvent(new ParamEvent<string>("default_color"));
        }

        /// <summary>
        /// _progressBarlight and _progressBarBoosterlight use the same event names, "anim" and
        /// "default", but they are separate nodes, so each pair changes only its own node.
        /// </summary>
        private void SetProgressBarlightAnim()
        {
            _progressBarlight.StateMachine.SendEvent(new ParamEvent<string>("anim"));
        }

        private void SendProgressBarlightAnim()
        {
            _progressBarlight.StateMachine.SendEvent(new ParamEvent<string>("anim"));
        }

        private void SetProgressBarlightDefault()
        {
            _progressBarlight.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        private void SendProgressBarlightDefault()
        {
            _progressBarlight.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        /// <summary>
        /// This is the booster light's "anim" event; it leaves _progressBarlight untouched.
        /// </summary>
        private void SetProgressBarBoosterlightAnim()
        {
            _progressBarBoosterlight.StateMachine.SendEvent(new ParamEvent<string>("anim"));
        }

        private void SendProgressBarBoosterlightAnim()
        {
            _progressBarBoosterlight.StateMachine.SendEvent(new ParamEvent<string>("anim"));
        }

        private void SetProgressBarBoosterlightDefault()
        {
            _progressBarBoosterlight.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        private void SendProgressBarBoosterlightDefault()
        {
            _progressBarBoosterlight.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        /// <summary>
        /// _levelUpInfoStates receives seven events: show and hide for unlocked, coins and next
        /// game, plus LevelUpInfo_default. Show and hide are separate strings, so this code sends
        /// no hide as part of a show.
        /// </summary>
        private void SetLevelUpInfoShowUnlocked()
        {
            _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_show_unlocked"));
        }

        private void SendLevelUpInfoShowUnlocked()
        {
            _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_show_unlocked"));
        }

        /// <summary>
        /// This shows the coins group; the matching hide is the LevelUpInfo_hide_coins pair below.
        /// </summary>
        private void SetLevelUpInfoShowCoins()
        {
            _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_show_coins"));
        }

        private void SendLevelUpInfoShowCoins()
        {
            _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_show_coins"));
        }

        private void SetLevelUpInfoHideCoins()
        {
            _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_coins"));
        }

        private void SendLevelUpInfoHideCoins()
        {
            _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_coins"));
        }

        /// <summary>
        /// This hides the unlocked group, the reverse of LevelUpInfo_show_unlocked at the start of
        /// this group.
        /// </summary>
        private void SetLevelUpInfoHideUnlocked()
        {
            _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_unlocked"));
        }

        private void SendLevelUpInfoHideUnlocked()
        {
            _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_unlocked"));
        }

        /// <summary>
        /// This shows the next-game group; LevelUpInfo_hide_next_game below is its reverse.
        /// </summary>
        private void SetLevelUpInfoShowNextGame()
        {
            _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_show_next_game"));
        }

        private void SendLevelUpInfoShowNextGame()
        {
            _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_show_next_game"));
        }

        private void SetLevelUpInfoHideNextGame()
        {
            _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_next_game"));
        }

        private void SendLevelUpInfoHideNextGame()
        {
            _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_hide_next_game"));
        }

        /// <summary>
        /// Sends LevelUpInfo_default; what that resets depends on the states defined in
        /// _levelUpInfoStates.
        /// </summary>
        private void SetLevelUpInfoDefault()
        {
            _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_default"));
        }

        private void SendLevelUpInfoDefault()
        {
            _levelUpInfoStates.StateMachine.SendEvent(new ParamEvent<string>("LevelUpInfo_default"));
        }

        /// <summary>
        /// Like _balanceBtn, _shareBtn receives only the click-sound pair in this file.
        /// </summary>
        private void SetShareBtnClickSoundPlay()
        {
            _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }

        private void SendShareBtnClickSoundPlay()
        {
            _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }

        /// <summary>
        /// This sends the click-sound reset to _shareBtn only.
        /// </summary>
        private void SetShareBtnClickSoundDefault()
        {
            _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }

        private void SendShareBtnClickSoundDefault()
        {
            _shareBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }
    }
}
