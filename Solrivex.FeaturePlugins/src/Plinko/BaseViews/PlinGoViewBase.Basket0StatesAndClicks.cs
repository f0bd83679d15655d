#pragma warning disable 109

using System;
using Pulse.Scene;
using Autofac;
using Pulse;

namespace Solrivex.FeaturePlugins.Plinko.BaseViews
{
    public partial class PlinGoViewBase
    {
        /// <summary>
        /// Asynchronous entry point for the "basketPrizeController_show" event. It returns as soon
        /// as ContextMarshaller.MarshalAsync has accepted the lambda, and when that lambda runs is
        /// up to the marshaller. Every plain (non-_Sync) method below follows this same two-step
        /// shape: log, then marshal. They differ only in the target field and the event string.
        /// </summary>
        public void basket_0basketPrizeController_basketPrizeController_show()
        {
            // The log line is written on the caller's thread before the marshalled send runs. A
            // logged line therefore shows that the event was requested, not that the state machine
            // has handled it.
            Log.Info("Sending event basket_0basketPrizeController basketPrizeController_show");
            // The lambda captures this, not the field's current value.
            // _basket_0basketPrizeController is read only when the lambda executes, so a
            // reassignment made before then is the one that receives the event. A null field at
            // that moment throws inside the marshalled work rather than in this method.
            ContextMarshaller.MarshalAsync(Game, () => { _basket_0basketPrizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("basketPrizeController_show")); }); 
        }
        
