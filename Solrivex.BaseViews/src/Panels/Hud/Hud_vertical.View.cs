using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Utils;
using Pulse.Events;
using Solrivex.Common;
using Solrivex.Common;
using MetroLog;

namespace Solrivex.BaseViews.Panels.Hud
{
    /// <summary>
    /// **Class for presentation layer represents scene PanelsHudHud_vertical**
    /// Do not modify this class, it is only for presentation layer.
    /// </summary>
    public partial class PanelsHudHud_verticalViewBase : Node
    {
        #region Methods for sending state events to states inside state machine

        /// <summary>
        /// Method for sending event hide to MaxBetTooltip
        /// </summary>
        public void MaxBetTooltip_hide()
        {
            // The log line is written before the event is queued. A logged send therefore does not
            // prove the state machine has received the event yet.
            Log.Info($"Sending event MaxBetTooltip hide");
            // The lambda reads _maxBetTooltip when the marshalled delegate runs, not when this
            // method is called, so the field must still hold the tooltip at that point. The caller
            // goes on without waiting for the event to be handled.
            ContextMarshaller.MarshalAsync(Game, () =>
                _maxBetTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"))
            );
        }

        /// <summary>
        /// Sync method for sending event hide to MaxBetTooltip
        /// </summary>
        public void MaxBetTooltip_hide_Sync(bool marshal = true)
        {
            // marshal defaults to true. Pass false only when the caller is already running on the
            // Game context, because the else branch touches the state machine from the calling
            // thread.
            if (marshal)
            {
                Log.Info($"Sending event MaxBetTooltip hide");
                // Marshal is used here instead of MarshalAsync. This is the only difference from
                // MaxBetTooltip_hide, so choose between the two methods by whether the caller
                // needs the blocking variant.
                ContextMarshaller.Marshal(Game, () =>
                    _maxBetTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"))
                );
            }
            else
            {
                // This direct path skips Log.Info. Events sent with marshal false leave no line in
                // the log, unlike both marshalled paths.
                _maxBetTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Method for sending event show to MaxBetTooltip
        /// </summary>
        public void MaxBetTooltip_show()
        {
            Log.Info($"Sending event MaxBetTooltip show");
            // The event name must match a transition defined in the MaxBetTooltip state machine.
            // The name is passed as a plain string, so the compiler cannot check it.
            ContextMarshaller.MarshalAsync(Game, () =>
                _maxBetTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"))
            );
        }

        /// <summary>
        /// Sync method for sending event show to MaxBetTooltip
        /// </summary>
        public void MaxBetTooltip_show_Sync(bool marshal = true)
        {
            // The same rule as the other Sync methods applies: with marshal false the event is
            // sent on the current thread and no log line is written.
            if (marshal)
            {
                Log.Info($"Sending event MaxBetTooltip show");
                ContextMarshaller.Marshal(Game, () =>
                    _maxBetTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"))
                );
            }
            else
            {
                _maxBetTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Method for sending event tooltip_maxbetPlus_hide to MaxBetTooltip
        /// </summary>
        public void MaxBetTooltip_tooltip_maxbetPlus_hide()
        {
            // tooltip_maxbetPlus_hide is a separate event from plain hide. Sending one does not
            // send the other.
            Log.Info($"Sending event MaxBetTooltip tooltip_maxbetPlus_hide");
            ContextMarshaller.MarshalAsync(Game, () =>
                _maxBetTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_maxbetPlus_hide"))
            );
        }

        /// <summary>
        /// Sync method for sending event tooltip_maxbetPlus_hide to MaxBetTooltip
        /// </summary>
        public void MaxBetTooltip_tooltip_maxbetPlus_hide_Sync(bool marshal = true)
        {
            // With marshal false the send is neither logged nor moved onto the Game context.
            if (marshal)
            {
                Log.Info($"Sending event MaxBetTooltip tooltip_maxbetPlus_hide");
                ContextMarshaller.Marshal(Game, () =>
                    _maxBetTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_maxbetPlus_hide"))
                );
            }
            else
            {
                _maxBetTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_maxbetPlus_hide"));
            }
        }

        /// <summary>
        /// Method for sending event tooltip_maxbetPlus_show to MaxBetTooltip
        /// </summary>
        public void MaxBetTooltip_tooltip_maxbetPlus_show()
        {
            // tooltip_maxbetPlus_show is separate from show. Which of the two the tooltip reacts
            // to depends on its state machine definition.
            Log.Info($"Sending event MaxBetTooltip tooltip_maxbetPlus_show");
            ContextMarshaller.MarshalAsync(Game, () =>
                _maxBetTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_maxbetPlus_show"))
            );
        }

        /// <summary>
        /// Sync method for sending event tooltip_maxbetPlus_show to MaxBetTooltip
        /// </summary>
        public void MaxBetTooltip_tooltip_maxbetPlus_show_Sync(bool marshal = true)
        {
            // The blocking marshalled path and the unlogged direct path follow the same pattern as
            // every other Sync method in this class.
            if (marshal)
            {
                Log.Info($"Sending event MaxBetTooltip tooltip_maxbetPlus_show");
                ContextMarshaller.Marshal(Game, () =>
                    _maxBetTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_maxbetPlus_show"))
                );
            }
            else
            {
                _maxBetTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_maxbetPlus_show"));
            }
        }

        /// <summary>
        /// Method for sending event tooltip_xtreme_show to MaxBetTooltip
        /// </summary>
        public void MaxBetTooltip_tooltip_xtreme_show()
        {
            // The xtreme events share the MaxBetTooltip state machine with the maxbetPlus and
            // plain show/hide events. All of them go through the same _maxBetTooltip.StateMachine.
            Log.Info($"Sending event MaxBetTooltip tooltip_xtreme_show");
            ContextMarshaller.MarshalAsync(Game, () =>
                _maxBetTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_xtreme_show"))
            );
        }

        /// <summary>
        /// Sync method for sending event tooltip_xtreme_show to MaxBetTooltip
        /// </summary>
        public void MaxBetTooltip_tooltip_xtreme_show_Sync(bool marshal = true)
        {
            // With marshal false, the caller must already be on the Game context.
            if (marshal)
            {
                Log.Info($"Sending event MaxBetTooltip tooltip_xtreme_show");
                ContextMarshaller.Marshal(Game, () =>
                    _maxBetTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_xtreme_show"))
                );
            }
            else
            {
                _maxBetTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_xtreme_show"));
            }
        }

        /// <summary>
        /// Method for sending event tooltip_xtreme_hide to MaxBetTooltip
        /// </summary>
        public void MaxBetTooltip_tooltip_xtreme_hide()
        {
            // The name follows the tooltip_xtreme_* pattern. The matching show event is
            // tooltip_xtreme_show.
            Log.Info($"Sending event MaxBetTooltip tooltip_xtreme_hide");
            ContextMarshaller.MarshalAsync(Game, () =>
                _maxBetTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_xtreme_hide"))
            );
        }

        /// <summary>
        /// Sync method for sending event tooltip_xtreme_hide to MaxBetTooltip
        /// </summary>
        public void MaxBetTooltip_tooltip_xtreme_hide_Sync(bool marshal = true)
        {
            // The direct branch writes no log line.
            if (marshal)
            {
                Log.Info($"Sending event MaxBetTooltip tooltip_xtreme_hide");
                ContextMarshaller.Marshal(Game, () =>
                    _maxBetTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_xtreme_hide"))
                );
            }
            else
            {
                _maxBetTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_xtreme_hide"));
            }
        }

        /// <summary>
        /// Method for sending event default to MaxBetTooltip
        /// </summary>
        public void MaxBetTooltip_default()
        {
            // "default" is a bare event name sent to MaxBetTooltip. The gamble machine also
            // receives an event named "default", but each send goes only to its own machine.
            Log.Info($"Sending event MaxBetTooltip default");
            ContextMarshaller.MarshalAsync(Game, () =>
                _maxBetTooltip.StateMachine.SendEvent(new ParamEvent<string>("default"))
            );
        }

        /// <summary>
        /// Sync method for sending event default to MaxBetTooltip
        /// </summary>
        public void MaxBetTooltip_default_Sync(bool marshal = true)
        {
            // marshal true means a blocking Marshal onto Game. False means an immediate send on
            // the calling thread.
            if (marshal)
            {
                Log.Info($"Sending event MaxBetTooltip default");
                ContextMarshaller.Marshal(Game, () =>
                    _maxBetTooltip.StateMachine.SendEvent(new ParamEvent<string>("default"))
                );
            }
            else
            {
                _maxBetTooltip.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Method for sending event show_tip_anim to FastSpinChallengeTip
        /// </summary>
        public void FastSpinChallengeTip_show_tip_anim()
        {
            // The FastSpinChallengeTip and BetChallengeTip methods send identical event names to
            // two different state machines. Only the target field differs.
            Log.Info($"Sending event FastSpinChallengeTip show_tip_anim");
            ContextMarshaller.MarshalAsync(Game, () =>
                _fastSpinChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("show_tip_anim"))
            );
        }

        /// <summary>
        /// Sync method for sending event show_tip_anim to FastSpinChallengeTip
        /// </summary>
        public void FastSpinChallengeTip_show_tip_anim_Sync(bool marshal = true)
        {
            // With marshal false, the send is neither logged nor moved onto the Game context.
            if (marshal)
            {
                Log.Info($"Sending event FastSpinChallengeTip show_tip_anim");
                ContextMarshaller.Marshal(Game, () =>
                    _fastSpinChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("show_tip_anim"))
                );
            }
            else
            {
                _fastSpinChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("show_tip_anim"));
            }
        }

        /// <summary>
        /// Method for sending event hide_tip_anim to FastSpinChallengeTip
        /// </summary>
        public void FastSpinChallengeTip_hide_tip_anim()
        {
            // hide_tip_anim and hide_tip are two distinct events. Which one is appropriate depends
            // on the tip's state machine.
            Log.Info($"Sending event FastSpinChallengeTip hide_tip_anim");
            ContextMarshaller.MarshalAsync(Game, () =>
                _fastSpinChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("hide_tip_anim"))
            );
        }

        /// <summary>
        /// Sync method for sending event hide_tip_anim to FastSpinChallengeTip
        /// </summary>
        public void FastSpinChallengeTip_hide_tip_anim_Sync(bool marshal = true)
        {
            // The direct branch writes no log line.
            if (marshal)
            {
                Log.Info($"Sending event FastSpinChallengeTip hide_tip_anim");
                ContextMarshaller.Marshal(Game, () =>
                    _fastSpinChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("hide_tip_anim"))
                );
            }
            else
            {
                _fastSpinChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("hide_tip_anim"));
            }
        }

