using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using Pulse.Text;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelBonusWheelViewBase : Node
    {
        public void BonusWin_1_newXPDuration_hours() {
            Log.Info("Sending event BonusWin_1_newXPDuration hours");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }

        public void BonusWin_1_newXPDuration_hours_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_1_newXPDuration hours");
                ContextMarshaller.Marshal(Game, () => _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            }
            else {
                _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }

        public void BonusWin_1_newXPDuration_minutes() {
            Log.Info("Sending event BonusWin_1_newXPDuration minutes");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }

        public void BonusWin_1_newXPDuration_minutes_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_1_newXPDuration minutes");
                ContextMarshaller.Marshal(Game, () => _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            }
            else {
                _bonusWin_1_newXPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }

        public void BonusWin_0_jackpot() {
            Log.Info("Sending event BonusWin_0 jackpot");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }

        public void BonusWin_0_jackpot_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_0 jackpot");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            }
            else {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }

        public void BonusWin_0_xp_booster() {
            Log.Info("Sending event BonusWin_0 xp_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }

        public void BonusWin_0_xp_booster_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_0 xp_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            }
            else {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }

        public void BonusWin_0_xp_booster_multiplier() {
            Log.Info("Sending event BonusWin_0 xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }

        public void BonusWin_0_xp_booster_multiplier_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_0 xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
            }
            else {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }

        public void BonusWin_0_bonus_wheel() {
            Log.Info("Sending event BonusWin_0 bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }

        public void BonusWin_0_bonus_wheel_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_0 bonus_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
            }
            else {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }

        public void BonusWin_0_epic_wheel() {
            Log.Info("Sending event BonusWin_0 epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }

        public void BonusWin_0_epic_wheel_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_0 epic_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
            }
            else {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }

        public void BonusWin_0_contest_booster() {
            Log.Info("Sending event BonusWin_0 contest_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }

        public void BonusWin_0_contest_booster_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_0 contest_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
            }
            else {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }

        public void BonusWin_0_xp_booster_timer() {
            Log.Info("Sending event BonusWin_0 xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
        }

        public void BonusWin_0_xp_booster_timer_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_0 xp_booster_timer");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
            }
            else {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }

        public void BonusWin_0_contest_booster_multiplier() {
            Log.Info("Sending event BonusWin_0 contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
        }

        public void BonusWin_0_contest_booster_multiplier_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_0 contest_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
            }
            else {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }

        public void BonusWin_0_mega_wheel() {
            Log.Info("Sending event BonusWin_0 mega_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
        }

        public void BonusWin_0_mega_wheel_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_0 mega_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
            }
            else {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }

        public void BonusWin_0_coins() {
            Log.Info("Sending event BonusWin_0 coins");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }

        public void BonusWin_0_coins_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_0 coins");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            }
            else {
                _bonusWin_0.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }

        public void BonusWin_0XPDuration_hours() {
            Log.Info("Sending event BonusWin_0XPDuration hours");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }

        public void BonusWin_0XPDuration_hours_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_0XPDuration hours");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            }
            else {
                _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }

        public void BonusWin_0XPDuration_minutes() {
            Log.Info("Sending event BonusWin_0XPDuration minutes");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }

        public void BonusWin_0XPDuration_minutes_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_0XPDuration minutes");
                ContextMarshaller.Marshal(Game, () => _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            }
            else {
                _bonusWin_0XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }

        public void BonusWin_15_jackpot() {
            Log.Info("Sending event BonusWin_15 jackpot");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }

        public void BonusWin_15_jackpot_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_15 jackpot");
                ContextMarshaller.Marshal(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            }
            else {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }

        public void BonusWin_15_xp_booster() {
            Log.Info("Sending event BonusWin_15 xp_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }

        public void BonusWin_15_xp_booster_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_15 xp_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            }
            else {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }

        public void BonusWin_15_xp_booster_multiplier() {
            Log.Info("Sending event BonusWin_15 xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }

        public void BonusWin_15_xp_booster_multiplier_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_15 xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
            }
            else {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }

        public void BonusWin_15_bonus_wheel() {
            Log.Info("Sending event BonusWin_15 bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }

        public void BonusWin_15_bonus_wheel_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_15 bonus_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
            }
            else {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }

        public void BonusWin_15_epic_wheel() {
            Log.Info("Sending event BonusWin_15 epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }

        public void BonusWin_15_epic_wheel_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_15 epic_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
            }
            else {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }

        public void BonusWin_15_contest_booster() {
            Log.Info("Sending event BonusWin_15 contest_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
        }

        public void BonusWin_15_contest_booster_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_15 contest_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")));
            }
            else {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }

        public void BonusWin_15_xp_booster_timer() {
            Log.Info("Sending event BonusWin_15 xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
        }

        public void BonusWin_15_xp_booster_timer_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_15 xp_booster_timer");
                ContextMarshaller.Marshal(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")));
            }
            else {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }

        public void BonusWin_15_contest_booster_multiplier() {
            Log.Info("Sending event BonusWin_15 contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
        }

        public void BonusWin_15_contest_booster_multiplier_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_15 contest_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")));
            }
            else {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }

        public void BonusWin_15_mega_wheel() {
            Log.Info("Sending event BonusWin_15 mega_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
        }

        public void BonusWin_15_mega_wheel_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_15 mega_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")));
            }
            else {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }

        public void BonusWin_15_coins() {
            Log.Info("Sending event BonusWin_15 coins");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }

        public void BonusWin_15_coins_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_15 coins");
                ContextMarshaller.Marshal(Game, () => _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            }
            else {
                _bonusWin_15.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }

        public void BonusWin_15XPDuration_hours() {
            Log.Info("Sending event BonusWin_15XPDuration hours");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }

        public void BonusWin_15XPDuration_hours_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_15XPDuration hours");
                ContextMarshaller.Marshal(Game, () => _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            }
            else {
                _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }

        public void BonusWin_15XPDuration_minutes() {
            Log.Info("Sending event BonusWin_15XPDuration minutes");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }

        public void BonusWin_15XPDuration_minutes_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_15XPDuration minutes");
                ContextMarshaller.Marshal(Game, () => _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            }
            else {
                _bonusWin_15XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }

        public void BonusWin_14_jackpot() {
            Log.Info("Sending event BonusWin_14 jackpot");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
        }

        public void BonusWin_14_jackpot_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_14 jackpot");
                ContextMarshaller.Marshal(Game, () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("jackpot")));
            }
            else {
                _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }

        public void BonusWin_14_xp_booster() {
            Log.Info("Sending event BonusWin_14 xp_booster");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
        }

        public void BonusWin_14_xp_booster_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_14 xp_booster");
                ContextMarshaller.Marshal(Game, () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")));
            }
            else {
                _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }

        public void BonusWin_14_xp_booster_multiplier() {
            Log.Info("Sending event BonusWin_14 xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
        }

        public void BonusWin_14_xp_booster_multiplier_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_14 xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")));
            }
            else {
                _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }

        public void BonusWin_14_bonus_wheel() {
            Log.Info("Sending event BonusWin_14 bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
        }

        public void BonusWin_14_bonus_wheel_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_14 bonus_wheel");
                ContextMarshaller.Marshal(Game, () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")));
            }
            else {
                _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }

        public void BonusWin_14_epic_wheel() {
            Log.Info("Sending event BonusWin_14 epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => _bonusWin_14.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")));
        }
    }
}
