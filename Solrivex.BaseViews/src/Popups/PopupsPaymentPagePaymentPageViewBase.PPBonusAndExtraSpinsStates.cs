using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using MetroLog;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// The pre-generated base class for PopupsPaymentPagePaymentPageView, which contains the
    /// direct references to each Node in the prefab tree.
    /// </summary>
    public partial class PopupsPaymentPagePaymentPageViewBase : Node
    {
        /// <summary>
        /// Send the 'show' event to the pulse.StateMachines.Node node at
        /// (relative path) ./_lcTooltip
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void lcTooltip_show_Sync(bool marshal = true)
        {
            // Only the true branch writes a log entry. Calls with marshal set to false send the
            // event without leaving any trace in the log.
            if (marshal)
            {
                // The entry is written on the calling thread before the event is handed over. It
                // therefore records the request, and it appears even if the marshalled delegate
                // runs later or throws.
                Log.Info("Sending event lcTooltip show");

                // The delegate reads _lcTooltip when it runs, not when it is queued, because the
                // lambda captures this rather than the node. If the field is replaced in between,
                // the new node receives the event.
                ContextMarshaller.Marshal(Game, () =>
                {
                    // The event name must match a transition name in the tooltip's state machine
                    // exactly, including case. A misspelt or differently cased name is a different
                    // event.
                    _lcTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
                });
            }
            else
            {
                // This path calls SendEvent directly on whichever thread called the method. The
                // caller must already be on the game's update thread, because nothing here moves
                // the call there. A null _lcTooltip throws here, in the caller's stack.
                _lcTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        /// <summary>
        /// Send the 'empty' event to the pulse.StateMachines.Node node at
        /// (relative path) ./_lcTooltip
        /// </summary>
        public void lcTooltip_empty()
        {
            // The plain variant has no marshal switch. It always logs and always goes through
            // MarshalAsync, so unlike the _Sync variant it can never skip the log entry.
            Log.Info("Sending event lcTooltip empty");

            // MarshalAsync is used here, while the _Sync variant uses Marshal. Code that depends
            // on the event having been handled before the next line should use the _Sync variant
            // with marshal left true.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // A fresh ParamEvent is built for every call, so two calls in a row deliver two
                // separate events, not one shared instance.
                _lcTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            });
        }
        /// <summary>
        /// Send the 'empty' event to the pulse.StateMachines.Node node at
        /// (relative path) ./_lcTooltip
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void lcTooltip_empty_Sync(bool marshal = true)
        {
            // The default of true keeps existing callers marshalled. Pass false only from code
            // that already runs on the update thread.
            if (marshal)
            {
                Log.Info("Sending event lcTooltip empty");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _lcTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));
                });
            }
            else
            {
                // This is unlogged and unmarshalled, the same as every other false branch in this
                // class.
                _lcTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }
        /// <summary>
        /// Send the 'up_double' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path) ./_pPBonusBtn
        /// </summary>
        public void PPBonusBtn_up_double()
        {
            // The log text and the event name in the delegate are separate literals. Renaming the
            // event means changing both, or the log will name an event that is not the one being
            // sent.
            Log.Info("Sending event PPBonusBtn up_double");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // An exception here, such as a null _pPBonusBtn, is raised inside the marshalled
                // delegate rather than in this method's caller.
                _pPBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("up_double"));
            });
        }
        /// <summary>
        /// Send the 'up_double' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path) ./_pPBonusBtn
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void PPBonusBtn_up_double_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PPBonusBtn up_double");

                // This is the same node and event as PPBonusBtn_up_double. The two methods differ
                // only in which ContextMarshaller entry point they use and in the optional direct
                // path.
                ContextMarshaller.Marshal(Game, () =>
                {
                    _pPBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("up_double"));
                });
            }
            else
            {
                // The event goes straight to the button's state machine on the caller's thread.
                // This is only valid when the caller is on the update thread.
                _pPBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("up_double"));
            }
        }
        /// <summary>
        /// Send the 'up_collect_double' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path) ./_pPBonusBtn
        /// </summary>
        public void PPBonusBtn_up_collect_double()
        {
            Log.Info("Sending event PPBonusBtn up_collect_double");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // "up_collect_double" is a distinct event name from "up_double". The state machine
                // decides which state each one leads to. This class only forwards the string.
                _pPBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("up_collect_double"));
            });
        }
        /// <summary>
        /// Send the 'up_collect_double' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path) ./_pPBonusBtn
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void PPBonusBtn_up_collect_double_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PPBonusBtn up_collect_double");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _pPBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("up_collect_double"));
                });
            }
            else
            {
                _pPBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("up_collect_double"));
            }
        }
        /// <summary>
        /// Send the 'hide' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path) ./_pPBonusBtn
        /// </summary>
        public void PPBonusBtn_hide()
        {
            Log.Info("Sending event PPBonusBtn hide");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The event is sent to the button node's own state machine. Whether the button
                // stays interactive after "hide" depends on that machine, not on this class.
                _pPBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
        }
        /// <summary>
        /// Send the 'hide' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path) ./_pPBonusBtn
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void PPBonusBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PPBonusBtn hide");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _pPBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
            }
            else
            {
                _pPBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Send the 'up' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path) ./_pPBonusBtn
        /// </summary>
        public void PPBonusBtn_up()
        {
            Log.Info("Sending event PPBonusBtn up");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // "up" and "up_double" are separate events on the same node. Sending one does not
                // imply the other.
                _pPBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }
        /// <summary>
        /// Send the 'up' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path) ./_pPBonusBtn
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void PPBonusBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PPBonusBtn up");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _pPBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
            }
            else
            {
                _pPBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Send the 'click_sound_play' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path) ./_pPBonusBtn
        /// </summary>
        public void PPBonusBtn_click_sound_play()
        {
            Log.Info("Sending event PPBonusBtn click_sound_play");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The sound events are ordinary state machine events like the rest. Playing or
                // resetting the sound is left entirely to the receiving button's machine.
                _pPBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            });
        }
        /// <summary>
        /// Send the 'click_sound_play' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path) ./_pPBonusBtn
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void PPBonusBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PPBonusBtn click_sound_play");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _pPBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
                });
            }
            else
            {
                _pPBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// Send the 'click_sound_default' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path) ./_pPBonusBtn
        /// </summary>
        public void PPBonusBtn_click_sound_default()
        {
            Log.Info("Sending event PPBonusBtn click_sound_default");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Sending "click_sound_default" after "click_sound_play" has no ordering guarantee
                // against other calls that went through a different marshal path.
                _pPBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            });
        }
        /// <summary>
        /// Send the 'click_sound_default' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path) ./_pPBonusBtn
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void PPBonusBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PPBonusBtn click_sound_default");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _pPBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
                });
            }
            else
            {
                _pPBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Send the 'click_sound_play_no' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path) ./_noBtn
        /// </summary>
        public void NoBtn_click_sound_play_no()
        {
            Log.Info("Sending event NoBtn click_sound_play_no");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // This button uses its own event names with a "_no" suffix. Sending the plain
                // "click_sound_play" to _noBtn would be a different event for its machine.
                _noBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play_no"));
            });
        }
        /// <summary>
        /// Send the 'click_sound_play_no' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path) ./_noBtn
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void NoBtn_click_sound_play_no_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event NoBtn click_sound_play_no");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _noBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play_no"));
                });
            }
            else
            {
                _noBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play_no"));
            }
        }
        /// <summary>
        /// Send the 'click_sound_default_no' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path) ./_noBtn
        /// </summary>
        public void NoBtn_click_sound_default_no()
        {
            Log.Info("Sending event NoBtn click_sound_default_no");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The name is "click_sound_default_no", matching the "_no" naming used for this
                // button.
                _noBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default_no"));
            });
        }
        /// <summary>
        /// Send the 'click_sound_default_no' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path) ./_noBtn
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void NoBtn_click_sound_default_no_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event NoBtn click_sound_default_no");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _noBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default_no"));
                });
            }
            else
            {
                _noBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default_no"));
            }
        }
        /// <summary>
        /// Send the 'click_sound_play' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path) ./_coinsBtn
        /// </summary>
        public void CoinsBtn_click_sound_play()
        {
            Log.Info("Sending event CoinsBtn click_sound_play");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // _coinsBtn and _boostersBtn take the same event names as _pPBonusBtn. The name
                // alone does not say which node receives it; the field in the delegate does.
                _coinsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            });
        }
        /// <summary>
        /// Send the 'click_sound_play' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path) ./_coinsBtn
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void CoinsBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CoinsBtn click_sound_play");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _coinsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
                });
            }
            else
            {
                _coinsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// Send the 'click_sound_default' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path) ./_coinsBtn
        /// </summary>
        public void CoinsBtn_click_sound_default()
        {
            Log.Info("Sending event CoinsBtn click_sound_default");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _coinsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            });
        }
        /// <summary>
        /// Send the 'click_sound_default' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path) ./_coinsBtn
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void CoinsBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CoinsBtn click_sound_default");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _coinsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
                });
            }
            else
            {
                _coinsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Send the 'click_sound_play' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path) ./_boostersBtn
        /// </summary>
        public void BoostersBtn_click_sound_play()
        {
            Log.Info("Sending event BoostersBtn click_sound_play");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // This sends to _boostersBtn. The method prefix and the log text both name
                // BoostersBtn, so copying this method for another node needs all three places
                // changed together.
                _boostersBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            });
        }
        /// <summary>
        /// Send the 'click_sound_play' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path) ./_boostersBtn
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void BoostersBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoostersBtn click_sound_play");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _boostersBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
                });
            }
            else
            {
                _boostersBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// Send the 'click_sound_default' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path) ./_boostersBtn
        /// </summary>
        public void BoostersBtn_click_sound_default()
        {
            Log.Info("Sending event BoostersBtn click_sound_default");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _boostersBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            });
        }
        /// <summary>
        /// Send the 'click_sound_default' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path) ./_boostersBtn
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void BoostersBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoostersBtn click_sound_default");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _boostersBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
                });
            }
            else
            {
                _boostersBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Send the 'ExtraSpinsInfo' event to the
        /// pulse.StateMachines.CheckBoxNode node at (relative path)
        /// ./_extraSpinsInfoBtn
        /// </summary>
        public void ExtraSpinsInfoBtn_ExtraSpinsInfo()
        {
            Log.Info("Sending event ExtraSpinsInfoBtn ExtraSpinsInfo");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The target is a CheckBoxNode. Event names here are capitalised
                // ("ExtraSpinsInfo"), unlike the lower-case names on the other nodes, and the
                // exact case must be kept.
                _extraSpinsInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ExtraSpinsInfo"));
            });
        }
        /// <summary>
        /// Send the 'ExtraSpinsInfo' event to the
        /// pulse.StateMachines.CheckBoxNode node at (relative path)
        /// ./_extraSpinsInfoBtn
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void ExtraSpinsInfoBtn_ExtraSpinsInfo_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ExtraSpinsInfoBtn ExtraSpinsInfo");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _extraSpinsInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ExtraSpinsInfo"));
                });
            }
            else
            {
                _extraSpinsInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ExtraSpinsInfo"));
            }
        }
        /// <summary>
        /// Send the 'ExtraSpinsDefault' event to the
        /// pulse.StateMachines.CheckBoxNode node at (relative path)
        /// ./_extraSpinsInfoBtn
        /// </summary>
        public void ExtraSpinsInfoBtn_ExtraSpinsDefault()
        {
            Log.Info("Sending event ExtraSpinsInfoBtn ExtraSpinsDefault");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // "ExtraSpinsDefault" and "ExtraSpinsInfo" are the two events this class sends to
                // the extra-spins info node.
                _extraSpinsInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ExtraSpinsDefault"));
            });
        }
        /// <summary>
        /// Send the 'ExtraSpinsDefault' event to the
        /// pulse.StateMachines.CheckBoxNode node at (relative path)
        /// ./_extraSpinsInfoBtn
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void ExtraSpinsInfoBtn_ExtraSpinsDefault_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ExtraSpinsInfoBtn ExtraSpinsDefault");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _extraSpinsInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ExtraSpinsDefault"));
                });
            }
            else
            {
                _extraSpinsInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ExtraSpinsDefault"));
            }
        }
        /// <summary>
        /// Send the 'several' event to the pulse.StateMachines.Node
        /// node at (relative path)
        /// ./_coinPack_0/__extraSpins_0
        /// </summary>
        public void ExtraSpins_0_several()
        {
            Log.Info("Sending event ExtraSpins_0 several");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The node sits under _coinPack_0 in the prefab path, but the field is used
                // directly, so no lookup happens at send time.
                _extraSpins_0.StateMachine.SendEvent(new ParamEvent<string>("several"));
            });
        }
        /// <summary>
        /// Send the 'several' event to the pulse.StateMachines.Node
        /// node at (relative path)
        /// ./_coinPack_0/__extraSpins_0
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void ExtraSpins_0_several_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ExtraSpins_0 several");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _extraSpins_0.StateMachine.SendEvent(new ParamEvent<string>("several"));
                });
            }
            else
            {
                _extraSpins_0.StateMachine.SendEvent(new ParamEvent<string>("several"));
            }
        }
        /// <summary>
        /// Send the 'single' event to the pulse.StateMachines.Node
        /// node at (relative path)
        /// ./_coinPack_0/__extraSpins_0
        /// </summary>
        public void ExtraSpins_0_single()
        {
            Log.Info("Sending event ExtraSpins_0 single");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // "single" and "several" are alternative events for the same node. Which one
                // applies is chosen by the caller; this method sends whichever it is called for.
                _extraSpins_0.StateMachine.SendEvent(new ParamEvent<string>("single"));
            });
        }
        /// <summary>
        /// Send the 'single' event to the pulse.StateMachines.Node
        /// node at (relative path)
        /// ./_coinPack_0/__extraSpins_0
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void ExtraSpins_0_single_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ExtraSpins_0 single");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _extraSpins_0.StateMachine.SendEvent(new ParamEvent<string>("single"));
                });
            }
            else
            {
                _extraSpins_0.StateMachine.SendEvent(new ParamEvent<string>("single"));
            }
        }
        /// <summary>
        /// Send the 'boosterCollectibles_two' event to the
        /// pulse.StateMachines.Node node at (relative path)
        /// ./_boosterCollectibles_2
        /// </summary>
        public void boosterCollectibles_2_boosterCollectibles_two()
        {
            Log.Info("Sending event boosterCollectibles_2 boosterCollectibles_two");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The count events for _boosterCollectibles_2 are spelt out as words ("one",
                // "two", "three", "empty"). Each has its own method; there is no numeric parameter
                // to range-check.
                _boosterCollectibles_2.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_two"));
            });
        }
        /// <summary>
        /// Send the 'boosterCollectibles_two' event to the
        /// pulse.StateMachines.Node node at (relative path)
        /// ./_boosterCollectibles_2
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void boosterCollectibles_2_boosterCollectibles_two_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boosterCollectibles_2 boosterCollectibles_two");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _boosterCollectibles_2.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_two"));
                });
            }
            else
            {
                _boosterCollectibles_2.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_two"));
            }
        }
        /// <summary>
        /// Send the 'boosterCollectibles_empty' event to the
        /// pulse.StateMachines.Node node at (relative path)
        /// ./_boosterCollectibles_2
        /// </summary>
        public void boosterCollectibles_2_boosterCollectibles_empty()
        {
            Log.Info("Sending event boosterCollectibles_2 boosterCollectibles_empty");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // "boosterCollectibles_empty" is the zero case of the count events, sent like any
                // other count and with no special handling here.
                _boosterCollectibles_2.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_empty"));
            });
        }
        /// <summary>
        /// Send the 'boosterCollectibles_empty' event to the
        /// pulse.StateMachines.Node node at (relative path)
        /// ./_boosterCollectibles_2
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void boosterCollectibles_2_boosterCollectibles_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boosterCollectibles_2 boosterCollectibles_empty");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _boosterCollectibles_2.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_empty"));
                });
            }
            else
            {
                _boosterCollectibles_2.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_empty"));
            }
        }
        /// <summary>
        /// Send the 'boosterCollectibles_three' event to the
        /// pulse.StateMachines.Node node at (relative path)
        /// ./_boosterCollectibles_2
        /// </summary>
        public void boosterCollectibles_2_boosterCollectibles_three()
        {
            Log.Info("Sending event boosterCollectibles_2 boosterCollectibles_three");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Nothing here checks the order of count events. Sending "three" directly after
                // "one" is forwarded just the same.
                _boosterCollectibles_2.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_three"));
            });
        }
        /// <summary>
        /// Send the 'boosterCollectibles_three' event to the
        /// pulse.StateMachines.Node node at (relative path)
        /// ./_boosterCollectibles_2
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void boosterCollectibles_2_boosterCollectibles_three_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boosterCollectibles_2 boosterCollectibles_three");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _boosterCollectibles_2.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_three"));
                });
            }
            else
            {
                _boosterCollectibles_2.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_three"));
            }
        }
        /// <summary>
        /// Send the 'boosterCollectibles_one' event to the
        /// pulse.StateMachines.Node node at (relative path)
        /// ./_boosterCollectibles_2
        /// </summary>
        public void boosterCollectibles_2_boosterCollectibles_one()
        {
            Log.Info("Sending event boosterCollectibles_2 boosterCollectibles_one");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // This is the lowest non-empty count event offered for this node.
                _boosterCollectibles_2.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_one"));
            });
        }
        /// <summary>
        /// Send the 'boosterCollectibles_one' event to the
        /// pulse.StateMachines.Node node at (relative path)
        /// ./_boosterCollectibles_2
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void boosterCollectibles_2_boosterCollectibles_one_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boosterCollectibles_2 boosterCollectibles_one");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _boosterCollectibles_2.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_one"));
                });
            }
            else
            {
                _boosterCollectibles_2.StateMachine.SendEvent(new ParamEvent<string>("boosterCollectibles_one"));
            }
        }
        /// <summary>
        /// Send the 'sale' event to the pulse.StateMachines.Node
        /// node at (relative path)
        /// ./_boosterCollectibles_2/__wheelItemState/__wheelExtraSpin/__wheelExtraSpinTextStates
        /// </summary>
        public void boosterCollectibles_2wheelExtraSpinTextStates_sale()
        {
            Log.Info("Sending event boosterCollectibles_2wheelExtraSpinTextStates sale");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The target is a deep child of _boosterCollectibles_2 but has its own field and
                // its own state machine. Events sent to the parent do not reach it through this
                // class.
                _boosterCollectibles_2wheelExtraSpinTextStates.StateMachine.SendEvent(new ParamEvent<string>("sale"));
            });
        }
        /// <summary>
        /// Send the 'sale' event to the pulse.StateMachines.Node
        /// node at (relative path)
        /// ./_boosterCollectibles_2/__wheelItemState/__wheelExtraSpin/__wheelExtraSpinTextStates
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void boosterCollectibles_2wheelExtraSpinTextStates_sale_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boosterCollectibles_2wheelExtraSpinTextStates sale");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _boosterCollectibles_2wheelExtraSpinTextStates.StateMachine.SendEvent(new ParamEvent<string>("sale"));
                });
            }
            else
            {
                _boosterCollectibles_2wheelExtraSpinTextStates.StateMachine.SendEvent(new ParamEvent<string>("sale"));
            }
        }
        /// <summary>
        /// Send the 'regular' event to the pulse.StateMachines.Node
        /// node at (relative path)
        /// ./_boosterCollectibles_2/__wheelItemState/__wheelExtraSpin/__wheelExtraSpinTextStates
        /// </summary>
        public void boosterCollectibles_2wheelExtraSpinTextStates_regular()
        {
            Log.Info("Sending event boosterCollectibles_2wheelExtraSpinTextStates regular");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // "regular" and "sale" are the two text states this class sends to the extra-spin
                // text node.
                _boosterCollectibles_2wheelExtraSpinTextStates.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            });
        }
        /// <summary>
        /// Send the 'regular' event to the pulse.StateMachines.Node
        /// node at (relative path)
        /// ./_boosterCollectibles_2/__wheelItemState/__wheelExtraSpin/__wheelExtraSpinTextStates
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void boosterCollectibles_2wheelExtraSpinTextStates_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boosterCollectibles_2wheelExtraSpinTextStates regular");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _boosterCollectibles_2wheelExtraSpinTextStates.StateMachine.SendEvent(new ParamEvent<string>("regular"));
                });
            }
            else
            {
                _boosterCollectibles_2wheelExtraSpinTextStates.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }
        /// <summary>
        /// Send the '3' event to the pulse.StateMachines.Node node at
        /// (relative path)
        /// ./_boosterCollectibles_2/__round_0/__itemBucket_1/__items_1/__item_0/__wheelItemState/__wheelExtraSpin/__wheelExtraSpinExtraBtn/_boosterCollectibles_2round
        /// </summary>
        public void boosterCollectibles_2round_3()
        {
            Log.Info("Sending event boosterCollectibles_2round 3");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The event name is the string "3", not a number. The receiving machine must have
                // a transition literally named "3".
                _boosterCollectibles_2round.StateMachine.SendEvent(new ParamEvent<string>("3"));
            });
        }
        /// <summary>
        /// Send the '3' event to the pulse.StateMachines.Node node at
        /// (relative path)
        /// ./_boosterCollectibles_2/__round_0/__itemBucket_1/__items_1/__item_0/__wheelItemState/__wheelExtraSpin/__wheelExtraSpinExtraBtn/_boosterCollectibles_2round
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void boosterCollectibles_2round_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boosterCollectibles_2round 3");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _boosterCollectibles_2round.StateMachine.SendEvent(new ParamEvent<string>("3"));
                });
            }
            else
            {
                _boosterCollectibles_2round.StateMachine.SendEvent(new ParamEvent<string>("3"));
            }
        }
        /// <summary>
        /// Send the '2' event to the pulse.StateMachines.Node node at
        /// (relative path)
        /// ./_boosterCollectibles_2/__round_0/__itemBucket_1/__items_1/__item_0/__wheelItemState/__wheelExtraSpin/__wheelExtraSpinExtraBtn/_boosterCollectibles_2round
        /// </summary>
        public void boosterCollectibles_2round_2()
        {
            Log.Info("Sending event boosterCollectibles_2round 2");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The string "2" is matched as text by the state machine, so formatting
                // differences such as "02" would not match.
                _boosterCollectibles_2round.StateMachine.SendEvent(new ParamEvent<string>("2"));
            });
        }
        /// <summary>
        /// Send the '2' event to the pulse.StateMachines.Node node at
        /// (relative path)
        /// ./_boosterCollectibles_2/__round_0/__itemBucket_1/__items_1/__item_0/__wheelItemState/__wheelExtraSpin/__wheelExtraSpinExtraBtn/_boosterCollectibles_2round
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void boosterCollectibles_2round_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boosterCollectibles_2round 2");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _boosterCollectibles_2round.StateMachine.SendEvent(new ParamEvent<string>("2"));
                });
            }
            else
            {
                _boosterCollectibles_2round.StateMachine.SendEvent(new ParamEvent<string>("2"));
            }
        }
        /// <summary>
        /// Send the '1' event to the pulse.StateMachines.Node node at
        /// (relative path)
        /// ./_boosterCollectibles_2/__round_0/__itemBucket_1/__items_1/__item_0/__wheelItemState/__wheelExtraSpin/__wheelExtraSpinExtraBtn/_boosterCollectibles_2round
        /// </summary>
        public void boosterCollectibles_2round_1()
        {
            Log.Info("Sending event boosterCollectibles_2round 1");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The "1" event is sent as the string literal "1", in the same way as "2" and "3".
                _boosterCollectibles_2round.StateMachine.SendEvent(new ParamEvent<string>("1"));
            });
        }
        /// <summary>
        /// Send the '1' event to the pulse.StateMachines.Node node at
        /// (relative path)
        /// ./_boosterCollectibles_2/__round_0/__itemBucket_1/__items_1/__item_0/__wheelItemState/__wheelExtraSpin/__wheelExtraSpinExtraBtn/_boosterCollectibles_2round
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void boosterCollectibles_2round_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boosterCollectibles_2round 1");

                ContextMarshaller.Marshal(Game, () =>
                {
                    _boosterCollectibles_2round.StateMachine.SendEvent(new ParamEvent<string>("1"));
                });
            }
            else
            {
                _boosterCollectibles_2round.StateMachine.SendEvent(new ParamEvent<string>("1"));
            }
        }
        /// <summary>
        /// Send the 'up2' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path)
        /// ./_boosterCollectibles_2/__round_0/__itemBucket_1/__items_1/__item_0/__wheelItemState/__wheelExtraSpin/__wheelExtraSpinExtraBtn/_boosterCollectibles_2BuyExtraSpins
        /// </summary>
        public void boosterCollectibles_2BuyExtraSpins_up2()
        {
            Log.Info("Sending event boosterCollectibles_2BuyExtraSpins up2");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // "up2" and "up3" are separate event names on the BuyExtraSpins button. This class
                // defines no event named "up" for that node.
                _boosterCollectibles_2BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up2"));
            });
        }
        /// <summary>
        /// Send the 'up2' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path)
        /// ./_boosterCollectibles_2/__round_0/__itemBucket_1/__items_1/__item_0/__wheelItemState/__wheelExtraSpin/__wheelExtraSpinExtraBtn/_boosterCollectibles_2BuyExtraSpins
        /// </summary>
        /// <param name="marshal">Marshal to the update thread if true</param>
        public void boosterCollectibles_2BuyExtraSpins_up2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boosterCollectibles_2BuyExtraSpins up2");

                // The log entry precedes the marshalled send, so a log line for "up2" does not
                // prove the button received it.
                ContextMarshaller.Marshal(Game, () =>
                {
                    _boosterCollectibles_2BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up2"));
                });
            }
            else
            {
                // This direct path is unlogged and bypasses marshalling. The caller must be on the
                // update thread and _boosterCollectibles_2BuyExtraSpins must be set.
                _boosterCollectibles_2BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up2"));
            }
        }
        /// <summary>
        /// Send the 'up3' event to the
        /// pulse.StateMachines.ButtonNode node at (relative path)
        /// ./_boosterCollectibles_2/__round_0/__itemBucket_1/__items_1/__item_0/__wheelItemState/__wheelExtraSpin/__wheelExtraSpinExtraBtn/_boosterCollectibles_2BuyExtraSpins
        /// </summary>
        public void boosterCollectibles_2BuyExtraSpins_up3()
        {
            Log.Info("Sending event boosterCollectibles_2BuyExtraSpins up3");

            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // This method always goes through MarshalAsync, like the other plain variants.
                _boosterCollectibles_2BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up3"));
            });
        }
    }
}