        /// <summary>
        /// Method for sending event hide_tip to FastSpinChallengeTip
        /// </summary>
        public void FastSpinChallengeTip_hide_tip()
        {
            // hide_tip is a separate event from hide_tip_anim. The tip's state machine defines how
            // each is handled.
            Log.Info($"Sending event FastSpinChallengeTip hide_tip");
            ContextMarshaller.MarshalAsync(Game, () =>
                _fastSpinChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("hide_tip"))
            );
        }

        /// <summary>
        /// Sync method for sending event hide_tip to FastSpinChallengeTip
        /// </summary>
        public void FastSpinChallengeTip_hide_tip_Sync(bool marshal = true)
        {
            // marshal false requires the caller to be on the Game context already.
            if (marshal)
            {
                Log.Info($"Sending event FastSpinChallengeTip hide_tip");
                ContextMarshaller.Marshal(Game, () =>
                    _fastSpinChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("hide_tip"))
                );
            }
            else
            {
                _fastSpinChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("hide_tip"));
            }
        }

        /// <summary>
        /// Method for sending event show_tip_anim to BetChallengeTip
        /// </summary>
        public void BetChallengeTip_show_tip_anim()
        {
            // This mirrors FastSpinChallengeTip_show_tip_anim, but targets _betChallengeTip.
            Log.Info($"Sending event BetChallengeTip show_tip_anim");
            ContextMarshaller.MarshalAsync(Game, () =>
                _betChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("show_tip_anim"))
            );
        }

        /// <summary>
        /// Sync method for sending event show_tip_anim to BetChallengeTip
        /// </summary>
        public void BetChallengeTip_show_tip_anim_Sync(bool marshal = true)
        {
            // With marshal false, the send is neither logged nor marshalled.
            if (marshal)
            {
                Log.Info($"Sending event BetChallengeTip show_tip_anim");
                ContextMarshaller.Marshal(Game, () =>
                    _betChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("show_tip_anim"))
                );
            }
            else
            {
                _betChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("show_tip_anim"));
            }
        }

        /// <summary>
        /// Method for sending event hide_tip_anim to BetChallengeTip
        /// </summary>
        public void BetChallengeTip_hide_tip_anim()
        {
            // This mirrors the FastSpinChallengeTip version, but targets _betChallengeTip.
            Log.Info($"Sending event BetChallengeTip hide_tip_anim");
            ContextMarshaller.MarshalAsync(Game, () =>
                _betChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("hide_tip_anim"))
            );
        }

        /// <summary>
        /// Sync method for sending event hide_tip_anim to BetChallengeTip
        /// </summary>
        public void BetChallengeTip_hide_tip_anim_Sync(bool marshal = true)
        {
            // The direct branch writes no log line.
            if (marshal)
            {
                Log.Info($"Sending event BetChallengeTip hide_tip_anim");
                ContextMarshaller.Marshal(Game, () =>
                    _betChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("hide_tip_anim"))
                );
            }
            else
            {
                _betChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("hide_tip_anim"));
            }
        }

        /// <summary>
        /// Method for sending event hide_tip to BetChallengeTip
        /// </summary>
        public void BetChallengeTip_hide_tip()
        {
            // This mirrors FastSpinChallengeTip_hide_tip, but targets _betChallengeTip.
            Log.Info($"Sending event BetChallengeTip hide_tip");
            ContextMarshaller.MarshalAsync(Game, () =>
                _betChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("hide_tip"))
            );
        }

        /// <summary>
        /// Sync method for sending event hide_tip to BetChallengeTip
        /// </summary>
        public void BetChallengeTip_hide_tip_Sync(bool marshal = true)
        {
            // marshal false requires the caller to be on the Game context already.
            if (marshal)
            {
                Log.Info($"Sending event BetChallengeTip hide_tip");
                ContextMarshaller.Marshal(Game, () =>
                    _betChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("hide_tip"))
                );
            }
            else
            {
                _betChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("hide_tip"));
            }
        }

        /// <summary>
        /// Method for sending event show to LevelUpSpeedStates
        /// </summary>
        public void LevelUpSpeedStates_show()
        {
            // LevelUpSpeedStates takes plain show and hide events, in the same way as
            // MaxBetTooltip.
            Log.Info($"Sending event LevelUpSpeedStates show");
            ContextMarshaller.MarshalAsync(Game, () =>
                _levelUpSpeedStates.StateMachine.SendEvent(new ParamEvent<string>("show"))
            );
        }

        /// <summary>
        /// Sync method for sending event show to LevelUpSpeedStates
        /// </summary>
        public void LevelUpSpeedStates_show_Sync(bool marshal = true)
        {
            // With marshal false, the send is neither logged nor marshalled.
            if (marshal)
            {
                Log.Info($"Sending event LevelUpSpeedStates show");
                ContextMarshaller.Marshal(Game, () =>
                    _levelUpSpeedStates.StateMachine.SendEvent(new ParamEvent<string>("show"))
                );
            }
            else
            {
                _levelUpSpeedStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Method for sending event hide to LevelUpSpeedStates
        /// </summary>
        public void LevelUpSpeedStates_hide()
        {
            // The lambda reads _levelUpSpeedStates when the queued delegate runs, not when this
            // method is called.
            Log.Info($"Sending event LevelUpSpeedStates hide");
            ContextMarshaller.MarshalAsync(Game, () =>
                _levelUpSpeedStates.StateMachine.SendEvent(new ParamEvent<string>("hide"))
            );
        }

        /// <summary>
        /// Sync method for sending event hide to LevelUpSpeedStates
        /// </summary>
        public void LevelUpSpeedStates_hide_Sync(bool marshal = true)
        {
            // The direct branch writes no log line.
            if (marshal)
            {
                Log.Info($"Sending event LevelUpSpeedStates hide");
                ContextMarshaller.Marshal(Game, () =>
                    _levelUpSpeedStates.StateMachine.SendEvent(new ParamEvent<string>("hide"))
                );
            }
            else
            {
                _levelUpSpeedStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Method for sending event up to InfoBtn
        /// </summary>
        public void InfoBtn_up()
        {
            // InfoBtn accepts up, dis and hide. Each is a separate event on the same button state
            // machine.
            Log.Info($"Sending event InfoBtn up");
            ContextMarshaller.MarshalAsync(Game, () =>
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))
            );
        }

        /// <summary>
        /// Sync method for sending event up to InfoBtn
        /// </summary>
        public void InfoBtn_up_Sync(bool marshal = true)
        {
            // With marshal false, the send is neither logged nor marshalled.
            if (marshal)
            {
                Log.Info($"Sending event InfoBtn up");
                ContextMarshaller.Marshal(Game, () =>
                    _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))
                );
            }
            else
            {
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Method for sending event dis to InfoBtn
        /// </summary>
        public void InfoBtn_dis()
        {
            // dis is sent as the literal string "dis". It must match the event name defined in the
            // button's state machine.
            Log.Info($"Sending event InfoBtn dis");
            ContextMarshaller.MarshalAsync(Game, () =>
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"))
            );
        }

        /// <summary>
        /// Sync method for sending event dis to InfoBtn
        /// </summary>
        public void InfoBtn_dis_Sync(bool marshal = true)
        {
            // The direct branch writes no log line.
            if (marshal)
            {
                Log.Info($"Sending event InfoBtn dis");
                ContextMarshaller.Marshal(Game, () =>
                    _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"))
                );
            }
            else
            {
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Method for sending event hide to InfoBtn
        /// </summary>
        public void InfoBtn_hide()
        {
            // InfoBtn has a hide event, but this class sends no matching show event to it.
            Log.Info($"Sending event InfoBtn hide");
            ContextMarshaller.MarshalAsync(Game, () =>
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"))
            );
        }

        /// <summary>
        /// Sync method for sending event hide to InfoBtn
        /// </summary>
        public void InfoBtn_hide_Sync(bool marshal = true)
        {
            // marshal false requires the caller to be on the Game context already.
            if (marshal)
            {
                Log.Info($"Sending event InfoBtn hide");
                ContextMarshaller.Marshal(Game, () =>
                    _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"))
                );
            }
            else
            {
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Method for sending event up2 to TapCounterBtn
        /// </summary>
        public void TapCounterBtn_up2()
        {
            // TapCounterBtn has three separate events: up, up2 and up3. Each is its own
            // transition, and none is an argument to another.
            Log.Info($"Sending event TapCounterBtn up2");
            ContextMarshaller.MarshalAsync(Game, () =>
                _tapCounterBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"))
            );
        }

        /// <summary>
        /// Sync method for sending event up2 to TapCounterBtn
        /// </summary>
        public void TapCounterBtn_up2_Sync(bool marshal = true)
        {
            // With marshal false, the send is neither logged nor marshalled.
            if (marshal)
            {
                Log.Info($"Sending event TapCounterBtn up2");
                ContextMarshaller.Marshal(Game, () =>
                    _tapCounterBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"))
                );
            }
            else
            {
                _tapCounterBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
            }
        }

        /// <summary>
        /// Method for sending event up3 to TapCounterBtn
        /// </summary>
        public void TapCounterBtn_up3()
        {
            // up3 is distinct from up and up2 on TapCounterBtn.
            Log.Info($"Sending event TapCounterBtn up3");
            ContextMarshaller.MarshalAsync(Game, () =>
                _tapCounterBtn.StateMachine.SendEvent(new ParamEvent<string>("up3"))
            );
        }

        /// <summary>
        /// Sync method for sending event up3 to TapCounterBtn
        /// </summary>
        public void TapCounterBtn_up3_Sync(bool marshal = true)
        {
            // The direct branch writes no log line.
            if (marshal)
            {
                Log.Info($"Sending event TapCounterBtn up3");
                ContextMarshaller.Marshal(Game, () =>
                    _tapCounterBtn.StateMachine.SendEvent(new ParamEvent<string>("up3"))
                );
            }
            else
            {
                _tapCounterBtn.StateMachine.SendEvent(new ParamEvent<string>("up3"));
            }
        }

        /// <summary>
        /// Method for sending event up to TapCounterBtn
        /// </summary>
        public void TapCounterBtn_up()
        {
            // The plain up event is sent to TapCounterBtn, alongside up2 and up3.
            Log.Info($"Sending event TapCounterBtn up");
            ContextMarshaller.MarshalAsync(Game, () =>
                _tapCounterBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))
            );
        }

        /// <summary>
        /// Sync method for sending event up to TapCounterBtn
        /// </summary>
        public void TapCounterBtn_up_Sync(bool marshal = true)
        {
            // marshal false requires the caller to be on the Game context already.
            if (marshal)
            {
                Log.Info($"Sending event TapCounterBtn up");
                ContextMarshaller.Marshal(Game, () =>
                    _tapCounterBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))
                );
            }
            else
            {
                _tapCounterBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Method for sending event show_gamble to gamble
        /// </summary>
        public void gamble_show_gamble()
        {
            // The lowercase gamble and gambleBtn names follow the member names as they stand.
            // _gamble and _gambleBtn are separate state machines.
            Log.Info($"Sending event gamble show_gamble");
            ContextMarshaller.MarshalAsync(Game, () =>
                _gamble.StateMachine.SendEvent(new ParamEvent<string>("show_gamble"))
            );
        }

        /// <summary>
        /// Sync method for sending event show_gamble to gamble
        /// </summary>
        public void gamble_show_gamble_Sync(bool marshal = true)
        {
            // With marshal false, the send is neither logged nor marshalled.
            if (marshal)
            {
                Log.Info($"Sending event gamble show_gamble");
                ContextMarshaller.Marshal(Game, () =>
                    _gamble.StateMachine.SendEvent(new ParamEvent<string>("show_gamble"))
                );
            }
            else
            {
                _gamble.StateMachine.SendEvent(new ParamEvent<string>("show_gamble"));
            }
        }

        /// <summary>
        /// Method for sending event default to gamble
        /// </summary>
        public void gamble_default()
        {
            // This "default" goes only to the gamble machine, not to MaxBetTooltip.
            Log.Info($"Sending event gamble default");
            ContextMarshaller.MarshalAsync(Game, () =>
                _gamble.StateMachine.SendEvent(new ParamEvent<string>("default"))
            );
        }

        /// <summary>
        /// Sync method for sending event default to gamble
        /// </summary>
        public void gamble_default_Sync(bool marshal = true)
        {
            // The direct branch writes no log line.
            if (marshal)
            {
                Log.Info($"Sending event gamble default");
                ContextMarshaller.Marshal(Game, () =>
                    _gamble.StateMachine.SendEvent(new ParamEvent<string>("default"))
                );
            }
            else
            {
                _gamble.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Method for sending event hide_gamble to gamble
        /// </summary>
        public void gamble_hide_gamble()
        {
            // hide_gamble pairs with show_gamble on the same machine.
            Log.Info($"Sending event gamble hide_gamble");
            ContextMarshaller.MarshalAsync(Game, () =>
                _gamble.StateMachine.SendEvent(new ParamEvent<string>("hide_gamble"))
            );
        }

        /// <summary>
        /// Sync method for sending event hide_gamble to gamble
        /// </summary>
        public void gamble_hide_gamble_Sync(bool marshal = true)
        {
            // marshal false requires the caller to be on the Game context already.
            if (marshal)
            {
                Log.Info($"Sending event gamble hide_gamble");
                ContextMarshaller.Marshal(Game, () =>
                    _gamble.StateMachine.SendEvent(new ParamEvent<string>("hide_gamble"))
                );
            }
            else
            {
                _gamble.StateMachine.SendEvent(new ParamEvent<string>("hide_gamble"));
            }
        }

        /// <summary>
        /// Method for sending event idle to gamble
        /// </summary>
        public void gamble_idle()
        {
            // idle is another event on the gamble machine, separate from default.
            Log.Info($"Sending event gamble idle");
            ContextMarshaller.MarshalAsync(Game, () =>
                _gamble.StateMachine.SendEvent(new ParamEvent<string>("idle"))
            );
        }

        /// <summary>
        /// Sync method for sending event idle to gamble
        /// </summary>
        public void gamble_idle_Sync(bool marshal = true)
        {
            // With marshal false, the send is neither logged nor marshalled.
            if (marshal)
            {
                Log.Info($"Sending event gamble idle");
                ContextMarshaller.Marshal(Game, () =>
                    _gamble.StateMachine.SendEvent(new ParamEvent<string>("idle"))
                );
            }
            else
            {
                _gamble.StateMachine.SendEvent(new ParamEvent<string>("idle"));
            }
        }

        /// <summary>
        /// Method for sending event dis to gambleBtn
        /// </summary>
        public void gambleBtn_dis()
        {
            // gambleBtn receives dis and up, which are the same event names InfoBtn uses, but sent
            // to its own machine.
            Log.Info($"Sending event gambleBtn dis");
            ContextMarshaller.MarshalAsync(Game, () =>
                _gambleBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"))
            );
        }

        /// <summary>
        /// Sync method for sending event dis to gambleBtn
        /// </summary>
        public void gambleBtn_dis_Sync(bool marshal = true)
        {
            // The direct branch writes no log line.
            if (marshal)
            {
                Log.Info($"Sending event gambleBtn dis");
                ContextMarshaller.Marshal(Game, () =>
                    _gambleBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"))
                );
            }
            else
            {
                _gambleBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Method for sending event up to gambleBtn
        /// </summary>
        public void gambleBtn_up()
        {
            // up re-enables or raises gambleBtn according to its own state machine definition.
            Log.Info($"Sending event gambleBtn up");
            ContextMarshaller.MarshalAsync(Game, () =>
                _gambleBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))
            );
        }

        /// <summary>
        /// Sync method for sending event up to gambleBtn
        /// </summary>
        public void gambleBtn_up_Sync(bool marshal = true)
        {
            // marshal false requires the caller to be on the Game context already.
            if (marshal)
            {
                Log.Info($"Sending event gambleBtn up");
                ContextMarshaller.Marshal(Game, () =>
                    _gambleBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))
                );
            }
            else
            {
                _gambleBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Method for sending event Average to ValueBetSwitch
        /// </summary>
        public void ValueBetSwitch_Average()
        {
            // ValueBetSwitch chooses its mode by event name: Average, FreeSpinsBet, TotalBet or
            // MaxBet. The names are case-sensitive strings.
            Log.Info($"Sending event ValueBetSwitch Average");
            ContextMarshaller.MarshalAsync(Game, () =>
                _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("Average"))
            );
        }

        /// <summary>
        /// Sync method for sending event Average to ValueBetSwitch
        /// </summary>
        public void ValueBetSwitch_Average_Sync(bool marshal = true)
        {
            // With marshal false, the send is neither logged nor marshalled.
            if (marshal)
            {
                Log.Info($"Sending event ValueBetSwitch Average");
                ContextMarshaller.Marshal(Game, () =>
                    _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("Average"))
                );
            }
            else
            {
                _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("Average"));
            }
        }

        /// <summary>
        /// Method for sending event FreeSpinsBet to ValueBetSwitch
        /// </summary>
        public void ValueBetSwitch_FreeSpinsBet()
        {
            // FreeSpinsBet is one of the ValueBetSwitch mode events.
            Log.Info($"Sending event ValueBetSwitch FreeSpinsBet");
            ContextMarshaller.MarshalAsync(Game, () =>
                _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("FreeSpinsBet"))
            );
        }

        /// <summary>
        /// Sync method for sending event FreeSpinsBet to ValueBetSwitch
        /// </summary>
        public void ValueBetSwitch_FreeSpinsBet_Sync(bool marshal = true)
        {
            // The direct branch writes no log line.
            if (marshal)
            {
                Log.Info($"Sending event ValueBetSwitch FreeSpinsBet");
                ContextMarshaller.Marshal(Game, () =>
                    _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("FreeSpinsBet"))
                );
            }
            else
            {
                _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("FreeSpinsBet"));
            }
        }

        /// <summary>
        /// Method for sending event TotalBet to ValueBetSwitch
        /// </summary>
        public void ValueBetSwitch_TotalBet()
        {
            // TotalBet is another ValueBetSwitch mode event, sent as an exact string.
            Log.Info($"Sending event ValueBetSwitch TotalBet");
            ContextMarshaller.MarshalAsync(Game, () =>
                _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("TotalBet"))
            );
        }

        /// <summary>
        /// Sync method for sending event TotalBet to ValueBetSwitch
        /// </summary>
        public void ValueBetSwitch_TotalBet_Sync(bool marshal = true)
        {
            // marshal false requires the caller to be on the Game context already.
            if (marshal)
            {
                Log.Info($"Sending event ValueBetSwitch TotalBet");
                ContextMarshaller.Marshal(Game, () =>
                    _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("TotalBet"))
                );
            }
            else
            {
                _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("TotalBet"));
            }
        }

        /// <summary>
        /// Method for sending event MaxBet to ValueBetSwitch
        /// </summary>
        public void ValueBetSwitch_MaxBet()
        {
            // The event is queued through MarshalAsync, so the switch may still show its previous
            // mode when this method returns.
            Log.Info($"Sending event ValueBetSwitch MaxBet");
            ContextMarshaller.MarshalAsync(Game, () =>
                _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("MaxBet"))
            );
        }
        #endregion Methods for sending state events to states inside state machine

    }

}
