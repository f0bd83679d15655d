/*
 * Gives outside code one public method per state-machine event for three controllers held in
 * fields: _lblController, _grandPrizeController and _explosionFXController. Each method sends a
 * fixed string wrapped in a new ParamEvent<string>. Every event has two entry points. The plain
 * method logs and hands the send to ContextMarshaller.MarshalAsync with Game. The _Sync method by
 * default logs and goes through ContextMarshaller.Marshal; with marshal set to false it sends
 * straight from the caller without logging. The class also raises backBtnClicked from the back
 * button handler and drops that subscription in Dispose before disposing the base Node.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
using Solrivex.Common;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public partial class WarCollectionViewBase : Node
    {
        /// <summary>
        /// One static logger, created once for the type and shared by every instance; every method
        /// in this class writes through it under the name WarCollectionViewBase.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WarCollectionViewBase");


        /// <summary>
        /// Method names are the controller field name plus the event string: here lblController
        /// plus Gold_A gives the payload "Gold_A". The grandPrizeController and
        /// explosionFXController methods repeat the controller name because their payloads already
        /// start with it.
        /// </summary>
        public void lblController_Gold_A()
        {
            // The log line is written on the calling side before the send is handed off, so it
            // records the request rather than the moment the state machine receives the event.
            Log.Info("Sending event lblController Gold_A");
            // The lambda captures this, so _lblController is read when the marshaller runs the
            // lambda, not when this method is called; if the field changes in between, the new
            // value receives the event.
            ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_A")));
        }

        /// <summary>
        /// marshal defaults to true, so lblController_Gold_A_Sync() behaves like the plain method
        /// except that it calls ContextMarshaller.Marshal rather than MarshalAsync.
        /// </summary>
        public void lblController_Gold_A_Sync(bool marshal=true)
        {
            // With marshal false, neither Log.Info nor ContextMarshaller is used; the send happens
            // directly in this call.
            if (marshal)
            {
                Log.Info("Sending event lblController Gold_A");
                // Each call builds a fresh ParamEvent<string>, so no event instance is shared
                // between sends or between the two branches.
                ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_A")));
            }
            else
                 _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_A"));
        }

        /// <summary>
        /// Sends "White_A". The label controller has a Gold_ and a White_ event for each of A,
        /// Clubs, Spades, Diamonds, Hearts, 3, 2, 5, 4, 7 and 6, which makes eleven pairs.
        /// </summary>
        public void lblController_White_A()
        {
            Log.Info("Sending event lblController White_A");
            ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_A")));
        }

        /// <summary>
        /// The payload is a string literal passed as-is, so a misspelling here still compiles; only
        /// "White_A" distinguishes this method from the Gold_A variant.
        /// </summary>
        public void lblController_White_A_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event lblController White_A");
                ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_A")));
            }
            else
                 _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_A"));
        }

        /// <summary>
        /// Queues "Gold_Clubs" through MarshalAsync and returns void, so the caller gets no result
        /// or status for the send.
        /// </summary>
        public void lblController_Gold_Clubs()
        {
            Log.Info("Sending event lblController Gold_Clubs");
            ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_Clubs")));
        }

        /// <summary>
        /// Example: lblController_Gold_Clubs_Sync(false) skips the log and the marshaller and calls
        /// SendEvent("Gold_Clubs") on _lblController immediately.
        /// </summary>
        public void lblController_Gold_Clubs_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event lblController Gold_Clubs");
                ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_Clubs")));
            }
            else
                 _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_Clubs"));
        }

        /// <summary>
        /// Sends "White_Clubs" to the same _lblController state machine as every other lbl method,
        /// so all label methods target one controller.
        /// </summary>
        public void lblController_White_Clubs()
        {
            Log.Info("Sending event lblController White_Clubs");
            ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_Clubs")));
        }

        /// <summary>
        /// When marshal is true the log is written before Marshal is called; when it is false no
        /// log line appears for "White_Clubs", so log output alone does not show unmarshalled
        /// sends.
        /// </summary>
        public void lblController_White_Clubs_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event lblController White_Clubs");
                ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_Clubs")));
            }
            else
                 _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_Clubs"));
        }

        /// <summary>
        /// Async entry point for "Gold_Spades"; callers that need the Marshal path or a direct send
        /// use lblController_Gold_Spades_Sync instead.
        /// </summary>
        public void lblController_Gold_Spades()
        {
            Log.Info("Sending event lblController Gold_Spades");
            ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_Spades")));
        }

        /// <summary>
        /// If _lblController is null, passing false throws in this call, while the marshalled
        /// branch throws only when the lambda runs inside ContextMarshaller.Marshal.
        /// </summary>
        public void lblController_Gold_Spades_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event lblController Gold_Spades");
                ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_Spades")));
            }
            else
                 _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_Spades"));
        }

        /// <summary>
        /// "White_Spades" and "Gold_Spades" are separate events, and neither method sends the
        /// other.
        /// </summary>
        public void lblController_White_Spades()
        {
            Log.Info("Sending event lblController White_Spades");
            ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_Spades")));
        }

        /// <summary>
        /// Only the marshalled branch wraps SendEvent in a lambda; the direct branch creates no
        /// delegate.
        /// </summary>
        public void lblController_White_Spades_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event lblController White_Spades");
                ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_Spades")));
            }
            else
                 _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_Spades"));
        }

        /// <summary>
        /// Hands the "Gold_Diamonds" send to MarshalAsync with Game, the same object passed in
        /// every marshalled call in this class.
        /// </summary>
        public void lblController_Gold_Diamonds()
        {
            Log.Info("Sending event lblController Gold_Diamonds");
            ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_Diamonds")));
        }

        /// <summary>
        /// marshal=true logs and routes "Gold_Diamonds" through Marshal; marshal=false calls
        /// SendEvent directly.
        /// </summary>
        public void lblController_Gold_Diamonds_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event lblController Gold_Diamonds");
                ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_Diamonds")));
            }
            else
                 _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_Diamonds"));
        }

        /// <summary>
        /// Like every plain method here, it takes no arguments and always marshals; skipping the
        /// marshaller needs the _Sync form with false.
        /// </summary>
        public void lblController_White_Diamonds()
        {
            Log.Info("Sending event lblController White_Diamonds");
            ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_Diamonds")));
        }

        /// <summary>
        /// Sends "White_Diamonds" via Marshal by default; pass false to send without marshalling or
        /// logging.
        /// </summary>
        public void lblController_White_Diamonds_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event lblController White_Diamonds");
                ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_Diamonds")));
            }
            else
                 _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_Diamonds"));
        }

        /// <summary>
        /// Queues "Gold_Hearts"; the string given to ParamEvent&lt;string&gt; matches the part of
        /// the method name after lblController_.
        /// </summary>
        public void lblController_Gold_Hearts()
        {
            Log.Info("Sending event lblController Gold_Hearts");
            ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_Hearts")));
        }

        /// <summary>
        /// Same two-branch layout as the other _Sync methods, with payload "Gold_Hearts".
        /// </summary>
        public void lblController_Gold_Hearts_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event lblController Gold_Hearts");
                ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_Hearts")));
            }
            else
                 _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_Hearts"));
        }

        /// <summary>
        /// Async send of "White_Hearts"; the log text names both the controller and the event
        /// string.
        /// </summary>
        public void lblController_White_Hearts()
        {
            Log.Info("Sending event lblController White_Hearts");
            ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_Hearts")));
        }

        /// <summary>
        /// With marshal false, "White_Hearts" is sent with no log entry and no ContextMarshaller
        /// call.
        /// </summary>
        public void lblController_White_Hearts_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event lblController White_Hearts");
                ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_Hearts")));
            }
            else
                 _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_Hearts"));
        }

        /// <summary>
        /// The numbered label events start here; "Gold_3" is sent exactly like the suit events,
        /// through MarshalAsync.
        /// </summary>
        public void lblController_Gold_3()
        {
            Log.Info("Sending event lblController Gold_3");
            ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_3")));
        }

        /// <summary>
        /// Default true marshals "Gold_3" through Marshal after logging; false sends it directly.
        /// </summary>
        public void lblController_Gold_3_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event lblController Gold_3");
                ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_3")));
            }
            else
                 _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_3"));
        }

        /// <summary>
        /// Queues "White_3" on _lblController; the field is read when the lambda runs.
        /// </summary>
        public void lblController_White_3()
        {
            Log.Info("Sending event lblController White_3");
            ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_3")));
        }

        public void lblController_White_3_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event lblController White_3");
                ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_3")));
            }
            else
                 _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_3"));
        }

        /// <summary>
        /// Sends "Gold_2" through MarshalAsync; the numbered events follow the order 3, 2, 5, 4, 7,
        /// 6, and each method stands alone, so calling one sends only its own event.
        /// </summary>
        public void lblController_Gold_2()
        {
            Log.Info("Sending event lblController Gold_2");
            ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_2")));
        }

        /// <summary>
        /// "Gold_2" synchronous form: logging happens only on the marshalled branch.
        /// </summary>
        public void lblController_Gold_2_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event lblController Gold_2");
                ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_2")));
            }
            else
                 _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_2"));
        }

        /// <summary>
        /// Async send of "White_2".
        /// </summary>
        public void lblController_White_2()
        {
            Log.Info("Sending event lblController White_2");
            ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_2")));
        }

        public void lblController_White_2_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event lblController White_2");
                ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_2")));
            }
            else
                 _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_2"));
        }

        /// <summary>
        /// Queues "Gold_5" with a freshly built ParamEvent&lt;string&gt;.
        /// </summary>
        public void lblController_Gold_5()
        {
            Log.Info("Sending event lblController Gold_5");
            ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_5")));
        }

        /// <summary>
        /// For "Gold_5", false bypasses the marshaller and the log; true uses Marshal.
        /// </summary>
        public void lblController_Gold_5_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event lblController Gold_5");
                ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_5")));
            }
            else
                 _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_5"));
        }

        /// <summary>
        /// Async send of "White_5" to _lblController.
        /// </summary>
        public void lblController_White_5()
        {
            Log.Info("Sending event lblController White_5");
            ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_5")));
        }

        public void lblController_White_5_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event lblController White_5");
                ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_5")));
            }
            else
                 _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_5"));
        }

        /// <summary>
        /// Queues "Gold_4"; the method returns void and reports nothing back.
        /// </summary>
        public void lblController_Gold_4()
        {
            Log.Info("Sending event lblController Gold_4");
            ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_4")));
        }

        public void lblController_Gold_4_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event lblController Gold_4");
                ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_4")));
            }
            else
                 _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_4"));
        }

        /// <summary>
        /// Async send of "White_4".
        /// </summary>
        public void lblController_White_4()
        {
            Log.Info("Sending event lblController White_4");
            ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_4")));
        }

        /// <summary>
        /// Same switch as the other _Sync methods, for "White_4".
        /// </summary>
        public void lblController_White_4_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event lblController White_4");
                ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_4")));
            }
            else
                 _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_4"));
        }

        /// <summary>
        /// Queues "Gold_7" via MarshalAsync with Game.
        /// </summary>
        public void lblController_Gold_7()
        {
            Log.Info("Sending event lblController Gold_7");
            ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_7")));
        }

        public void lblController_Gold_7_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event lblController Gold_7");
                ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_7")));
            }
            else
                 _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_7"));
        }

        /// <summary>
        /// Async send of "White_7".
        /// </summary>
        public void lblController_White_7()
        {
            Log.Info("Sending event lblController White_7");
            ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_7")));
        }

        public void lblController_White_7_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event lblController White_7");
                ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_7")));
            }
            else
                 _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_7"));
        }

        /// <summary>
        /// Queues "Gold_6", the last Gold_ event in this file.
        /// </summary>
        public void lblController_Gold_6()
        {
            Log.Info("Sending event lblController Gold_6");
            ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_6")));
        }

        public void lblController_Gold_6_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event lblController Gold_6");
                ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_6")));
            }
            else
                 _lblController.StateMachine.SendEvent(new ParamEvent<string>("Gold_6"));
        }

        /// <summary>
        /// Async send of "White_6", the last label event in this file.
        /// </summary>
        public void lblController_White_6()
        {
            Log.Info("Sending event lblController White_6");
            ContextMarshaller.MarshalAsync(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_6")));
        }

        /// <summary>
        /// Direct send of "White_6" when marshal is false; otherwise logs and marshals.
        /// </summary>
        public void lblController_White_6_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event lblController White_6");
                ContextMarshaller.Marshal(Game, () => _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_6")));
            }
            else
                 _lblController.StateMachine.SendEvent(new ParamEvent<string>("White_6"));
        }


        /// <summary>
        /// These methods address _grandPrizeController, not _lblController. The event string
        /// already holds the controller name, for example "grandPrizeController_booster_1", and the
        /// method name prefixes it once more.
        /// </summary>
        public void grandPrizeController_grandPrizeController_booster_1()
        {
            Log.Info("Sending event grandPrizeController grandPrizeController_booster_1");
            ContextMarshaller.MarshalAsync(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_1")));
        }

        /// <summary>
        /// true logs and then uses Marshal; false sends "grandPrizeController_booster_1" directly
        /// without logging.
        /// </summary>
        public void grandPrizeController_grandPrizeController_booster_1_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event grandPrizeController grandPrizeController_booster_1");
                ContextMarshaller.Marshal(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_1")));
            }
            else
                 _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_1"));
        }

        /// <summary>
        /// Queues "grandPrizeController_booster_2"; the lambda reads _grandPrizeController when it
        /// runs, so the target is whatever the field holds at that time.
        /// </summary>
        public void grandPrizeController_grandPrizeController_booster_2()
        {
            Log.Info("Sending event grandPrizeController grandPrizeController_booster_2");
            ContextMarshaller.MarshalAsync(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_2")));
        }

        /// <summary>
        /// Unmarshalled send of "grandPrizeController_booster_2" when marshal is false, with no log
        /// entry.
        /// </summary>
        public void grandPrizeController_grandPrizeController_booster_2_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event grandPrizeController grandPrizeController_booster_2");
                ContextMarshaller.Marshal(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_2")));
            }
            else
                 _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster_2"));
        }

        /// <summary>
        /// Sends "grandPrizeController_default" through MarshalAsync; like the booster events, it
        /// carries no data beyond the string.
        /// </summary>
        public void grandPrizeController_grandPrizeController_default()
        {
            Log.Info("Sending event grandPrizeController grandPrizeController_default");
            ContextMarshaller.MarshalAsync(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default")));
        }

        /// <summary>
        /// Default true logs and marshals "grandPrizeController_default"; false sends it in the
        /// caller's context.
        /// </summary>
        public void grandPrizeController_grandPrizeController_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event grandPrizeController grandPrizeController_default");
                ContextMarshaller.Marshal(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default")));
            }
            else
                 _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default"));
        }


        /// <summary>
        /// Three explosionFXController events, default, anim and empty, go to
        /// _explosionFXController through the same async and _Sync pair pattern.
        /// </summary>
        public void explosionFXController_explosionFXController_default()
        {
            Log.Info("Sending event explosionFXController explosionFXController_default");
            ContextMarshaller.MarshalAsync(Game, () => _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_default")));
        }

        /// <summary>
        /// With marshal false, "explosionFXController_default" reaches the state machine before
        /// this method returns, since no marshaller is involved.
        /// </summary>
        public void explosionFXController_explosionFXController_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event explosionFXController explosionFXController_default");
                ContextMarshaller.Marshal(Game, () => _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_default")));
            }
            else
                 _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_default"));
        }

        /// <summary>
        /// Queues "explosionFXController_anim" via MarshalAsync with Game.
        /// </summary>
        public void explosionFXController_explosionFXController_anim()
        {
            Log.Info("Sending event explosionFXController explosionFXController_anim");
            ContextMarshaller.MarshalAsync(Game, () => _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_anim")));
        }

        /// <summary>
        /// Marshalled or direct send of "explosionFXController_anim", chosen by marshal.
        /// </summary>
        public void explosionFXController_explosionFXController_anim_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event explosionFXController explosionFXController_anim");
                ContextMarshaller.Marshal(Game, () => _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_anim")));
            }
            else
                 _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_anim"));
        }

        /// <summary>
        /// Queues "explosionFXController_empty"; the log text and the payload use the same string.
        /// </summary>
        public void explosionFXController_explosionFXController_empty()
        {
            Log.Info("Sending event explosionFXController explosionFXController_empty");
            ContextMarshaller.MarshalAsync(Game, () => _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_empty")));
        }

        /// <summary>
        /// Only the true branch logs; false sends "explosionFXController_empty" directly.
        /// </summary>
        public void explosionFXController_explosionFXController_empty_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event explosionFXController explosionFXController_empty");
                ContextMarshaller.Marshal(Game, () => _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_empty")));
            }
            else
                 _explosionFXController.StateMachine.SendEvent(new ParamEvent<string>("explosionFXController_empty"));
        }


        /// <summary>
        /// Logs, then raises backBtnClicked with no arguments; with no subscribers the null check
        /// leaves only the log line. It is virtual, so a derived view can override what the back
        /// button does.
        /// </summary>
        protected virtual void OnbackBtnClicked() {
        Log.Info("backBtnClicked");
        if (backBtnClicked != null) {
            backBtnClicked();
        }
    }

        /// <summary>
        /// Removes OnbackBtnClicked from _backBtn.Clicked before base.Dispose, so the button no
        /// longer calls this handler once the view is disposed; the null check covers a _backBtn
        /// that was never set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if(_backBtn != null) _backBtn.Clicked -= OnbackBtnClicked ;
            base.Dispose(disposing);
        }
    }
}
