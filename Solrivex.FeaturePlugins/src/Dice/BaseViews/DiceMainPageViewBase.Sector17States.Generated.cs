/*
 * Sends fixed string events to the StateMachine of seven sector fields on DiceMainPageViewBase:
 * _sector_6sectorPrizeStatesprizeStates, _sector_6sectorColorStates, _sector_17,
 * _sector_17sectorPrizeStates, _sector_17sectorPrizeStatesprizeStates, _sector_17sectorColorStates
 * and _sector_7. Each method's name joins the target field name, minus its leading underscore,
 * with the event string. Every method wraps its event in a new Pulse.Events.ParamEvent<string> and
 * calls SendEvent, so the only shared state is those fields and their state machines. The plain
 * methods always log and pass the send to Pulse.ContextMarshaller.MarshalAsync along with Game.
 * The _Sync methods log and use Marshal by default, or skip both the log and the marshaller when
 * marshal is false.
 */
namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public partial class DiceMainPageViewBase
    {
        
        /// <summary>
        /// With marshal at its default of true, the event is logged and then goes through
        /// Pulse.ContextMarshaller.Marshal. With false, SendEvent runs directly on the caller's
        /// stack and nothing is logged. The target is _sector_6sectorPrizeStatesprizeStates and the
        /// event string is prize_wheel, which is the method name minus its _Sync suffix.
        /// </summary>
        public void sector_6sectorPrizeStatesprizeStates_prize_wheel_Sync(System.Boolean marshal = true)
        {
            // This flag is the only branch in a _Sync method. With false, any exception thrown by
            // StateMachine or SendEvent reaches the caller directly, because no marshaller sits
            // between them. With true, where such an exception surfaces depends on Marshal.
            if(marshal) 
            {
                // The log line is written before the handoff, so finding it in the log shows only
                // that the event was passed to the marshaller, not that the state machine handled
                // it.
                Log.Info("Sending event sector_6sectorPrizeStatesprizeStates prize_wheel");
                // The lambda captures this rather than the field's current value.
                // _sector_6sectorPrizeStatesprizeStates and its StateMachine are therefore read
                // only when the marshaller runs the lambda, so if the field is reassigned in
                // between, the newer instance gets the event. Game, by contrast, is read at once
                // as the first argument.
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_wheel")));
            }
            else
            {
                // This inline path skips Log.Info, so tracing sends by their Sending event log
                // lines misses every call made with marshal set to false.
                _sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_wheel"));
            }
        }
        
        /// <summary>
        /// Has no marshal parameter, so this method always logs and then goes through MarshalAsync.
        /// Whatever MarshalAsync returns is discarded, not awaited or checked, so this method never
        /// observes the result of the send.
        /// </summary>
        public void sector_6sectorPrizeStatesprizeStates_prize_flask_upgrade()
        {
            Log.Info("Sending event sector_6sectorPrizeStatesprizeStates prize_flask_upgrade");
            // The ParamEvent<string> is built inside the lambda, so each run creates its own event
            // object carrying prize_flask_upgrade. Nothing is cached or reused between calls.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask_upgrade")));
        }
        
        /// <summary>
        /// Naming rule, traced: drop the _Sync suffix, and what remains is the field name without
        /// its leading underscore, then an underscore, then the event string. Here that gives
        /// target _sector_6sectorPrizeStatesprizeStates and event prize_flask_upgrade. The suffix
        /// only selects the variant that takes the marshal flag.
        /// </summary>
        public void sector_6sectorPrizeStatesprizeStates_prize_flask_upgrade_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_6sectorPrizeStatesprizeStates prize_flask_upgrade");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask_upgrade")));
            }
            else
            {
                // Each event name appears as a literal five times per method pair: in two log
                // messages and in three SendEvent calls. Renaming an event means changing all
                // five, and the method names. Otherwise the logged text and the event actually
                // sent will disagree.
                _sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask_upgrade"));
            }
        }
        
        /// <summary>
        /// The event name prize_coins is also sent to _sector_17sectorPrizeStatesprizeStates
        /// further down. Only the method's prefix decides which state machine receives it.
        /// </summary>
        public void sector_6sectorPrizeStatesprizeStates_prize_coins()
        {
            Log.Info("Sending event sector_6sectorPrizeStatesprizeStates prize_coins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_coins")));
        }
        
        /// <summary>
        /// Neither this method nor its plain twin reads the state machine's current state before
        /// sending. Calling both, or calling either twice, delivers prize_coins twice.
        /// </summary>
        public void sector_6sectorPrizeStatesprizeStates_prize_coins_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_6sectorPrizeStatesprizeStates prize_coins");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_coins")));
            }
            else
            {
                _sector_6sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_coins"));
            }
        }
        
        /// <summary>
        /// _sector_6sectorColorStates takes three events that differ only in their trailing digit:
        /// sectorColor_0, sectorColor_1 and sectorColor_2. No method takes the digit as an
        /// argument, so a caller must choose among three separate methods. For example, digit 2
        /// maps to this method and its _Sync twin.
        /// </summary>
        public void sector_6sectorColorStates_sectorColor_2()
        {
            Log.Info("Sending event sector_6sectorColorStates sectorColor_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_6sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_2")));
        }
        
        /// <summary>
        /// When marshal is true, the two variants log the same text. They differ only in using
        /// Marshal here and MarshalAsync in the plain method.
        /// </summary>
        public void sector_6sectorColorStates_sectorColor_2_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_6sectorColorStates sectorColor_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_6sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_2")));
            }
            else
            {
                _sector_6sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_2"));
            }
        }
        
        /// <summary>
        /// Sends sectorColor_1 to the same _sector_6sectorColorStates machine as its neighbours.
        /// Adding a fourth colour would need a new method pair, since the string is fixed in each
        /// body.
        /// </summary>
        public void sector_6sectorColorStates_sectorColor_1()
        {
            Log.Info("Sending event sector_6sectorColorStates sectorColor_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_6sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_1")));
        }
        
        public void sector_6sectorColorStates_sectorColor_1_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_6sectorColorStates sectorColor_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_6sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_1")));
            }
            else
            {
                _sector_6sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_1"));
            }
        }
        
        public void sector_6sectorColorStates_sectorColor_0()
        {
            Log.Info("Sending event sector_6sectorColorStates sectorColor_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_6sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_0")));
        }
        
        /// <summary>
        /// Every _Sync method defaults marshal to true, so callers that pass no argument always
        /// take the marshalled, logged branch. Changing the default would move all of them onto the
        /// unlogged inline path at once.
        /// </summary>
        public void sector_6sectorColorStates_sectorColor_0_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_6sectorColorStates sectorColor_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_6sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_0")));
            }
            else
            {
                _sector_6sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_0"));
            }
        }
        
        /// <summary>
        /// In the methods here, _sector_17 receives four events: sector_win_anim,
        /// sector_change_start, sector_change_end and sector_static. Its log label is plain
        /// sector_17, which stays distinct from the sector_17sectorPrizeStates and
        /// sector_17sectorColorStates labels used below.
        /// </summary>
        public void sector_17_sector_win_anim()
        {
            Log.Info("Sending event sector_17 sector_win_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_win_anim")));
        }
        
        public void sector_17_sector_win_anim_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_17 sector_win_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_win_anim")));
            }
            else
            {
                _sector_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_win_anim"));
            }
        }
        
        /// <summary>
        /// sector_change_start and sector_change_end are sent by separate, independent methods.
        /// Nothing here pairs them or checks that a start came before an end, so any such ordering
        /// rests on the callers.
        /// </summary>
        public void sector_17_sector_change_start()
        {
            Log.Info("Sending event sector_17 sector_change_start");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_change_start")));
        }
        
        public void sector_17_sector_change_start_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_17 sector_change_start");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_change_start")));
            }
            else
            {
                _sector_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_change_start"));
            }
        }
        
        /// <summary>
        /// Same path as sector_change_start, with only the event literal changed. Both reach
        /// _sector_17.StateMachine through the same marshaller for the chosen variant.
        /// </summary>
        public void sector_17_sector_change_end()
        {
            Log.Info("Sending event sector_17 sector_change_end");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_change_end")));
        }
        
        public void sector_17_sector_change_end_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_17 sector_change_end");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_change_end")));
            }
            else
            {
                _sector_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_change_end"));
            }
        }
        
        /// <summary>
        /// Like every method here, this sends sector_static unconditionally, without first reading
        /// the current state of _sector_17.StateMachine.
        /// </summary>
        public void sector_17_sector_static()
        {
            Log.Info("Sending event sector_17 sector_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_static")));
        }
        
        public void sector_17_sector_static_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_17 sector_static");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_static")));
            }
            else
            {
                _sector_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_static"));
            }
        }
        
        /// <summary>
        /// _sector_17sectorPrizeStates has six events here: sectorPrize_hide, sectorPrize_empty,
        /// sectorPrize_show, sectorPrize_change_start, sectorPrize_change_end and
        /// sectorPrize_static. Its strings carry a sectorPrize_ prefix, while the _sector_17
        /// strings use sector_.
        /// </summary>
        public void sector_17sectorPrizeStates_sectorPrize_hide()
        {
            Log.Info("Sending event sector_17sectorPrizeStates sectorPrize_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_17sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_hide")));
        }
        
        /// <summary>
        /// Worked example: calling this method with false sends sectorPrize_hide straight to
        /// _sector_17sectorPrizeStates.StateMachine and writes no log. Calling it with no argument
        /// logs "Sending event sector_17sectorPrizeStates sectorPrize_hide" and then goes through
        /// Marshal.
        /// </summary>
        public void sector_17sectorPrizeStates_sectorPrize_hide_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_17sectorPrizeStates sectorPrize_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_17sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_hide")));
            }
            else
            {
                _sector_17sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_hide"));
            }
        }
        
        public void sector_17sectorPrizeStates_sectorPrize_empty()
        {
            Log.Info("Sending event sector_17sectorPrizeStates sectorPrize_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_17sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_empty")));
        }
        
        public void sector_17sectorPrizeStates_sectorPrize_empty_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_17sectorPrizeStates sectorPrize_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_17sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_empty")));
            }
            else
            {
                _sector_17sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_empty"));
            }
        }
        
        /// <summary>
        /// sectorPrize_show and sectorPrize_hide are separate events with separate methods, and
        /// neither method checks the state machine's current state before sending.
        /// </summary>
        public void sector_17sectorPrizeStates_sectorPrize_show()
        {
            Log.Info("Sending event sector_17sectorPrizeStates sectorPrize_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_17sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_show")));
        }
        
        public void sector_17sectorPrizeStates_sectorPrize_show_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_17sectorPrizeStates sectorPrize_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_17sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_show")));
            }
            else
            {
                _sector_17sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_show"));
            }
        }
        
        /// <summary>
        /// Pairs by name with sectorPrize_change_end below, but the two methods are independent.
        /// The order in which they reach _sector_17sectorPrizeStates is the order callers invoke
        /// them.
        /// </summary>
        public void sector_17sectorPrizeStates_sectorPrize_change_start()
        {
            Log.Info("Sending event sector_17sectorPrizeStates sectorPrize_change_start");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_17sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_change_start")));
        }
        
        public void sector_17sectorPrizeStates_sectorPrize_change_start_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_17sectorPrizeStates sectorPrize_change_start");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_17sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_change_start")));
            }
            else
            {
                _sector_17sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_change_start"));
            }
        }
        
        public void sector_17sectorPrizeStates_sectorPrize_change_end()
        {
            Log.Info("Sending event sector_17sectorPrizeStates sectorPrize_change_end");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_17sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_change_end")));
        }
        
        public void sector_17sectorPrizeStates_sectorPrize_change_end_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_17sectorPrizeStates sectorPrize_change_end");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_17sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_change_end")));
            }
            else
            {
                _sector_17sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_change_end"));
            }
        }
        
        /// <summary>
        /// Sends sectorPrize_static through the same path as the other events for
        /// _sector_17sectorPrizeStates, with only the literal differing.
        /// </summary>
        public void sector_17sectorPrizeStates_sectorPrize_static()
        {
            Log.Info("Sending event sector_17sectorPrizeStates sectorPrize_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_17sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_static")));
        }
        
        public void sector_17sectorPrizeStates_sectorPrize_static_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_17sectorPrizeStates sectorPrize_static");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_17sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_static")));
            }
            else
            {
                _sector_17sectorPrizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorPrize_static"));
            }
        }
        
        /// <summary>
        /// _sector_17sectorPrizeStatesprizeStates has nine prize events here, one method pair each:
        /// prize_dice, prize_cake, prize_cake_upgrade, prize_doubleCharge, prize_dice_upgrade,
        /// prize_flask, prize_wheel, prize_flask_upgrade and prize_coins.
        /// </summary>
        public void sector_17sectorPrizeStatesprizeStates_prize_dice()
        {
            Log.Info("Sending event sector_17sectorPrizeStatesprizeStates prize_dice");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice")));
        }
        
        public void sector_17sectorPrizeStatesprizeStates_prize_dice_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_17sectorPrizeStatesprizeStates prize_dice");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice")));
            }
            else
            {
                _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice"));
            }
        }
        
        public void sector_17sectorPrizeStatesprizeStates_prize_cake()
        {
            Log.Info("Sending event sector_17sectorPrizeStatesprizeStates prize_cake");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake")));
        }
        
        public void sector_17sectorPrizeStatesprizeStates_prize_cake_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_17sectorPrizeStatesprizeStates prize_cake");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake")));
            }
            else
            {
                _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake"));
            }
        }
        
        /// <summary>
        /// prize_cake_upgrade is its own string, not a modifier on prize_cake. Sending it does not
        /// also send prize_cake, and this method does nothing beyond the single SendEvent.
        /// </summary>
        public void sector_17sectorPrizeStatesprizeStates_prize_cake_upgrade()
        {
            Log.Info("Sending event sector_17sectorPrizeStatesprizeStates prize_cake_upgrade");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake_upgrade")));
        }
        
        public void sector_17sectorPrizeStatesprizeStates_prize_cake_upgrade_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_17sectorPrizeStatesprizeStates prize_cake_upgrade");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake_upgrade")));
            }
            else
            {
                _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_cake_upgrade"));
            }
        }
        
        /// <summary>
        /// The literal is case-exact, prize_doubleCharge with a capital C. The method name keeps
        /// the same casing, so a text search on the event string finds its method pair.
        /// </summary>
        public void sector_17sectorPrizeStatesprizeStates_prize_doubleCharge()
        {
            Log.Info("Sending event sector_17sectorPrizeStatesprizeStates prize_doubleCharge");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_doubleCharge")));
        }
        
        public void sector_17sectorPrizeStatesprizeStates_prize_doubleCharge_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_17sectorPrizeStatesprizeStates prize_doubleCharge");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_doubleCharge")));
            }
            else
            {
                _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_doubleCharge"));
            }
        }
        
        /// <summary>
        /// Parallel to prize_cake_upgrade. The upgrade variant is a distinct event string, sent by
        /// a distinct method pair.
        /// </summary>
        public void sector_17sectorPrizeStatesprizeStates_prize_dice_upgrade()
        {
            Log.Info("Sending event sector_17sectorPrizeStatesprizeStates prize_dice_upgrade");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice_upgrade")));
        }
        
        public void sector_17sectorPrizeStatesprizeStates_prize_dice_upgrade_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_17sectorPrizeStatesprizeStates prize_dice_upgrade");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice_upgrade")));
            }
            else
            {
                _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_dice_upgrade"));
            }
        }
        
        public void sector_17sectorPrizeStatesprizeStates_prize_flask()
        {
            Log.Info("Sending event sector_17sectorPrizeStatesprizeStates prize_flask");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask")));
        }
        
        public void sector_17sectorPrizeStatesprizeStates_prize_flask_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_17sectorPrizeStatesprizeStates prize_flask");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask")));
            }
            else
            {
                _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask"));
            }
        }
        
        /// <summary>
        /// The same prize_wheel string goes to _sector_6sectorPrizeStatesprizeStates near the top
        /// of the class. The sector_17 prefix in this method's name is what routes the event to
        /// _sector_17sectorPrizeStatesprizeStates instead.
        /// </summary>
        public void sector_17sectorPrizeStatesprizeStates_prize_wheel()
        {
            Log.Info("Sending event sector_17sectorPrizeStatesprizeStates prize_wheel");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_wheel")));
        }
        
        public void sector_17sectorPrizeStatesprizeStates_prize_wheel_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_17sectorPrizeStatesprizeStates prize_wheel");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_wheel")));
            }
            else
            {
                _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_wheel"));
            }
        }
        
        public void sector_17sectorPrizeStatesprizeStates_prize_flask_upgrade()
        {
            Log.Info("Sending event sector_17sectorPrizeStatesprizeStates prize_flask_upgrade");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask_upgrade")));
        }
        
        public void sector_17sectorPrizeStatesprizeStates_prize_flask_upgrade_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_17sectorPrizeStatesprizeStates prize_flask_upgrade");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask_upgrade")));
            }
            else
            {
                _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_flask_upgrade"));
            }
        }
        
        /// <summary>
        /// Last of the nine prize events for this field. Same call path as the rest, with
        /// prize_coins as the literal.
        /// </summary>
        public void sector_17sectorPrizeStatesprizeStates_prize_coins()
        {
            Log.Info("Sending event sector_17sectorPrizeStatesprizeStates prize_coins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_coins")));
        }
        
        public void sector_17sectorPrizeStatesprizeStates_prize_coins_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_17sectorPrizeStatesprizeStates prize_coins");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_coins")));
            }
            else
            {
                _sector_17sectorPrizeStatesprizeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("prize_coins"));
            }
        }
        
        /// <summary>
        /// _sector_17sectorColorStates receives the same three strings, sectorColor_0 to
        /// sectorColor_2, as _sector_6sectorColorStates. Because each sector has its own field and
        /// methods, sending a colour to one sector never touches the other.
        /// </summary>
        public void sector_17sectorColorStates_sectorColor_2()
        {
            Log.Info("Sending event sector_17sectorColorStates sectorColor_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_17sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_2")));
        }
        
        public void sector_17sectorColorStates_sectorColor_2_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_17sectorColorStates sectorColor_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_17sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_2")));
            }
            else
            {
                _sector_17sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_2"));
            }
        }
        
        public void sector_17sectorColorStates_sectorColor_1()
        {
            Log.Info("Sending event sector_17sectorColorStates sectorColor_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_17sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_1")));
        }
        
        public void sector_17sectorColorStates_sectorColor_1_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_17sectorColorStates sectorColor_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_17sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_1")));
            }
            else
            {
                _sector_17sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_1"));
            }
        }
        
        public void sector_17sectorColorStates_sectorColor_0()
        {
            Log.Info("Sending event sector_17sectorColorStates sectorColor_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_17sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_0")));
        }
        
        /// <summary>
        /// In the inline branch, _sector_17sectorColorStates is read at the moment of the call
        /// rather than later inside a lambda.
        /// </summary>
        public void sector_17sectorColorStates_sectorColor_0_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_17sectorColorStates sectorColor_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_17sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_0")));
            }
            else
            {
                _sector_17sectorColorStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectorColor_0"));
            }
        }
        
        /// <summary>
        /// _sector_7 takes sector_win_anim and sector_change_start in the methods here. These are
        /// the same strings used for _sector_17, so the matching _sector_17 methods differ only in
        /// the field they target.
        /// </summary>
        public void sector_7_sector_win_anim()
        {
            Log.Info("Sending event sector_7 sector_win_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_win_anim")));
        }
        
        public void sector_7_sector_win_anim_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_7 sector_win_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_win_anim")));
            }
            else
            {
                _sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_win_anim"));
            }
        }
        
        /// <summary>
        /// Sends sector_change_start to _sector_7 through MarshalAsync after logging "Sending event
        /// sector_7 sector_change_start".
        /// </summary>
        public void sector_7_sector_change_start()
        {
            Log.Info("Sending event sector_7 sector_change_start");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_change_start")));
        }
        
        /// <summary>
        /// Last method pair in the class body. As with every _Sync method, passing false sends
        /// sector_change_start directly on the caller's thread with no log line, and true routes it
        /// through Marshal.
        /// </summary>
        public void sector_7_sector_change_start_Sync(System.Boolean marshal = true)
        {
            if(marshal) 
            {
                Log.Info("Sending event sector_7 sector_change_start");
                Pulse.ContextMarshaller.Marshal(Game, () => _sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_change_start")));
            }
            else
            {
                _sector_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_change_start"));
            }
        }
    }
}
