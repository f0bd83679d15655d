/*
 * Every public method here sends one fixed string event, wrapped in a new ParamEvent<string>, to
 * the StateMachine of one child node field such as _buyContestBooster0 or
 * _contestBoosterTextStates_1. Most methods come in pairs. The plain form logs the event and hands
 * the send to Pulse.ContextMarshaller.MarshalAsync. The _Sync form takes a marshal flag that
 * chooses between Pulse.ContextMarshaller.Marshal and calling SendEvent directly on the calling
 * thread. Both marshalled paths pass the Game member as the first argument, so every routed send
 * depends on it. No method returns a value or inspects what SendEvent does, so callers get no
 * signal about whether a transition happened.
 */
using MetroLog;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    public partial class PopupsPaymentPagePaymentPageViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// The marshal flag defaults to true, so a call with no arguments logs and goes through
        /// Pulse.ContextMarshaller.Marshal. Passing false skips both the log line and the
        /// marshaller; for example, boosterCollectibles_0BuyExtraSpins_up2_Sync(false) runs
        /// SendEvent at once on whichever thread made the call.
        /// </summary>
        public void boosterCollectibles_0BuyExtraSpins_up2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                // Logging sits only inside the marshal branch. The log therefore shows routed
                // sends but not direct ones, and a trace without this line does not prove that
                // "up2" was never sent.
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event boosterCollectibles_0BuyExtraSpins up2");
                
                // The lambda captures this, not the node, so _boosterCollectibles_0BuyExtraSpins
                // is read when the delegate runs, not when this method is called. If the field is
                // null or has been replaced by then, the delegate sees that current value.
                Pulse.ContextMarshaller.Marshal(Game, () => _boosterCollectibles_0BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up2")));
                
            }
            else
            {
                // This is the direct path: SendEvent runs on the caller's thread without going
                // through Game. Any threading requirement the state machine has must already be
                // met by the caller when marshal is false.
                _boosterCollectibles_0BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up2"));
            }
            
        }
        
        /// <summary>
        /// This is the fire-and-forget form. Whatever MarshalAsync returns is discarded and nothing
        /// is awaited, so this method gives the caller no way to wait for "up3" to be sent or to
        /// observe what the send did.
        /// </summary>
        public void boosterCollectibles_0BuyExtraSpins_up3()
        {
            // The log entry is written before MarshalAsync is even called. It records that the
            // send was requested, not that the state machine handled "up3".
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event boosterCollectibles_0BuyExtraSpins up3");
            
            // The ParamEvent<string> is constructed inside the lambda, not before it. Each run of
            // the delegate builds its own event object, which carries only the name "up3".
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_0BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up3")));
            
        }
        
        /// <summary>
        /// Apart from the event string, this body matches the up2 and up variants on the same node.
        /// A change to the marshalling pattern therefore has to be repeated in every _Sync method
        /// of this file to keep the paths behaving alike.
        /// </summary>
        public void boosterCollectibles_0BuyExtraSpins_up3_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event boosterCollectibles_0BuyExtraSpins up3");
                
                // This line differs from the one in boosterCollectibles_0BuyExtraSpins_up3 only in
                // calling Marshal instead of MarshalAsync. Both receive the same Game argument and
                // the same lambda shape.
                Pulse.ContextMarshaller.Marshal(Game, () => _boosterCollectibles_0BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up3")));
                
            }
            else
            {
                // The unmarshalled send reads the field immediately. A null
                // _boosterCollectibles_0BuyExtraSpins therefore throws here, in the caller's own
                // stack, rather than inside a marshalled delegate.
                _boosterCollectibles_0BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up3"));
            }
            
        }
        
        /// <summary>
        /// "up" is a separate event from "up2" and "up3" on the same state machine, and the three
        /// differ only by suffix. A mistyped string still compiles and simply sends a different
        /// event name.
        /// </summary>
        public void boosterCollectibles_0BuyExtraSpins_up()
        {
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event boosterCollectibles_0BuyExtraSpins up");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_0BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up")));
            
        }
        
        /// <summary>
        /// Callers already running where the marshalled path would deliver can pass false to call
        /// SendEvent directly. They lose the log entry that the default true path writes.
        /// </summary>
        public void boosterCollectibles_0BuyExtraSpins_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event boosterCollectibles_0BuyExtraSpins up");
                
                Pulse.ContextMarshaller.Marshal(Game, () => _boosterCollectibles_0BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up")));
                
            }
            else
            {
                _boosterCollectibles_0BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
            
        }
        
        /// <summary>
        /// The click_sound_play and click_sound_default events are two distinct strings on this
        /// node. This method sends only the first and does nothing to switch back, so a caller that
        /// wants the other state must send click_sound_default itself.
        /// </summary>
        public void boosterCollectibles_0BuyExtraSpins_click_sound_play()
        {
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event boosterCollectibles_0BuyExtraSpins click_sound_play");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_0BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            
        }
        
        /// <summary>
        /// This follows the same flag rule as the other _Sync methods: true, the default, logs and
        /// routes through Marshal; false sends directly with no log entry.
        /// </summary>
        public void boosterCollectibles_0BuyExtraSpins_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event boosterCollectibles_0BuyExtraSpins click_sound_play");
                
                Pulse.ContextMarshaller.Marshal(Game, () => _boosterCollectibles_0BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
                
            }
            else
            {
                // This direct send of "click_sound_play" bypasses Game entirely. Calling it from a
                // different thread than the marshalled path uses puts the burden of any
                // synchronisation on the caller.
                _boosterCollectibles_0BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
            
        }
        
        /// <summary>
        /// This method pairs with boosterCollectibles_0BuyExtraSpins_click_sound_play. If one is
        /// sent with MarshalAsync and the other with Marshal or directly, nothing in this file
        /// fixes the order in which the node receives the two events.
        /// </summary>
        public void boosterCollectibles_0BuyExtraSpins_click_sound_default()
        {
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event boosterCollectibles_0BuyExtraSpins click_sound_default");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _boosterCollectibles_0BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            
        }
        
        /// <summary>
        /// Use this form instead of boosterCollectibles_0BuyExtraSpins_click_sound_default when the
        /// caller needs Marshal or a direct send rather than MarshalAsync.
        /// </summary>
        public void boosterCollectibles_0BuyExtraSpins_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event boosterCollectibles_0BuyExtraSpins click_sound_default");
                
                Pulse.ContextMarshaller.Marshal(Game, () => _boosterCollectibles_0BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
                
            }
            else
            {
                _boosterCollectibles_0BuyExtraSpins.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
            
        }
        
        /// <summary>
        /// _contestBoosterInfoBtn receives "ContestBoosterInfo" here and "ContestBoosterDefault" in
        /// the next pair. Unlike the lower-case names sent to the other nodes, these are mixed
        /// case, so keep their case exactly as written when adding similar methods.
        /// </summary>
        public void ContestBoosterInfoBtn_ContestBoosterInfo()
        {
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event ContestBoosterInfoBtn ContestBoosterInfo");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _contestBoosterInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ContestBoosterInfo")));
            
        }
        
        /// <summary>
        /// This method targets the same field and event as
        /// ContestBoosterInfoBtn_ContestBoosterInfo. It only changes how the send is dispatched, by
        /// Marshal or directly, according to marshal.
        /// </summary>
        public void ContestBoosterInfoBtn_ContestBoosterInfo_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event ContestBoosterInfoBtn ContestBoosterInfo");
                
                Pulse.ContextMarshaller.Marshal(Game, () => _contestBoosterInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ContestBoosterInfo")));
                
            }
            else
            {
                // When marshal is false, "ContestBoosterInfo" reaches the state machine before
                // this method returns, and no log entry is written for it.
                _contestBoosterInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ContestBoosterInfo"));
            }
            
        }
        
        /// <summary>
        /// "ContestBoosterDefault" is the counterpart event on _contestBoosterInfoBtn. Sending
        /// ContestBoosterInfo never implies this one, so a caller must send it explicitly.
        /// </summary>
        public void ContestBoosterInfoBtn_ContestBoosterDefault()
        {
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event ContestBoosterInfoBtn ContestBoosterDefault");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _contestBoosterInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ContestBoosterDefault")));
            
        }
        
        /// <summary>
        /// This method has the same dispatch rule as the other _Sync methods, applied to the
        /// ContestBoosterDefault event on _contestBoosterInfoBtn.
        /// </summary>
        public void ContestBoosterInfoBtn_ContestBoosterDefault_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event ContestBoosterInfoBtn ContestBoosterDefault");
                
                Pulse.ContextMarshaller.Marshal(Game, () => _contestBoosterInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ContestBoosterDefault")));
                
            }
            else
            {
                _contestBoosterInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ContestBoosterDefault"));
            }
            
        }
        
        /// <summary>
        /// _contestBoosters_0 is addressed by just two events here, "several" and "single". Each
        /// call sends one of them, and nothing in this class tracks which was sent last.
        /// </summary>
        public void ContestBoosters_0_several()
        {
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event ContestBoosters_0 several");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _contestBoosters_0.StateMachine.SendEvent(new ParamEvent<string>("several")));
            
        }
        
        /// <summary>
        /// The default marshal value is true, so ContestBoosters_0_several_Sync() with no argument
        /// logs and uses Marshal; only an explicit false sends directly.
        /// </summary>
        public void ContestBoosters_0_several_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event ContestBoosters_0 several");
                
                Pulse.ContextMarshaller.Marshal(Game, () => _contestBoosters_0.StateMachine.SendEvent(new ParamEvent<string>("several")));
                
            }
            else
            {
                _contestBoosters_0.StateMachine.SendEvent(new ParamEvent<string>("several"));
            }
            
        }
        
        /// <summary>
        /// This method sends "single" to the same _contestBoosters_0 state machine that
        /// ContestBoosters_0_several targets. The two methods differ only in the string.
        /// </summary>
        public void ContestBoosters_0_single()
        {
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event ContestBoosters_0 single");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _contestBoosters_0.StateMachine.SendEvent(new ParamEvent<string>("single")));
            
        }
        
        /// <summary>
        /// The flag rule here matches ContestBoosters_0_several_Sync. Only the event name,
        /// "single", differs.
        /// </summary>
        public void ContestBoosters_0_single_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event ContestBoosters_0 single");
                
                Pulse.ContextMarshaller.Marshal(Game, () => _contestBoosters_0.StateMachine.SendEvent(new ParamEvent<string>("single")));
                
            }
            else
            {
                _contestBoosters_0.StateMachine.SendEvent(new ParamEvent<string>("single"));
            }
            
        }
        
        /// <summary>
        /// The three fields _contestBoosterTextStates_0, _1 and _2 are separate nodes, each with
        /// its own sale and regular methods. Switching all three to "sale" takes three calls:
        /// ContestBoosterTextStates_0_sale, ContestBoosterTextStates_1_sale and
        /// ContestBoosterTextStates_2_sale.
        /// </summary>
        public void ContestBoosterTextStates_2_sale()
        {
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event ContestBoosterTextStates_2 sale");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _contestBoosterTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("sale")));
            
        }
        
        /// <summary>
        /// This method only affects _contestBoosterTextStates_2. The same choice between Marshal
        /// and a direct send has to be made again for indexes 1 and 0.
        /// </summary>
        public void ContestBoosterTextStates_2_sale_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event ContestBoosterTextStates_2 sale");
                
                Pulse.ContextMarshaller.Marshal(Game, () => _contestBoosterTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("sale")));
                
            }
            else
            {
                _contestBoosterTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("sale"));
            }
            
        }
        
        /// <summary>
        /// "regular" is the other event these text-state nodes receive. Sending "sale" and later
        /// "regular" requires two calls, since no method in this file sends both.
        /// </summary>
        public void ContestBoosterTextStates_2_regular()
        {
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event ContestBoosterTextStates_2 regular");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _contestBoosterTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("regular")));
            
        }
        
        /// <summary>
        /// When marshal is false, neither Game nor the logger is touched. Only
        /// _contestBoosterTextStates_2 and its StateMachine must be non-null when this method is
        /// called.
        /// </summary>
        public void ContestBoosterTextStates_2_regular_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event ContestBoosterTextStates_2 regular");
                
                Pulse.ContextMarshaller.Marshal(Game, () => _contestBoosterTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("regular")));
                
            }
            else
            {
                _contestBoosterTextStates_2.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
            
        }
        
        /// <summary>
        /// This is the index 1 counterpart of ContestBoosterTextStates_2_sale. The method name and
        /// the field must carry the same index, or the event goes to a different node.
        /// </summary>
        public void ContestBoosterTextStates_1_sale()
        {
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event ContestBoosterTextStates_1 sale");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _contestBoosterTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("sale")));
            
        }
        
        public void ContestBoosterTextStates_1_sale_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event ContestBoosterTextStates_1 sale");
                
                Pulse.ContextMarshaller.Marshal(Game, () => _contestBoosterTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("sale")));
                
            }
            else
            {
                _contestBoosterTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("sale"));
            }
            
        }
        
        /// <summary>
        /// This method sends "regular" to _contestBoosterTextStates_1 through MarshalAsync, so it
        /// returns without any indication that the event was delivered.
        /// </summary>
        public void ContestBoosterTextStates_1_regular()
        {
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event ContestBoosterTextStates_1 regular");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _contestBoosterTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("regular")));
            
        }
        
        public void ContestBoosterTextStates_1_regular_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event ContestBoosterTextStates_1 regular");
                
                Pulse.ContextMarshaller.Marshal(Game, () => _contestBoosterTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("regular")));
                
            }
            else
            {
                _contestBoosterTextStates_1.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
            
        }
        
        /// <summary>
        /// This is the index 0 text-state node. Its methods mirror those for indexes 1 and 2 line
        /// for line, apart from the field they read.
        /// </summary>
        public void ContestBoosterTextStates_0_sale()
        {
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event ContestBoosterTextStates_0 sale");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _contestBoosterTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("sale")));
            
        }
        
        public void ContestBoosterTextStates_0_sale_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event ContestBoosterTextStates_0 sale");
                
                Pulse.ContextMarshaller.Marshal(Game, () => _contestBoosterTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("sale")));
                
            }
            else
            {
                _contestBoosterTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("sale"));
            }
            
        }
        
        /// <summary>
        /// This method sends "regular" to _contestBoosterTextStates_0 and completes the set of six
        /// text-state event pairs.
        /// </summary>
        public void ContestBoosterTextStates_0_regular()
        {
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event ContestBoosterTextStates_0 regular");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _contestBoosterTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("regular")));
            
        }
        
        /// <summary>
        /// Under the same flag rule, ContestBoosterTextStates_0_regular_Sync(false) sends "regular"
        /// immediately on the caller's thread and writes no log line.
        /// </summary>
        public void ContestBoosterTextStates_0_regular_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event ContestBoosterTextStates_0 regular");
                
                Pulse.ContextMarshaller.Marshal(Game, () => _contestBoosterTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("regular")));
                
            }
            else
            {
                _contestBoosterTextStates_0.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
            
        }
        
        /// <summary>
        /// _buyContestBooster2 has four event pairs: click_sound_play, click_sound_default, hover
        /// and up. _buyContestBooster1 and _buyContestBooster0 have the same four, and each set
        /// differs only in the field it reads.
        /// </summary>
        public void BuyContestBooster2_click_sound_play()
        {
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event BuyContestBooster2 click_sound_play");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyContestBooster2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            
        }
        
        public void BuyContestBooster2_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event BuyContestBooster2 click_sound_play");
                
                Pulse.ContextMarshaller.Marshal(Game, () => _buyContestBooster2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
                
            }
            else
            {
                _buyContestBooster2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
            
        }
        
        /// <summary>
        /// "click_sound_default" is sent on its own and does not cancel a pending click_sound_play
        /// sent through MarshalAsync. Which one arrives last depends on when the marshaller runs
        /// each delegate.
        /// </summary>
        public void BuyContestBooster2_click_sound_default()
        {
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event BuyContestBooster2 click_sound_default");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyContestBooster2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            
        }
        
        public void BuyContestBooster2_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event BuyContestBooster2 click_sound_default");
                
                Pulse.ContextMarshaller.Marshal(Game, () => _buyContestBooster2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
                
            }
            else
            {
                _buyContestBooster2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
            
        }
        
        /// <summary>
        /// "hover" is sent to _buyContestBooster2 only. The hover methods for indexes 1 and 0 leave
        /// this node untouched.
        /// </summary>
        public void BuyContestBooster2_hover()
        {
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event BuyContestBooster2 hover");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyContestBooster2.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            
        }
        
        /// <summary>
        /// The default marshal value of true routes "hover" through Marshal with a log entry; false
        /// calls SendEvent directly with no log entry.
        /// </summary>
        public void BuyContestBooster2_hover_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event BuyContestBooster2 hover");
                
                Pulse.ContextMarshaller.Marshal(Game, () => _buyContestBooster2.StateMachine.SendEvent(new ParamEvent<string>("hover")));
                
            }
            else
            {
                _buyContestBooster2.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
            
        }
        
        /// <summary>
        /// "up" on _buyContestBooster2 is a separate call from "up" on the other two buy nodes.
        /// Each node's StateMachine gets only the events sent to its own field.
        /// </summary>
        public void BuyContestBooster2_up()
        {
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event BuyContestBooster2 up");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyContestBooster2.StateMachine.SendEvent(new ParamEvent<string>("up")));
            
        }
        
        /// <summary>
        /// The log text names BuyContestBooster2 and "up", matching both the field and the event in
        /// the lambda. Keep the text in step with them when editing, or the logs will point at the
        /// wrong node.
        /// </summary>
        public void BuyContestBooster2_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event BuyContestBooster2 up");
                
                Pulse.ContextMarshaller.Marshal(Game, () => _buyContestBooster2.StateMachine.SendEvent(new ParamEvent<string>("up")));
                
            }
            else
            {
                _buyContestBooster2.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
            
        }
        
        /// <summary>
        /// This is the first of the _buyContestBooster1 methods. The event strings are identical to
        /// index 2, so only the field name separates the two sets.
        /// </summary>
        public void BuyContestBooster1_click_sound_play()
        {
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event BuyContestBooster1 click_sound_play");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyContestBooster1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            
        }
        
        public void BuyContestBooster1_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event BuyContestBooster1 click_sound_play");
                
                Pulse.ContextMarshaller.Marshal(Game, () => _buyContestBooster1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
                
            }
            else
            {
                _buyContestBooster1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
            
        }
        
        /// <summary>
        /// This method sends "click_sound_default" to _buyContestBooster1 and leaves it to the
        /// caller to pair it with BuyContestBooster1_click_sound_play as needed.
        /// </summary>
        public void BuyContestBooster1_click_sound_default()
        {
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event BuyContestBooster1 click_sound_default");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyContestBooster1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            
        }
        
        public void BuyContestBooster1_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event BuyContestBooster1 click_sound_default");
                
                Pulse.ContextMarshaller.Marshal(Game, () => _buyContestBooster1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
                
            }
            else
            {
                _buyContestBooster1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
            
        }
        
        /// <summary>
        /// "hover" for index 1 is sent through MarshalAsync, so the caller cannot order it against
        /// an "up" sent directly through BuyContestBooster1_up_Sync(false).
        /// </summary>
        public void BuyContestBooster1_hover()
        {
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event BuyContestBooster1 hover");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyContestBooster1.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            
        }
        
        public void BuyContestBooster1_hover_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event BuyContestBooster1 hover");
                
                Pulse.ContextMarshaller.Marshal(Game, () => _buyContestBooster1.StateMachine.SendEvent(new ParamEvent<string>("hover")));
                
            }
            else
            {
                _buyContestBooster1.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
            
        }
        
        /// <summary>
        /// The "up" event for _buyContestBooster1 follows the same log-then-MarshalAsync pattern as
        /// its index 2 and index 0 counterparts.
        /// </summary>
        public void BuyContestBooster1_up()
        {
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event BuyContestBooster1 up");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyContestBooster1.StateMachine.SendEvent(new ParamEvent<string>("up")));
            
        }
        
        public void BuyContestBooster1_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event BuyContestBooster1 up");
                
                Pulse.ContextMarshaller.Marshal(Game, () => _buyContestBooster1.StateMachine.SendEvent(new ParamEvent<string>("up")));
                
            }
            else
            {
                _buyContestBooster1.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
            
        }
        
        /// <summary>
        /// These are the _buyContestBooster0 methods, the last of the three buy-button sets. A null
        /// _buyContestBooster0 fails only when the delegate runs, not when this method is called.
        /// </summary>
        public void BuyContestBooster0_click_sound_play()
        {
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event BuyContestBooster0 click_sound_play");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyContestBooster0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            
        }
        
        public void BuyContestBooster0_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event BuyContestBooster0 click_sound_play");
                
                Pulse.ContextMarshaller.Marshal(Game, () => _buyContestBooster0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
                
            }
            else
            {
                _buyContestBooster0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
            
        }
        
        /// <summary>
        /// This method sends "click_sound_default" for index 0 and pairs with
        /// BuyContestBooster0_click_sound_play.
        /// </summary>
        public void BuyContestBooster0_click_sound_default()
        {
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event BuyContestBooster0 click_sound_default");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyContestBooster0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            
        }
        
        public void BuyContestBooster0_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event BuyContestBooster0 click_sound_default");
                
                Pulse.ContextMarshaller.Marshal(Game, () => _buyContestBooster0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
                
            }
            else
            {
                _buyContestBooster0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
            
        }
        
        /// <summary>
        /// This is the index 0 "hover" event. It reads _buyContestBooster0 inside the lambda, so
        /// any reassignment of that field before the delegate runs changes which node receives the
        /// event.
        /// </summary>
        public void BuyContestBooster0_hover()
        {
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event BuyContestBooster0 hover");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyContestBooster0.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            
        }
        
        public void BuyContestBooster0_hover_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event BuyContestBooster0 hover");
                
                Pulse.ContextMarshaller.Marshal(Game, () => _buyContestBooster0.StateMachine.SendEvent(new ParamEvent<string>("hover")));
                
            }
            else
            {
                _buyContestBooster0.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
            
        }
        
        /// <summary>
        /// This method sends "up" to _buyContestBooster0 through MarshalAsync and discards the
        /// result, like every other plain-form method here.
        /// </summary>
        public void BuyContestBooster0_up()
        {
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event BuyContestBooster0 up");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyContestBooster0.StateMachine.SendEvent(new ParamEvent<string>("up")));
            
        }
        
        /// <summary>
        /// This is the last buy-button _Sync method. With marshal true it logs and routes through
        /// Marshal; with false it calls SendEvent directly and writes no log entry.
        /// </summary>
        public void BuyContestBooster0_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event BuyContestBooster0 up");
                
                Pulse.ContextMarshaller.Marshal(Game, () => _buyContestBooster0.StateMachine.SendEvent(new ParamEvent<string>("up")));
                
            }
            else
            {
                _buyContestBooster0.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
            
        }
        
        /// <summary>
        /// _xPBlastInfoBtn takes a single event, "XPBlastInfo", and no counterpart event for this
        /// node is sent from this file.
        /// </summary>
        public void XPBlastInfoBtn_XPBlastInfo()
        {
            PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event XPBlastInfoBtn XPBlastInfo");
            
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _xPBlastInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("XPBlastInfo")));
            
        }
        
        /// <summary>
        /// This method has the same flag rule as the other _Sync methods. It is the only way shown
        /// here to send "XPBlastInfo" through Marshal or directly instead of through MarshalAsync.
        /// </summary>
        public void XPBlastInfoBtn_XPBlastInfo_Sync(bool marshal = true)
        {
            if(marshal)
            {
                PopupsPaymentPagePaymentPageViewBase.Log.Info("Sending event XPBlastInfoBtn XPBlastInfo");
                
                Pulse.ContextMarshaller.Marshal(Game, () => _xPBlastInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("XPBlastInfo")));
                
            }
            else
            {
                // This direct send reads _xPBlastInfoBtn immediately on the caller's thread, with
                // no log entry and no routing through Game.
                _xPBlastInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("XPBlastInfo"));
            }
            
        }

	}
}