        /// <summary>
        /// Blocking-style counterpart of the method above. marshal defaults to true, so a call with
        /// no argument logs and goes through ContextMarshaller.Marshal instead of MarshalAsync.
        /// Passing false sends directly with no log at all.
        /// </summary>
        public void basket_0basketPrizeController_basketPrizeController_show_Sync(bool marshal = true)
        {
            // The flag selects between two complete paths. Only the marshalled branch writes a log
            // line, so direct sends leave no trace in the log.
            if(marshal)
            {
                Log.Info("Sending event basket_0basketPrizeController basketPrizeController_show");
                // Same lambda and event string as the asynchronous method. The only difference is
                // the call to ContextMarshaller.Marshal rather than MarshalAsync, so any change to
                // the event name has to be made in all three places.
                ContextMarshaller.Marshal(Game, () => { _basket_0basketPrizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("basketPrizeController_show")); });
            }
            else
            {
                // Direct path: SendEvent runs immediately on whatever thread called this method.
                // If _basket_0basketPrizeController is null, the NullReferenceException reaches
                // the caller at once.
                _basket_0basketPrizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("basketPrizeController_show")); 
            }
        }
        
        /// <summary>
        /// Same target as the show methods, but it sends the distinct string
        /// "basketPrizeController_show_static". The state machine tells the two apart only by this
        /// text, so a misspelling still compiles and sends a different name.
        /// </summary>
        public void basket_0basketPrizeController_basketPrizeController_show_static()
        {
            Log.Info("Sending event basket_0basketPrizeController basketPrizeController_show_static");
            ContextMarshaller.MarshalAsync(Game, () => { _basket_0basketPrizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("basketPrizeController_show_static")); }); 
        }
        
        /// <summary>
        /// Marshalled or direct send of "basketPrizeController_show_static", chosen by marshal
        /// exactly as in the other _Sync methods.
        /// </summary>
        public void basket_0basketPrizeController_basketPrizeController_show_static_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event basket_0basketPrizeController basketPrizeController_show_static");
                ContextMarshaller.Marshal(Game, () => { _basket_0basketPrizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("basketPrizeController_show_static")); });
            }
            else
            {
                _basket_0basketPrizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("basketPrizeController_show_static")); 
            }
        }
        
        /// <summary>
        /// Third event for _basket_0basketPrizeController. With show and show_static, this is one
        /// of three strings this file sends to that state machine.
        /// </summary>
        public void basket_0basketPrizeController_basketPrizeController_default()
        {
            Log.Info("Sending event basket_0basketPrizeController basketPrizeController_default");
            ContextMarshaller.MarshalAsync(Game, () => { _basket_0basketPrizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("basketPrizeController_default")); }); 
        }
        
        /// <summary>
        /// Sends "basketPrizeController_default" either through ContextMarshaller.Marshal with a
        /// log line (the default) or directly with none.
        /// </summary>
        public void basket_0basketPrizeController_basketPrizeController_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event basket_0basketPrizeController basketPrizeController_default");
                ContextMarshaller.Marshal(Game, () => { _basket_0basketPrizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("basketPrizeController_default")); });
            }
            else
            {
                _basket_0basketPrizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("basketPrizeController_default")); 
            }
        }
        
        /// <summary>
        /// First of five light events, all aimed at _basket_0basketLights: lights_blink, lights_on,
        /// lights_blink_multiply, lights_anim and lights_off. They share one state machine, and how
        /// events sent in quick succession interact is decided by that machine, not here.
        /// </summary>
        public void basket_0basketLights_lights_blink()
        {
            Log.Info("Sending event basket_0basketLights lights_blink");
            ContextMarshaller.MarshalAsync(Game, () => { _basket_0basketLights.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lights_blink")); }); 
        }
        
        /// <summary>
        /// Sync form of lights_blink. A caller that wants no log line and no marshalling passes
        /// false.
        /// </summary>
        public void basket_0basketLights_lights_blink_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event basket_0basketLights lights_blink");
                ContextMarshaller.Marshal(Game, () => { _basket_0basketLights.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lights_blink")); });
            }
            else
            {
                // Unlogged, unmarshalled send of "lights_blink" to the lights state machine on the
                // current thread.
                _basket_0basketLights.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lights_blink")); 
            }
        }
        
        /// <summary>
        /// Sends "lights_on" to _basket_0basketLights through MarshalAsync after logging the
        /// request.
        /// </summary>
        public void basket_0basketLights_lights_on()
        {
            Log.Info("Sending event basket_0basketLights lights_on");
            ContextMarshaller.MarshalAsync(Game, () => { _basket_0basketLights.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lights_on")); }); 
        }
        
        /// <summary>
        /// For example, lights_on_Sync() runs the marshal branch, and lights_on_Sync(false) reaches
        /// SendEvent("lights_on") with nothing written to the log.
        /// </summary>
        public void basket_0basketLights_lights_on_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event basket_0basketLights lights_on");
                ContextMarshaller.Marshal(Game, () => { _basket_0basketLights.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lights_on")); });
            }
            else
            {
                _basket_0basketLights.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lights_on")); 
            }
        }
        
        /// <summary>
        /// Sends "lights_blink_multiply". Because the event is matched by string, this name and
        /// "lights_blink" are two separate events to the state machine.
        /// </summary>
        public void basket_0basketLights_lights_blink_multiply()
        {
            Log.Info("Sending event basket_0basketLights lights_blink_multiply");
            ContextMarshaller.MarshalAsync(Game, () => { _basket_0basketLights.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lights_blink_multiply")); }); 
        }
        
        /// <summary>
        /// Sync variant for "lights_blink_multiply", with the same marshal/direct split as every
        /// other _Sync method here.
        /// </summary>
        public void basket_0basketLights_lights_blink_multiply_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event basket_0basketLights lights_blink_multiply");
                ContextMarshaller.Marshal(Game, () => { _basket_0basketLights.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lights_blink_multiply")); });
            }
            else
            {
                _basket_0basketLights.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lights_blink_multiply")); 
            }
        }
        
        /// <summary>
        /// Sends "lights_anim" to the lights state machine via the asynchronous marshaller.
        /// </summary>
        public void basket_0basketLights_lights_anim()
        {
            Log.Info("Sending event basket_0basketLights lights_anim");
            ContextMarshaller.MarshalAsync(Game, () => { _basket_0basketLights.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lights_anim")); }); 
        }
        
        /// <summary>
        /// Sync variant for "lights_anim". The log text matches the asynchronous method's, so the
        /// log alone does not show which variant was called.
        /// </summary>
        public void basket_0basketLights_lights_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event basket_0basketLights lights_anim");
                ContextMarshaller.Marshal(Game, () => { _basket_0basketLights.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lights_anim")); });
            }
            else
            {
                _basket_0basketLights.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lights_anim")); 
            }
        }
        
        /// <summary>
        /// Sends "lights_off", the last of the five light events, through MarshalAsync.
        /// </summary>
        public void basket_0basketLights_lights_off()
        {
            Log.Info("Sending event basket_0basketLights lights_off");
            ContextMarshaller.MarshalAsync(Game, () => { _basket_0basketLights.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lights_off")); }); 
        }
        
        /// <summary>
        /// Sync variant for "lights_off". With marshal set to false it sends directly and logs
        /// nothing.
        /// </summary>
        public void basket_0basketLights_lights_off_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event basket_0basketLights lights_off");
                ContextMarshaller.Marshal(Game, () => { _basket_0basketLights.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lights_off")); });
            }
            else
            {
                _basket_0basketLights.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("lights_off")); 
            }
        }
        
        /// <summary>
        /// _basket_0basketLightsbasketColor is a separate field from _basket_0basketLights, so
        /// these basket_N events go to a different state machine from the lights_* events. The
        /// three methods differ only by the index in the string.
        /// </summary>
        public void basket_0basketLightsbasketColor_basket_2()
        {
            Log.Info("Sending event basket_0basketLightsbasketColor basket_2");
            ContextMarshaller.MarshalAsync(Game, () => { _basket_0basketLightsbasketColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("basket_2")); }); 
        }
        
        /// <summary>
        /// Sync form of "basket_2". The log line names both the target field and the event, as in
        /// every other method.
        /// </summary>
        public void basket_0basketLightsbasketColor_basket_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event basket_0basketLightsbasketColor basket_2");
                ContextMarshaller.Marshal(Game, () => { _basket_0basketLightsbasketColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("basket_2")); });
            }
            else
            {
                // Direct send of "basket_2" to the basketColor state machine, skipping both the
                // log and ContextMarshaller.
                _basket_0basketLightsbasketColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("basket_2")); 
            }
        }
        
        /// <summary>
        /// Sends "basket_1" to the basketColor state machine through MarshalAsync.
        /// </summary>
        public void basket_0basketLightsbasketColor_basket_1()
        {
            Log.Info("Sending event basket_0basketLightsbasketColor basket_1");
            ContextMarshaller.MarshalAsync(Game, () => { _basket_0basketLightsbasketColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("basket_1")); }); 
        }
        
        /// <summary>
        /// Sync variant for "basket_1", dispatched through Marshal unless marshal is false.
        /// </summary>
        public void basket_0basketLightsbasketColor_basket_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event basket_0basketLightsbasketColor basket_1");
                ContextMarshaller.Marshal(Game, () => { _basket_0basketLightsbasketColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("basket_1")); });
            }
            else
            {
                _basket_0basketLightsbasketColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("basket_1")); 
            }
        }
        
        /// <summary>
        /// Sends "basket_0" to the basketColor state machine through MarshalAsync.
        /// </summary>
        public void basket_0basketLightsbasketColor_basket_0()
        {
            Log.Info("Sending event basket_0basketLightsbasketColor basket_0");
            ContextMarshaller.MarshalAsync(Game, () => { _basket_0basketLightsbasketColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("basket_0")); }); 
        }
        
        /// <summary>
        /// Sync variant for "basket_0". The index in the method name and the event string must stay
        /// in step by hand.
        /// </summary>
        public void basket_0basketLightsbasketColor_basket_0_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event basket_0basketLightsbasketColor basket_0");
                ContextMarshaller.Marshal(Game, () => { _basket_0basketLightsbasketColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("basket_0")); });
            }
            else
            {
                _basket_0basketLightsbasketColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("basket_0")); 
            }
        }
        
        /// <summary>
        /// "sound_play" and "sound_stop" are also sent to _infoBtn, _roundsBtn and _closeBtn. The
        /// event string is identical, so only the field referenced inside the lambda decides which
        /// button's state machine receives it.
        /// </summary>
        public void dropBtn_sound_play()
        {
            Log.Info("Sending event dropBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => { _dropBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_play")); }); 
        }
        
        /// <summary>
        /// Sync form of dropBtn's "sound_play". Copying this method for another button means
        /// changing the field in both branches as well as the log text.
        /// </summary>
        public void dropBtn_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event dropBtn sound_play");
                ContextMarshaller.Marshal(Game, () => { _dropBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_play")); });
            }
            else
            {
                // Direct send to _dropBtn on the calling thread, with no log line.
                _dropBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_play")); 
            }
        }
        
        /// <summary>
        /// Sends "sound_stop" to _dropBtn through MarshalAsync.
        /// </summary>
        public void dropBtn_sound_stop()
        {
            Log.Info("Sending event dropBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => { _dropBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_stop")); }); 
        }
        
        /// <summary>
        /// Sync variant of dropBtn's "sound_stop", marshalled by default and direct when marshal is
        /// false.
        /// </summary>
        public void dropBtn_sound_stop_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event dropBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => { _dropBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_stop")); });
            }
            else
            {
                _dropBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_stop")); 
            }
        }
        
        /// <summary>
        /// Sends "diskHolder_anim" to _diskHolder. The companion diskHolder_default method below is
        /// the other event this file sends to that state machine.
        /// </summary>
        public void diskHolder_diskHolder_anim()
        {
            Log.Info("Sending event diskHolder diskHolder_anim");
            ContextMarshaller.MarshalAsync(Game, () => { _diskHolder.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("diskHolder_anim")); }); 
        }
        
        /// <summary>
        /// Sync variant for "diskHolder_anim", following the same two-branch pattern.
        /// </summary>
        public void diskHolder_diskHolder_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event diskHolder diskHolder_anim");
                ContextMarshaller.Marshal(Game, () => { _diskHolder.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("diskHolder_anim")); });
            }
            else
            {
                _diskHolder.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("diskHolder_anim")); 
            }
        }
        
        /// <summary>
        /// Sends "diskHolder_default" through MarshalAsync.
        /// </summary>
        public void diskHolder_diskHolder_default()
        {
            Log.Info("Sending event diskHolder diskHolder_default");
            ContextMarshaller.MarshalAsync(Game, () => { _diskHolder.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("diskHolder_default")); }); 
        }
        
        public void diskHolder_diskHolder_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event diskHolder diskHolder_default");
                ContextMarshaller.Marshal(Game, () => { _diskHolder.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("diskHolder_default")); });
            }
            else
            {
                _diskHolder.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("diskHolder_default")); 
            }
        }
        
        /// <summary>
        /// Sends "dropTxtController_anim" to _dropTxtController, one of the two events this file
        /// sends to it together with dropTxtController_default.
        /// </summary>
        public void dropTxtController_dropTxtController_anim()
        {
            Log.Info("Sending event dropTxtController dropTxtController_anim");
            ContextMarshaller.MarshalAsync(Game, () => { _dropTxtController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("dropTxtController_anim")); }); 
        }
        
        public void dropTxtController_dropTxtController_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event dropTxtController dropTxtController_anim");
                ContextMarshaller.Marshal(Game, () => { _dropTxtController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("dropTxtController_anim")); });
            }
            else
            {
                _dropTxtController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("dropTxtController_anim")); 
            }
        }
        
        /// <summary>
        /// Sends "dropTxtController_default" to _dropTxtController through MarshalAsync.
        /// </summary>
        public void dropTxtController_dropTxtController_default()
        {
            Log.Info("Sending event dropTxtController dropTxtController_default");
            ContextMarshaller.MarshalAsync(Game, () => { _dropTxtController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("dropTxtController_default")); }); 
        }
        
        public void dropTxtController_dropTxtController_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event dropTxtController dropTxtController_default");
                ContextMarshaller.Marshal(Game, () => { _dropTxtController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("dropTxtController_default")); });
            }
            else
            {
                _dropTxtController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("dropTxtController_default")); 
            }
        }
        
        /// <summary>
        /// Sends "autoDropLight_on" to _autoDropLight. This on/off pair is kept entirely separate
        /// from the basket lights' lights_on/lights_off.
        /// </summary>
        public void autoDropLight_autoDropLight_on()
        {
            Log.Info("Sending event autoDropLight autoDropLight_on");
            ContextMarshaller.MarshalAsync(Game, () => { _autoDropLight.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("autoDropLight_on")); }); 
        }
        
        public void autoDropLight_autoDropLight_on_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event autoDropLight autoDropLight_on");
                ContextMarshaller.Marshal(Game, () => { _autoDropLight.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("autoDropLight_on")); });
            }
            else
            {
                _autoDropLight.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("autoDropLight_on")); 
            }
        }
        
        /// <summary>
        /// Sends "autoDropLight_off" to _autoDropLight through MarshalAsync.
        /// </summary>
        public void autoDropLight_autoDropLight_off()
        {
            Log.Info("Sending event autoDropLight autoDropLight_off");
            ContextMarshaller.MarshalAsync(Game, () => { _autoDropLight.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("autoDropLight_off")); }); 
        }
        
        public void autoDropLight_autoDropLight_off_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event autoDropLight autoDropLight_off");
                ContextMarshaller.Marshal(Game, () => { _autoDropLight.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("autoDropLight_off")); });
            }
            else
            {
                _autoDropLight.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("autoDropLight_off")); 
            }
        }
        
        /// <summary>
        /// _grandPrizeController and _grandPrize (below) are separate fields. The anim/default
        /// events go to the first, and the boosters/coins events go to the second.
        /// </summary>
        public void grandPrizeController_grandPrizeController_anim()
        {
            Log.Info("Sending event grandPrizeController grandPrizeController_anim");
            ContextMarshaller.MarshalAsync(Game, () => { _grandPrizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("grandPrizeController_anim")); }); 
        }
        
        public void grandPrizeController_grandPrizeController_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event grandPrizeController grandPrizeController_anim");
                ContextMarshaller.Marshal(Game, () => { _grandPrizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("grandPrizeController_anim")); });
            }
            else
            {
                _grandPrizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("grandPrizeController_anim")); 
            }
        }
        
        /// <summary>
        /// Sends "grandPrizeController_default" through MarshalAsync.
        /// </summary>
        public void grandPrizeController_grandPrizeController_default()
        {
            Log.Info("Sending event grandPrizeController grandPrizeController_default");
            ContextMarshaller.MarshalAsync(Game, () => { _grandPrizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("grandPrizeController_default")); }); 
        }
        
        public void grandPrizeController_grandPrizeController_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event grandPrizeController grandPrizeController_default");
                ContextMarshaller.Marshal(Game, () => { _grandPrizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("grandPrizeController_default")); });
            }
            else
            {
                _grandPrizeController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("grandPrizeController_default")); 
            }
        }
        
        /// <summary>
        /// Sends "grandPrize_boosters" to _grandPrize. It has a sibling, grandPrize_coins, and
        /// which one applies is the caller's choice, since nothing here selects between them.
        /// </summary>
        public void grandPrize_grandPrize_boosters()
        {
            Log.Info("Sending event grandPrize grandPrize_boosters");
            ContextMarshaller.MarshalAsync(Game, () => { _grandPrize.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("grandPrize_boosters")); }); 
        }
        
        public void grandPrize_grandPrize_boosters_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event grandPrize grandPrize_boosters");
                ContextMarshaller.Marshal(Game, () => { _grandPrize.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("grandPrize_boosters")); });
            }
            else
            {
                _grandPrize.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("grandPrize_boosters")); 
            }
        }
        
        /// <summary>
        /// Sends "grandPrize_coins" to _grandPrize through MarshalAsync.
        /// </summary>
        public void grandPrize_grandPrize_coins()
        {
            Log.Info("Sending event grandPrize grandPrize_coins");
            ContextMarshaller.MarshalAsync(Game, () => { _grandPrize.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("grandPrize_coins")); }); 
        }
        
        public void grandPrize_grandPrize_coins_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event grandPrize grandPrize_coins");
                ContextMarshaller.Marshal(Game, () => { _grandPrize.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("grandPrize_coins")); });
            }
            else
            {
                _grandPrize.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("grandPrize_coins")); 
            }
        }
        
        /// <summary>
        /// Sends "timerStates_blink" to _timerStates. Its counterpart is the timerStates_default
        /// method that follows.
        /// </summary>
        public void timerStates_timerStates_blink()
        {
            Log.Info("Sending event timerStates timerStates_blink");
            ContextMarshaller.MarshalAsync(Game, () => { _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("timerStates_blink")); }); 
        }
        
        public void timerStates_timerStates_blink_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event timerStates timerStates_blink");
                ContextMarshaller.Marshal(Game, () => { _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("timerStates_blink")); });
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("timerStates_blink")); 
            }
        }
        
        /// <summary>
        /// Sends "timerStates_default" to _timerStates through MarshalAsync.
        /// </summary>
        public void timerStates_timerStates_default()
        {
            Log.Info("Sending event timerStates timerStates_default");
            ContextMarshaller.MarshalAsync(Game, () => { _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("timerStates_default")); }); 
        }
        
        public void timerStates_timerStates_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event timerStates timerStates_default");
                ContextMarshaller.Marshal(Game, () => { _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("timerStates_default")); });
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("timerStates_default")); 
            }
        }
        
        /// <summary>
        /// Same "sound_play" string as dropBtn, but routed to _infoBtn's state machine.
        /// </summary>
        public void infoBtn_sound_play()
        {
            Log.Info("Sending event infoBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => { _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_play")); }); 
        }
        
        public void infoBtn_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event infoBtn sound_play");
                ContextMarshaller.Marshal(Game, () => { _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_play")); });
            }
            else
            {
                _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_play")); 
            }
        }
        
        /// <summary>
        /// Sends "sound_stop" to _infoBtn through MarshalAsync.
        /// </summary>
        public void infoBtn_sound_stop()
        {
            Log.Info("Sending event infoBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => { _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_stop")); }); 
        }
        
        public void infoBtn_sound_stop_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event infoBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => { _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_stop")); });
            }
            else
            {
                _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_stop")); 
            }
        }
        
        /// <summary>
        /// "sound_play" for _roundsBtn, otherwise identical to the other buttons' sound methods.
        /// </summary>
        public void roundsBtn_sound_play()
        {
            Log.Info("Sending event roundsBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => { _roundsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_play")); }); 
        }
        
        public void roundsBtn_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event roundsBtn sound_play");
                ContextMarshaller.Marshal(Game, () => { _roundsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_play")); });
            }
            else
            {
                _roundsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_play")); 
            }
        }
        
        /// <summary>
        /// Sends "sound_stop" to _roundsBtn through MarshalAsync.
        /// </summary>
        public void roundsBtn_sound_stop()
        {
            Log.Info("Sending event roundsBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => { _roundsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_stop")); }); 
        }
        
        public void roundsBtn_sound_stop_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event roundsBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => { _roundsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_stop")); });
            }
            else
            {
                _roundsBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_stop")); 
            }
        }
        
        /// <summary>
        /// "sound_play" for _closeBtn, the last button with sound events in this file.
        /// </summary>
        public void closeBtn_sound_play()
        {
            Log.Info("Sending event closeBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => { _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_play")); }); 
        }
        
        public void closeBtn_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event closeBtn sound_play");
                ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_play")); });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_play")); 
            }
        }
        
        /// <summary>
        /// Sends "sound_stop" to _closeBtn through MarshalAsync.
        /// </summary>
        public void closeBtn_sound_stop()
        {
            Log.Info("Sending event closeBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => { _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_stop")); }); 
        }
        
        /// <summary>
        /// Sync variant of closeBtn's "sound_stop". As with the others, passing false bypasses
        /// ContextMarshaller and the log entirely.
        /// </summary>
        public void closeBtn_sound_stop_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event closeBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_stop")); });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("sound_stop")); 
            }
        }
        
        /// <summary>
        /// Raises buyBtnClicked. Being protected virtual, a subclass can override it, and an
        /// override that does not call base skips both the log line and the delegate invocation.
        /// </summary>
        protected virtual void OnbuyBtnClicked()
        {
            // Logged unconditionally, so the click shows up in the log even when no handler is
            // attached.
            Log.Info("buyBtnClicked");
            // With no subscribers the delegate is null and calling it would throw. This check
            // turns that case into a log-only no-op.
            if (buyBtnClicked != null)
            {
                // Invoked with no arguments and on the thread that called this method. Unlike the
                // event senders above, nothing here is marshalled.
                buyBtnClicked();
            }
        }

        /// <summary>
        /// Same log-check-invoke pattern for tooltipsBtnClicked.
        /// </summary>
        protected virtual void OntooltipsBtnClicked()
        {
            Log.Info("tooltipsBtnClicked");
            if (tooltipsBtnClicked != null)
            {
                tooltipsBtnClicked();
            }
        }

        /// <summary>
        /// Raises dropBtnClicked. This is separate from dropBtn_sound_play, so a click does not by
        /// itself send any state-machine event from this method.
        /// </summary>
        protected virtual void OndropBtnClicked()
        {
            Log.Info("dropBtnClicked");
            if (dropBtnClicked != null)
            {
                dropBtnClicked();
            }
        }

        /// <summary>
        /// Raises infoBtnClicked after logging; it is a no-op apart from the log when nothing is
        /// subscribed.
        /// </summary>
        protected virtual void OninfoBtnClicked()
        {
            Log.Info("infoBtnClicked");
            if (infoBtnClicked != null)
            {
                infoBtnClicked();
            }
        }

        /// <summary>
        /// Raises roundsBtnClicked with the same null guard as the other click methods.
        /// </summary>
        protected virtual void OnroundsBtnClicked()
        {
            Log.Info("roundsBtnClicked");
            if (roundsBtnClicked != null)
            {
                roundsBtnClicked();
            }
        }

        /// <summary>
        /// Raises closeBtnClicked. Like every On...Clicked method here, it runs handlers
        /// synchronously on the calling thread.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }
    }
}
