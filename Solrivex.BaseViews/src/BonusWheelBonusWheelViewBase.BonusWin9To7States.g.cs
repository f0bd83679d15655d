using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.BaseViews {
    public partial class BonusWheelBonusWheelViewBase : Node {
        /// <summary>
        /// Sends an empty event named "contest_booster" to the state machine of BonusWin_9
        /// </summary>
        public void BonusWin_9_contest_booster_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_9 contest_booster");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")); });
            } else {
                _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }

        /// <summary>
        /// Sends an empty event named "xp_booster_timer" to the state machine of BonusWin_9
        /// </summary>
        public void BonusWin_9_xp_booster_timer() {
            Log.Info("Sending event BonusWin_9 xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")); });
        }

        /// <summary>
        /// Sends an empty event named "xp_booster_timer" to the state machine of BonusWin_9
        /// </summary>
        public void BonusWin_9_xp_booster_timer_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_9 xp_booster_timer");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")); });
            } else {
                _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }

        /// <summary>
        /// Sends an empty event named "contest_booster_multiplier" to the state machine of BonusWin_9
        /// </summary>
        public void BonusWin_9_contest_booster_multiplier() {
            Log.Info("Sending event BonusWin_9 contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")); });
        }

        /// <summary>
        /// Sends an empty event named "contest_booster_multiplier" to the state machine of BonusWin_9
        /// </summary>
        public void BonusWin_9_contest_booster_multiplier_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_9 contest_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")); });
            } else {
                _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }

        /// <summary>
        /// Sends an empty event named "mega_wheel" to the state machine of BonusWin_9
        /// </summary>
        public void BonusWin_9_mega_wheel() {
            Log.Info("Sending event BonusWin_9 mega_wheel");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")); });
        }

        /// <summary>
        /// Sends an empty event named "mega_wheel" to the state machine of BonusWin_9
        /// </summary>
        public void BonusWin_9_mega_wheel_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_9 mega_wheel");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")); });
            } else {
                _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }

        /// <summary>
        /// Sends an empty event named "coins" to the state machine of BonusWin_9
        /// </summary>
        public void BonusWin_9_coins() {
            Log.Info("Sending event BonusWin_9 coins");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("coins")); });
        }

        /// <summary>
        /// Sends an empty event named "coins" to the state machine of BonusWin_9
        /// </summary>
        public void BonusWin_9_coins_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_9 coins");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("coins")); });
            } else {
                _bonusWin_9.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }

        /// <summary>
        /// Sends an empty event named "hours" to the state machine of BonusWin_9XPDuration
        /// </summary>
        public void BonusWin_9XPDuration_hours() {
            Log.Info("Sending event BonusWin_9XPDuration hours");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")); });
        }

        /// <summary>
        /// Sends an empty event named "hours" to the state machine of BonusWin_9XPDuration
        /// </summary>
        public void BonusWin_9XPDuration_hours_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_9XPDuration hours");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")); });
            } else {
                _bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }

        /// <summary>
        /// Sends an empty event named "minutes" to the state machine of BonusWin_9XPDuration
        /// </summary>
        public void BonusWin_9XPDuration_minutes() {
            Log.Info("Sending event BonusWin_9XPDuration minutes");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")); });
        }

        /// <summary>
        /// Sends an empty event named "minutes" to the state machine of BonusWin_9XPDuration
        /// </summary>
        public void BonusWin_9XPDuration_minutes_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_9XPDuration minutes");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")); });
            } else {
                _bonusWin_9XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// Sends an empty event named "jackpot" to the state machine of BonusWin_8
        /// </summary>
        public void BonusWin_8_jackpot() {
            Log.Info("Sending event BonusWin_8 jackpot");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("jackpot")); });
        }

        /// <summary>
        /// Sends an empty event named "jackpot" to the state machine of BonusWin_8
        /// </summary>
        public void BonusWin_8_jackpot_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_8 jackpot");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("jackpot")); });
            } else {
                _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }

        /// <summary>
        /// Sends an empty event named "xp_booster" to the state machine of BonusWin_8
        /// </summary>
        public void BonusWin_8_xp_booster() {
            Log.Info("Sending event BonusWin_8 xp_booster");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")); });
        }

        /// <summary>
        /// Sends an empty event named "xp_booster" to the state machine of BonusWin_8
        /// </summary>
        public void BonusWin_8_xp_booster_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_8 xp_booster");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")); });
            } else {
                _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }

        /// <summary>
        /// Sends an empty event named "xp_booster_multiplier" to the state machine of BonusWin_8
        /// </summary>
        public void BonusWin_8_xp_booster_multiplier() {
            Log.Info("Sending event BonusWin_8 xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")); });
        }

        /// <summary>
        /// Sends an empty event named "xp_booster_multiplier" to the state machine of BonusWin_8
        /// </summary>
        public void BonusWin_8_xp_booster_multiplier_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_8 xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")); });
            } else {
                _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }

        /// <summary>
        /// Sends an empty event named "bonus_wheel" to the state machine of BonusWin_8
        /// </summary>
        public void BonusWin_8_bonus_wheel() {
            Log.Info("Sending event BonusWin_8 bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")); });
        }

        /// <summary>
        /// Sends an empty event named "bonus_wheel" to the state machine of BonusWin_8
        /// </summary>
        public void BonusWin_8_bonus_wheel_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_8 bonus_wheel");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")); });
            } else {
                _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }

        /// <summary>
        /// Sends an empty event named "epic_wheel" to the state machine of BonusWin_8
        /// </summary>
        public void BonusWin_8_epic_wheel() {
            Log.Info("Sending event BonusWin_8 epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")); });
        }

        /// <summary>
        /// Sends an empty event named "epic_wheel" to the state machine of BonusWin_8
        /// </summary>
        public void BonusWin_8_epic_wheel_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_8 epic_wheel");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")); });
            } else {
                _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }

        /// <summary>
        /// Sends an empty event named "contest_booster" to the state machine of BonusWin_8
        /// </summary>
        public void BonusWin_8_contest_booster() {
            Log.Info("Sending event BonusWin_8 contest_booster");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")); });
        }

        /// <summary>
        /// Sends an empty event named "contest_booster" to the state machine of BonusWin_8
        /// </summary>
        public void BonusWin_8_contest_booster_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_8 contest_booster");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")); });
            } else {
                _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }

        /// <summary>
        /// Sends an empty event named "xp_booster_timer" to the state machine of BonusWin_8
        /// </summary>
        public void BonusWin_8_xp_booster_timer() {
            Log.Info("Sending event BonusWin_8 xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")); });
        }

        /// <summary>
        /// Sends an empty event named "xp_booster_timer" to the state machine of BonusWin_8
        /// </summary>
        public void BonusWin_8_xp_booster_timer_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_8 xp_booster_timer");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")); });
            } else {
                _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }

        /// <summary>
        /// Sends an empty event named "contest_booster_multiplier" to the state machine of BonusWin_8
        /// </summary>
        public void BonusWin_8_contest_booster_multiplier() {
            Log.Info("Sending event BonusWin_8 contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")); });
        }

        /// <summary>
        /// Sends an empty event named "contest_booster_multiplier" to the state machine of BonusWin_8
        /// </summary>
        public void BonusWin_8_contest_booster_multiplier_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_8 contest_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")); });
            } else {
                _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }

        /// <summary>
        /// Sends an empty event named "mega_wheel" to the state machine of BonusWin_8
        /// </summary>
        public void BonusWin_8_mega_wheel() {
            Log.Info("Sending event BonusWin_8 mega_wheel");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")); });
        }

        /// <summary>
        /// Sends an empty event named "mega_wheel" to the state machine of BonusWin_8
        /// </summary>
        public void BonusWin_8_mega_wheel_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_8 mega_wheel");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")); });
            } else {
                _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }

        /// <summary>
        /// Sends an empty event named "coins" to the state machine of BonusWin_8
        /// </summary>
        public void BonusWin_8_coins() {
            Log.Info("Sending event BonusWin_8 coins");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("coins")); });
        }

        /// <summary>
        /// Sends an empty event named "coins" to the state machine of BonusWin_8
        /// </summary>
        public void BonusWin_8_coins_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_8 coins");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("coins")); });
            } else {
                _bonusWin_8.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }

        /// <summary>
        /// Sends an empty event named "hours" to the state machine of BonusWin_8XPDuration
        /// </summary>
        public void BonusWin_8XPDuration_hours() {
            Log.Info("Sending event BonusWin_8XPDuration hours");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")); });
        }

        /// <summary>
        /// Sends an empty event named "hours" to the state machine of BonusWin_8XPDuration
        /// </summary>
        public void BonusWin_8XPDuration_hours_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_8XPDuration hours");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")); });
            } else {
                _bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }

        /// <summary>
        /// Sends an empty event named "minutes" to the state machine of BonusWin_8XPDuration
        /// </summary>
        public void BonusWin_8XPDuration_minutes() {
            Log.Info("Sending event BonusWin_8XPDuration minutes");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")); });
        }

        /// <summary>
        /// Sends an empty event named "minutes" to the state machine of BonusWin_8XPDuration
        /// </summary>
        public void BonusWin_8XPDuration_minutes_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_8XPDuration minutes");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")); });
            } else {
                _bonusWin_8XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// Sends an empty event named "jackpot" to the state machine of BonusWin_7
        /// </summary>
        public void BonusWin_7_jackpot() {
            Log.Info("Sending event BonusWin_7 jackpot");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("jackpot")); });
        }

        /// <summary>
        /// Sends an empty event named "jackpot" to the state machine of BonusWin_7
        /// </summary>
        public void BonusWin_7_jackpot_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_7 jackpot");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("jackpot")); });
            } else {
                _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("jackpot"));
            }
        }

        /// <summary>
        /// Sends an empty event named "xp_booster" to the state machine of BonusWin_7
        /// </summary>
        public void BonusWin_7_xp_booster() {
            Log.Info("Sending event BonusWin_7 xp_booster");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")); });
        }

        /// <summary>
        /// Sends an empty event named "xp_booster" to the state machine of BonusWin_7
        /// </summary>
        public void BonusWin_7_xp_booster_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_7 xp_booster");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster")); });
            } else {
                _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster"));
            }
        }

        /// <summary>
        /// Sends an empty event named "xp_booster_multiplier" to the state machine of BonusWin_7
        /// </summary>
        public void BonusWin_7_xp_booster_multiplier() {
            Log.Info("Sending event BonusWin_7 xp_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")); });
        }

        /// <summary>
        /// Sends an empty event named "xp_booster_multiplier" to the state machine of BonusWin_7
        /// </summary>
        public void BonusWin_7_xp_booster_multiplier_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_7 xp_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier")); });
            } else {
                _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_multiplier"));
            }
        }

        /// <summary>
        /// Sends an empty event named "bonus_wheel" to the state machine of BonusWin_7
        /// </summary>
        public void BonusWin_7_bonus_wheel() {
            Log.Info("Sending event BonusWin_7 bonus_wheel");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")); });
        }

        /// <summary>
        /// Sends an empty event named "bonus_wheel" to the state machine of BonusWin_7
        /// </summary>
        public void BonusWin_7_bonus_wheel_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_7 bonus_wheel");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel")); });
            } else {
                _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("bonus_wheel"));
            }
        }

        /// <summary>
        /// Sends an empty event named "epic_wheel" to the state machine of BonusWin_7
        /// </summary>
        public void BonusWin_7_epic_wheel() {
            Log.Info("Sending event BonusWin_7 epic_wheel");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")); });
        }

        /// <summary>
        /// Sends an empty event named "epic_wheel" to the state machine of BonusWin_7
        /// </summary>
        public void BonusWin_7_epic_wheel_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_7 epic_wheel");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel")); });
            } else {
                _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("epic_wheel"));
            }
        }

        /// <summary>
        /// Sends an empty event named "contest_booster" to the state machine of BonusWin_7
        /// </summary>
        public void BonusWin_7_contest_booster() {
            Log.Info("Sending event BonusWin_7 contest_booster");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")); });
        }

        /// <summary>
        /// Sends an empty event named "contest_booster" to the state machine of BonusWin_7
        /// </summary>
        public void BonusWin_7_contest_booster_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_7 contest_booster");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("contest_booster")); });
            } else {
                _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("contest_booster"));
            }
        }

        /// <summary>
        /// Sends an empty event named "xp_booster_timer" to the state machine of BonusWin_7
        /// </summary>
        public void BonusWin_7_xp_booster_timer() {
            Log.Info("Sending event BonusWin_7 xp_booster_timer");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")); });
        }

        /// <summary>
        /// Sends an empty event named "xp_booster_timer" to the state machine of BonusWin_7
        /// </summary>
        public void BonusWin_7_xp_booster_timer_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_7 xp_booster_timer");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer")); });
            } else {
                _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("xp_booster_timer"));
            }
        }

        /// <summary>
        /// Sends an empty event named "contest_booster_multiplier" to the state machine of BonusWin_7
        /// </summary>
        public void BonusWin_7_contest_booster_multiplier() {
            Log.Info("Sending event BonusWin_7 contest_booster_multiplier");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")); });
        }

        /// <summary>
        /// Sends an empty event named "contest_booster_multiplier" to the state machine of BonusWin_7
        /// </summary>
        public void BonusWin_7_contest_booster_multiplier_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_7 contest_booster_multiplier");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier")); });
            } else {
                _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("contest_booster_multiplier"));
            }
        }

        /// <summary>
        /// Sends an empty event named "mega_wheel" to the state machine of BonusWin_7
        /// </summary>
        public void BonusWin_7_mega_wheel() {
            Log.Info("Sending event BonusWin_7 mega_wheel");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")); });
        }

        /// <summary>
        /// Sends an empty event named "mega_wheel" to the state machine of BonusWin_7
        /// </summary>
        public void BonusWin_7_mega_wheel_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_7 mega_wheel");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel")); });
            } else {
                _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("mega_wheel"));
            }
        }

        /// <summary>
        /// Sends an empty event named "coins" to the state machine of BonusWin_7
        /// </summary>
        public void BonusWin_7_coins() {
            Log.Info("Sending event BonusWin_7 coins");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("coins")); });
        }

        /// <summary>
        /// Sends an empty event named "coins" to the state machine of BonusWin_7
        /// </summary>
        public void BonusWin_7_coins_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_7 coins");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("coins")); });
            } else {
                _bonusWin_7.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }

        /// <summary>
        /// Sends an empty event named "hours" to the state machine of BonusWin_7XPDuration
        /// </summary>
        public void BonusWin_7XPDuration_hours() {
            Log.Info("Sending event BonusWin_7XPDuration hours");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_7XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")); });
        }

        /// <summary>
        /// Sends an empty event named "hours" to the state machine of BonusWin_7XPDuration
        /// </summary>
        public void BonusWin_7XPDuration_hours_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_7XPDuration hours");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_7XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours")); });
            } else {
                _bonusWin_7XPDuration.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }

        /// <summary>
        /// Sends an empty event named "minutes" to the state machine of BonusWin_7XPDuration
        /// </summary>
        public void BonusWin_7XPDuration_minutes() {
            Log.Info("Sending event BonusWin_7XPDuration minutes");
            ContextMarshaller.MarshalAsync(Game, () => { _bonusWin_7XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")); });
        }

        /// <summary>
        /// Sends an empty event named "minutes" to the state machine of BonusWin_7XPDuration
        /// </summary>
        public void BonusWin_7XPDuration_minutes_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event BonusWin_7XPDuration minutes");
                ContextMarshaller.Marshal(Game, () => { _bonusWin_7XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes")); });
            } else {
                _bonusWin_7XPDuration.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }
    }
}
