/*
 * Sends named string events to the state machines of several child nodes of the dice main page:
 * the dice-collect panel, three tooltips, a tooltip button, sector 0, and two nested prize-state
 * nodes under sector 0. Each method pairs one node field with one fixed event name. The plain
 * variant writes a log line and passes the send to ContextMarshaller.MarshalAsync with Game as the
 * context. The _Sync variant writes a log line and uses ContextMarshaller.Marshal unless marshal
 * is false; with false it calls SendEvent directly on the caller's thread and logs nothing. The
 * lambdas capture this, so each node field is read when the delegate runs, not when the method is
 * called.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public partial class DiceMainPageViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Sends dice_collect_2 to the panelDiceCollect state machine. With the default marshal =
        /// true the send goes through ContextMarshaller.Marshal against Game. Passing false skips
        /// both the marshaller and the log line, so SendEvent runs on whatever thread made the
        /// call.
        /// </summary>
        public void panelDiceCollect_dice_collect_2_Sync(bool marshal = true)
        {
            // The flag only selects how the event is dispatched. The target field and the event
            // name are the same in both branches.
            if (marshal)
            {
                // The log line is written before dispatch and only on the marshalled path, so a
                // direct send leaves no log entry.
                Log.Info("Sending event panelDiceCollect dice_collect_2");
                // The lambda reads _panelDiceCollect when it executes. If that field is null at
                // that moment, the NullReferenceException is thrown inside the delegate, wherever
                // ContextMarshaller runs it.
                ContextMarshaller.Marshal(Game, () =>
     
                    _panelDiceCollect.StateMachine.SendEvent(new ParamEvent<string>("dice_collect_2"))
                );
            }
            else
            {
                // On the direct path the ParamEvent is built and sent at once, before this method
                // returns.
                _panelDiceCollect.StateMachine.SendEvent(new ParamEvent<string>("dice_collect_2"));
            }
        }

        /// <summary>
        /// Posts default to panelDiceCollect through MarshalAsync. The method returns void and
        /// neither awaits nor inspects anything MarshalAsync gives back.
        /// </summary>
        public void panelDiceCollect_default()
        {
            Log.Info("Sending event panelDiceCollect default");
            // A new ParamEvent<string> is constructed inside the delegate, so calls never share an
            // event object. Two quick calls post two separate default events.
            ContextMarshaller.MarshalAsync(Game, () =>
     
                    _panelDiceCollect.StateMachine.SendEvent(new ParamEvent<string>("default"))
                );
        }

        /// <summary>
        /// Sends the same event as panelDiceCollect_default but lets the caller choose the dispatch
        /// path. With marshal: false, nothing here switches context for the caller.
        /// </summary>
        public void panelDiceCollect_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelDiceCollect default");
                // The event and target match panelDiceCollect_default. That method calls
                // MarshalAsync and this branch calls Marshal, so the two differ only in how
                // ContextMarshaller handles the delegate.
                ContextMarshaller.Marshal(Game, () =>
     
                    _panelDiceCollect.StateMachine.SendEvent(new ParamEvent<string>("default"))
                );
            }
            else
            {
                // The event name is a plain string literal, so a mistyped name still compiles and
                // can only show up at run time.
                _panelDiceCollect.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Posts tooltip_hide to _winTooltip asynchronously. This class sends the same three names
        /// (tooltip_hide, tooltip_show, tooltip_empty) to winTooltip, bonusTooltip and yetiTooltip,
        /// each to its own state machine.
        /// </summary>
        public void winTooltip_tooltip_hide()
        {
            Log.Info("Sending event winTooltip tooltip_hide");
            // Only the log line is certain to run before this method returns. When SendEvent
            // itself runs depends on ContextMarshaller.MarshalAsync.
            ContextMarshaller.MarshalAsync(Game, () =>
     
                    _winTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"))
                );
        }

        /// <summary>
        /// Sync counterpart of winTooltip_tooltip_hide. Use it to route the hide through Marshal
        /// instead of MarshalAsync, or to send it inline with marshal: false.
        /// </summary>
        public void winTooltip_tooltip_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winTooltip tooltip_hide");
                // The delegate passed to Marshal captures this, so _winTooltip is resolved when
                // the delegate executes. Reassigning the field between the call and execution
                // changes which node receives tooltip_hide.
                ContextMarshaller.Marshal(Game, () =>
     
                    _winTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"))
                );
            }
            else
            {
                // Inline send with no log line, so nothing in this class records that tooltip_hide
                // went out on this path.
                _winTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"));
            }
        }

        /// <summary>
        /// Posts tooltip_show to _winTooltip. Each call builds a fresh event, so calling it twice
        /// delivers two tooltip_show events.
        /// </summary>
        public void winTooltip_tooltip_show()
        {
            Log.Info("Sending event winTooltip tooltip_show");
            // If tooltip_show and tooltip_hide are called close together, this method does not set
            // their order. That is left to ContextMarshaller.MarshalAsync.
            ContextMarshaller.MarshalAsync(Game, () =>
     
                    _winTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"))
                );
        }

        /// <summary>
        /// Sync form of tooltip_show for _winTooltip. marshal defaults to true, so a call with no
        /// argument still goes through ContextMarshaller.Marshal.
        /// </summary>
        public void winTooltip_tooltip_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winTooltip tooltip_show");
                ContextMarshaller.Marshal(Game, () =>
     
                    _winTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"))
                );
            }
            else
            {
                // With marshal: false the event is sent before this method returns, on the
                // caller's own thread.
                _winTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
            }
        }

        /// <summary>
        /// Posts tooltip_empty, the third tooltip event name used for _winTooltip. The only value
        /// the event carries is the name string.
        /// </summary>
        public void winTooltip_tooltip_empty()
        {
            Log.Info("Sending event winTooltip tooltip_empty");
            ContextMarshaller.MarshalAsync(Game, () =>
     
                    _winTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"))
                );
        }

        /// <summary>
        /// Sync form of tooltip_empty for _winTooltip. The two branches differ only in dispatch and
        /// logging.
        /// </summary>
        public void winTooltip_tooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winTooltip tooltip_empty");
                ContextMarshaller.Marshal(Game, () =>
     
                    _winTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"))
                );
            }
            else
            {
                // A null _winTooltip fails here immediately, on the caller's thread, not inside a
                // marshalled delegate.
                _winTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            }
        }

        /// <summary>
        /// Starts the bonusTooltip group: the same three events and the same async/sync pattern as
        /// winTooltip, aimed at _bonusTooltip. Renaming one of its events means changing both
        /// methods of the pair.
        /// </summary>
        public void bonusTooltip_tooltip_hide()
        {
            Log.Info("Sending event bonusTooltip tooltip_hide");
            // The captured field is _bonusTooltip. A method copied from the winTooltip group needs
            // the field changed inside the lambda as well as in the log text.
            ContextMarshaller.MarshalAsync(Game, () =>
     
                    _bonusTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"))
                );
        }

        /// <summary>
        /// Sync form of tooltip_hide for _bonusTooltip. The winTooltip node does not receive this
        /// event.
        /// </summary>
        public void bonusTooltip_tooltip_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bonusTooltip tooltip_hide");
                ContextMarshaller.Marshal(Game, () =>
     
                    _bonusTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"))
                );
            }
            else
            {
                // Direct path: no marshalling and no log.
                _bonusTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"));
            }
        }

        /// <summary>
        /// Posts tooltip_show to _bonusTooltip through MarshalAsync and returns without waiting for
        /// the send.
        /// </summary>
        public void bonusTooltip_tooltip_show()
        {
            Log.Info("Sending event bonusTooltip tooltip_show");
            ContextMarshaller.MarshalAsync(Game, () =>
     
                    _bonusTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"))
                );
        }

        /// <summary>
        /// Sync form of tooltip_show for _bonusTooltip. The marshalled branch passes the delegate
        /// to Marshal with the same Game context as the async variant.
        /// </summary>
        public void bonusTooltip_tooltip_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bonusTooltip tooltip_show");
                ContextMarshaller.Marshal(Game, () =>
     
                    _bonusTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"))
                );
            }
            else
            {
                _bonusTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
            }
        }

        /// <summary>
        /// Posts tooltip_empty to _bonusTooltip asynchronously. The event string is identical to
        /// the one the other tooltips get, and only the receiving node differs.
        /// </summary>
        public void bonusTooltip_tooltip_empty()
        {
            Log.Info("Sending event bonusTooltip tooltip_empty");
            ContextMarshaller.MarshalAsync(Game, () =>
     
                    _bonusTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"))
                );
        }

        /// <summary>
        /// Sync form of tooltip_empty for _bonusTooltip. Choose marshal: false only if a missing
        /// log entry is acceptable.
        /// </summary>
        public void bonusTooltip_tooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bonusTooltip tooltip_empty");
                ContextMarshaller.Marshal(Game, () =>
     
                    _bonusTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"))
                );
            }
            else
            {
                _bonusTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            }
        }

        /// <summary>
        /// Starts the yetiTooltip group, which mirrors winTooltip and bonusTooltip for the
        /// _yetiTooltip node. This posts tooltip_hide asynchronously.
        /// </summary>
        public void yetiTooltip_tooltip_hide()
        {
            Log.Info("Sending event yetiTooltip tooltip_hide");
            ContextMarshaller.MarshalAsync(Game, () =>
     
                    _yetiTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"))
                );
        }

        /// <summary>
        /// Sync form of tooltip_hide for _yetiTooltip.
        /// </summary>
        public void yetiTooltip_tooltip_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event yetiTooltip tooltip_hide");
                // The lambda body is a single expression, so the delegate only forwards the
                // SendEvent call and does nothing else in Game's context.
                ContextMarshaller.Marshal(Game, () =>
     
                    _yetiTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"))
                );
            }
            else
            {
                _yetiTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"));
            }
        }

        /// <summary>
        /// Posts tooltip_show to _yetiTooltip through MarshalAsync.
        /// </summary>
        public void yetiTooltip_tooltip_show()
        {
            Log.Info("Sending event yetiTooltip tooltip_show");
            ContextMarshaller.MarshalAsync(Game, () =>
     
                    _yetiTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"))
                );
        }

        /// <summary>
        /// Sync form of tooltip_show for _yetiTooltip. The log text and the target field both name
        /// yetiTooltip, which keeps the log traceable to this node.
        /// </summary>
        public void yetiTooltip_tooltip_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event yetiTooltip tooltip_show");
                ContextMarshaller.Marshal(Game, () =>
     
                    _yetiTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"))
                );
            }
            else
            {
                _yetiTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
            }
        }

        /// <summary>
        /// Posts tooltip_empty to _yetiTooltip asynchronously.
        /// </summary>
        public void yetiTooltip_tooltip_empty()
        {
            Log.Info("Sending event yetiTooltip tooltip_empty");
            ContextMarshaller.MarshalAsync(Game, () =>
     
                    _yetiTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"))
                );
        }

        /// <summary>
        /// Sync form of tooltip_empty for _yetiTooltip.
        /// </summary>
        public void yetiTooltip_tooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event yetiTooltip tooltip_empty");
                ContextMarshaller.Marshal(Game, () =>
     
                    _yetiTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"))
                );
            }
            else
            {
                // Inline send. Any exception from SendEvent reaches the caller directly.
                _yetiTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            }
        }

        /// <summary>
        /// Posts dis to _yetiTooltipBtn, a node separate from _yetiTooltip. In this class the
        /// tooltip events go only to the tooltip and the dis/up events go only to the button.
        /// </summary>
        public void yetiTooltipBtn_dis()
        {
            Log.Info("Sending event yetiTooltipBtn dis");
            // The same capture rule applies: _yetiTooltipBtn is read when MarshalAsync's delegate
            // runs.
            ContextMarshaller.MarshalAsync(Game, () =>
     
                _yetiTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"))
 
            );
        }

        /// <summary>
        /// Sync form of dis for _yetiTooltipBtn.
        /// </summary>
        public void yetiTooltipBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event yetiTooltipBtn dis");
                ContextMarshaller.Marshal(Game, () =>
     
                _yetiTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"))
 
                );
            }
            else
            {
                // Direct path for dis: sent immediately with no log.
                _yetiTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Posts up to _yetiTooltipBtn asynchronously. dis and up are the only two button events
        /// sent from this class.
        /// </summary>
        public void yetiTooltipBtn_up()
        {
            Log.Info("Sending event yetiTooltipBtn up");
            ContextMarshaller.MarshalAsync(Game, () =>
     
                _yetiTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))
 
            );
        }

        /// <summary>
        /// Sync form of up for _yetiTooltipBtn. Calling dis and then up with marshal: false sends
        /// them in call order on the caller's thread.
        /// </summary>
        public void yetiTooltipBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event yetiTooltipBtn up");
                ContextMarshaller.Marshal(Game, () =>
     
                _yetiTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))
 
                );
            }
            else
            {
                _yetiTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Starts the sector_0 group, which has four events here: sector_win_anim,
        /// sector_change_start, sector_change_end and sector_static. This one posts sector_win_anim
        /// through MarshalAsync.
        /// </summary>
        public void sector_0_sector_win_anim()
        {
            Log.Info("Sending event sector_0 sector_win_anim");
            ContextMarshaller.MarshalAsync(Game, () =>
     
                    _sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim"))
                );
        }

        /// <summary>
        /// Sync form of sector_win_anim for _sector_0.
        /// </summary>
        public void sector_0_sector_win_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_0 sector_win_anim");
                ContextMarshaller.Marshal(Game, () =>
     
                    _sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim"))
                );
            }
            else
            {
                // Direct send of sector_win_anim on the caller's thread.
                _sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_win_anim"));
            }
        }

        /// <summary>
        /// Posts sector_change_start to _sector_0. Nothing here sends sector_change_end
        /// automatically, so the caller must issue the matching end call.
        /// </summary>
        public void sector_0_sector_change_start()
        {
            Log.Info("Sending event sector_0 sector_change_start");
            ContextMarshaller.MarshalAsync(Game, () =>
     
                    _sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start"))
                );
        }

        /// <summary>
        /// Sync form of sector_change_start. Using the same marshal setting for start and end keeps
        /// both on the same dispatch path.
        /// </summary>
        public void sector_0_sector_change_start_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_0 sector_change_start");
                ContextMarshaller.Marshal(Game, () =>
     
                    _sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start"))
                );
            }
            else
            {
                _sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_change_start"));
            }
        }

        /// <summary>
        /// Posts sector_change_end to _sector_0 asynchronously.
        /// </summary>
        public void sector_0_sector_change_end()
        {
            Log.Info("Sending event sector_0 sector_change_end");
            ContextMarshaller.MarshalAsync(Game, () =>
     
                    _sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"))
                );
        }

        /// <summary>
        /// Sync form of sector_change_end for _sector_0.
        /// </summary>
        public void sector_0_sector_change_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_0 sector_change_end");
                ContextMarshaller.Marshal(Game, () =>
     
                    _sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"))
                );
            }
            else
            {
                _sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_change_end"));
            }
        }

        /// <summary>
        /// Posts sector_static to _sector_0 through MarshalAsync.
        /// </summary>
        public void sector_0_sector_static()
        {
            Log.Info("Sending event sector_0 sector_static");
            ContextMarshaller.MarshalAsync(Game, () =>
     
                    _sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_static"))
                );
        }

        /// <summary>
        /// Sync form of sector_static for _sector_0.
        /// </summary>
        public void sector_0_sector_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_0 sector_static");
                ContextMarshaller.Marshal(Game, () =>
     
                    _sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_static"))
                );
            }
            else
            {
                _sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_static"));
            }
        }

        /// <summary>
        /// Starts the group for _sector_0sectorPrizeStates, a separate field with its own state
        /// machine. Events sent to _sector_0 above do not reach it through this class. This one
        /// posts sectorPrize_hide.
        /// </summary>
        public void sector_0sectorPrizeStates_sectorPrize_hide()
        {
            Log.Info("Sending event sector_0sectorPrizeStates sectorPrize_hide");
            ContextMarshaller.MarshalAsync(Game, () =>
     
                _sector_0sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide"))
 
            );
        }

        /// <summary>
        /// Sync form of sectorPrize_hide.
        /// </summary>
        public void sector_0sectorPrizeStates_sectorPrize_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_0sectorPrizeStates sectorPrize_hide");
                ContextMarshaller.Marshal(Game, () =>
     
                _sector_0sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide"))
 
                );
            }
            else
            {
                _sector_0sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_hide"));
            }
        }

        /// <summary>
        /// Posts sectorPrize_empty to _sector_0sectorPrizeStates asynchronously.
        /// </summary>
        public void sector_0sectorPrizeStates_sectorPrize_empty()
        {
            Log.Info("Sending event sector_0sectorPrizeStates sectorPrize_empty");
            ContextMarshaller.MarshalAsync(Game, () =>
     
                _sector_0sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty"))
 
            );
        }

        /// <summary>
        /// Sync form of sectorPrize_empty.
        /// </summary>
        public void sector_0sectorPrizeStates_sectorPrize_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_0sectorPrizeStates sectorPrize_empty");
                ContextMarshaller.Marshal(Game, () =>
     
                _sector_0sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty"))
 
                );
            }
            else
            {
                _sector_0sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_empty"));
            }
        }

        /// <summary>
        /// Posts sectorPrize_show. This node is sent six names here: hide, empty, show,
        /// change_start, change_end and static, each prefixed sectorPrize_.
        /// </summary>
        public void sector_0sectorPrizeStates_sectorPrize_show()
        {
            Log.Info("Sending event sector_0sectorPrizeStates sectorPrize_show");
            ContextMarshaller.MarshalAsync(Game, () =>
     
                _sector_0sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show"))
 
            );
        }

        /// <summary>
        /// Sync form of sectorPrize_show.
        /// </summary>
        public void sector_0sectorPrizeStates_sectorPrize_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_0sectorPrizeStates sectorPrize_show");
                ContextMarshaller.Marshal(Game, () =>
     
                _sector_0sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show"))
 
                );
            }
            else
            {
                _sector_0sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_show"));
            }
        }

        /// <summary>
        /// Posts sectorPrize_change_start. Like the sector_0 change events, it has no automatic end
        /// counterpart.
        /// </summary>
        public void sector_0sectorPrizeStates_sectorPrize_change_start()
        {
            Log.Info("Sending event sector_0sectorPrizeStates sectorPrize_change_start");
            ContextMarshaller.MarshalAsync(Game, () =>
     
                    _sector_0sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start"))
                );
        }

        /// <summary>
        /// Sync form of sectorPrize_change_start.
        /// </summary>
        public void sector_0sectorPrizeStates_sectorPrize_change_start_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_0sectorPrizeStates sectorPrize_change_start");
                ContextMarshaller.Marshal(Game, () =>
     
                    _sector_0sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start"))
                );
            }
            else
            {
                _sector_0sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_start"));
            }
        }

        /// <summary>
        /// Posts sectorPrize_change_end to _sector_0sectorPrizeStates through MarshalAsync.
        /// </summary>
        public void sector_0sectorPrizeStates_sectorPrize_change_end()
        {
            Log.Info("Sending event sector_0sectorPrizeStates sectorPrize_change_end");
            ContextMarshaller.MarshalAsync(Game, () =>
     
                    _sector_0sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end"))
                );
        }

        /// <summary>
        /// Sync form of sectorPrize_change_end.
        /// </summary>
        public void sector_0sectorPrizeStates_sectorPrize_change_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_0sectorPrizeStates sectorPrize_change_end");
                ContextMarshaller.Marshal(Game, () =>
     
                    _sector_0sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end"))
                );
            }
            else
            {
                _sector_0sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_change_end"));
            }
        }

        /// <summary>
        /// Posts sectorPrize_static asynchronously.
        /// </summary>
        public void sector_0sectorPrizeStates_sectorPrize_static()
        {
            Log.Info("Sending event sector_0sectorPrizeStates sectorPrize_static");
            ContextMarshaller.MarshalAsync(Game, () =>
     
                    _sector_0sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static"))
                );
        }

        /// <summary>
        /// Sync form of sectorPrize_static.
        /// </summary>
        public void sector_0sectorPrizeStates_sectorPrize_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_0sectorPrizeStates sectorPrize_static");
                ContextMarshaller.Marshal(Game, () =>
     
                    _sector_0sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static"))
                );
            }
            else
            {
                _sector_0sectorPrizeStates.StateMachine.SendEvent(new ParamEvent<string>("sectorPrize_static"));
            }
        }

        /// <summary>
        /// Starts the group for _sector_0sectorPrizeStatesprizeStates, which is sent eight names:
        /// prize_dice, prize_cake, prize_cake_upgrade, prize_doubleCharge, prize_dice_upgrade,
        /// prize_flask, prize_wheel and prize_flask_upgrade. This one posts prize_dice.
        /// </summary>
        public void sector_0sectorPrizeStatesprizeStates_prize_dice()
        {
            Log.Info("Sending event sector_0sectorPrizeStatesprizeStates prize_dice");
            ContextMarshaller.MarshalAsync(Game, () =>
     
                _sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"))
 
            );
        }

        /// <summary>
        /// Sync form of prize_dice.
        /// </summary>
        public void sector_0sectorPrizeStatesprizeStates_prize_dice_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_0sectorPrizeStatesprizeStates prize_dice");
                ContextMarshaller.Marshal(Game, () =>
     
                _sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"))
 
                );
            }
            else
            {
                _sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice"));
            }
        }

        /// <summary>
        /// Posts prize_cake asynchronously to the prize-states node.
        /// </summary>
        public void sector_0sectorPrizeStatesprizeStates_prize_cake()
        {
            Log.Info("Sending event sector_0sectorPrizeStatesprizeStates prize_cake");
            ContextMarshaller.MarshalAsync(Game, () =>
     
                _sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"))
 
            );
        }

        /// <summary>
        /// Sync form of prize_cake.
        /// </summary>
        public void sector_0sectorPrizeStatesprizeStates_prize_cake_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_0sectorPrizeStatesprizeStates prize_cake");
                ContextMarshaller.Marshal(Game, () =>
     
                _sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"))
 
                );
            }
            else
            {
                _sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake"));
            }
        }

        /// <summary>
        /// prize_cake_upgrade is sent as one event name of its own. This class does not send it
        /// together with prize_cake.
        /// </summary>
        public void sector_0sectorPrizeStatesprizeStates_prize_cake_upgrade()
        {
            Log.Info("Sending event sector_0sectorPrizeStatesprizeStates prize_cake_upgrade");
            ContextMarshaller.MarshalAsync(Game, () =>
     
                _sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"))
 
            );
        }

        /// <summary>
        /// Sync form of prize_cake_upgrade.
        /// </summary>
        public void sector_0sectorPrizeStatesprizeStates_prize_cake_upgrade_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_0sectorPrizeStatesprizeStates prize_cake_upgrade");
                ContextMarshaller.Marshal(Game, () =>
     
                _sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"))
 
                );
            }
            else
            {
                _sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_cake_upgrade"));
            }
        }

        /// <summary>
        /// Posts prize_doubleCharge. Its name is camel-cased, unlike the underscored prize names,
        /// and it must be spelled exactly this way in the literal.
        /// </summary>
        public void sector_0sectorPrizeStatesprizeStates_prize_doubleCharge()
        {
            Log.Info("Sending event sector_0sectorPrizeStatesprizeStates prize_doubleCharge");
            ContextMarshaller.MarshalAsync(Game, () =>
     
                _sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"))
 
            );
        }

        /// <summary>
        /// Sync form of prize_doubleCharge.
        /// </summary>
        public void sector_0sectorPrizeStatesprizeStates_prize_doubleCharge_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_0sectorPrizeStatesprizeStates prize_doubleCharge");
                ContextMarshaller.Marshal(Game, () =>
     
                _sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"))
 
                );
            }
            else
            {
                _sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_doubleCharge"));
            }
        }

        /// <summary>
        /// Posts prize_dice_upgrade, which is separate from prize_dice in the same way
        /// prize_cake_upgrade is separate from prize_cake.
        /// </summary>
        public void sector_0sectorPrizeStatesprizeStates_prize_dice_upgrade()
        {
            Log.Info("Sending event sector_0sectorPrizeStatesprizeStates prize_dice_upgrade");
            ContextMarshaller.MarshalAsync(Game, () =>
     
                _sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"))
 
            );
        }

        /// <summary>
        /// Sync form of prize_dice_upgrade.
        /// </summary>
        public void sector_0sectorPrizeStatesprizeStates_prize_dice_upgrade_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_0sectorPrizeStatesprizeStates prize_dice_upgrade");
                ContextMarshaller.Marshal(Game, () =>
     
                _sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"))
 
                );
            }
            else
            {
                _sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_dice_upgrade"));
            }
        }

        /// <summary>
        /// Posts prize_flask to the prize-states node through MarshalAsync.
        /// </summary>
        public void sector_0sectorPrizeStatesprizeStates_prize_flask()
        {
            Log.Info("Sending event sector_0sectorPrizeStatesprizeStates prize_flask");
            ContextMarshaller.MarshalAsync(Game, () =>
     
                _sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"))
 
            );
        }

        /// <summary>
        /// Sync form of prize_flask.
        /// </summary>
        public void sector_0sectorPrizeStatesprizeStates_prize_flask_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_0sectorPrizeStatesprizeStates prize_flask");
                ContextMarshaller.Marshal(Game, () =>
     
                _sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"))
 
                );
            }
            else
            {
                _sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask"));
            }
        }

        /// <summary>
        /// Posts prize_wheel asynchronously.
        /// </summary>
        public void sector_0sectorPrizeStatesprizeStates_prize_wheel()
        {
            Log.Info("Sending event sector_0sectorPrizeStatesprizeStates prize_wheel");
            ContextMarshaller.MarshalAsync(Game, () =>
     
                _sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"))
 
            );
        }

        /// <summary>
        /// Sync form of prize_wheel.
        /// </summary>
        public void sector_0sectorPrizeStatesprizeStates_prize_wheel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_0sectorPrizeStatesprizeStates prize_wheel");
                ContextMarshaller.Marshal(Game, () =>
     
                _sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"))
 
                );
            }
            else
            {
                _sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_wheel"));
            }
        }

        /// <summary>
        /// Posts prize_flask_upgrade, the upgrade counterpart of prize_flask.
        /// </summary>
        public void sector_0sectorPrizeStatesprizeStates_prize_flask_upgrade()
        {
            Log.Info("Sending event sector_0sectorPrizeStatesprizeStates prize_flask_upgrade");
            ContextMarshaller.MarshalAsync(Game, () =>
     
                _sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade"))
 
            );
        }

        /// <summary>
        /// Sync form of prize_flask_upgrade. Like the other _Sync methods, it logs only when
        /// marshal is true.
        /// </summary>
        public void sector_0sectorPrizeStatesprizeStates_prize_flask_upgrade_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sector_0sectorPrizeStatesprizeStates prize_flask_upgrade");
                ContextMarshaller.Marshal(Game, () =>
     
                _sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade"))
 
                );
            }
            else
            {
                // Direct path: prize_flask_upgrade is sent immediately on the caller's thread.
                _sector_0sectorPrizeStatesprizeStates.StateMachine.SendEvent(new ParamEvent<string>("prize_flask_upgrade"));
            }
        }
    }
}
