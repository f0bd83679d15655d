/*
 * Sends named string events to two state machines: two events go to the one in _tooltipPosition
 * and the rest go to the one in _bundleTooltipStates. Each event has a method that logs a line and
 * passes the send to Pulse.ContextMarshaller.MarshalAsync along with Game. Most events also have a
 * _Sync variant: with marshal true (the default) it logs and uses ContextMarshaller.Marshal, and
 * with false it calls SendEvent directly without logging. The string given to ParamEvent<string>
 * is the text after the method's prefix, and that string, not the method name, is what SendEvent
 * receives. No state is kept beyond reading the two fields, and each call builds a new event
 * object.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    public partial class PopupsPaymentPagePaymentPageViewBase : Node
    {
        /// <summary>
        /// Passes the tooltip_right send to MarshalAsync. Nothing in this method waits for the
        /// transition, so whether it has run when the call returns depends on MarshalAsync.
        /// </summary>
        public void tooltipPosition_tooltip_right()
        {
            // The log line is written before the send is marshalled. It records the request, not a
            // finished transition, so it still appears if the later send fails.
            Log.Info("Sending event tooltipPosition tooltip_right");
            // The lambda reads _tooltipPosition when it runs, not when this method is called. If
            // the field is replaced in between, the event goes to the newer state machine.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltipPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_right")));
        }
        /// <summary>
        /// Because marshal defaults to true, tooltipPosition_tooltip_right_Sync() with no argument
        /// logs and uses Marshal rather than MarshalAsync.
        /// </summary>
        public void tooltipPosition_tooltip_right_Sync(bool marshal = true)
        {
            // The two branches differ in both logging and threading. True logs and marshals
            // through Game, while false sends on the calling thread and writes nothing to the log.
            if (marshal)
            {
                Log.Info("Sending event tooltipPosition tooltip_right");
                // This lambda matches the one in tooltipPosition_tooltip_right, so both paths
                // deliver an identical tooltip_right event and differ only in which
                // ContextMarshaller call carries it.
                Pulse.ContextMarshaller.Marshal(Game, () => _tooltipPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_right")));
            }
            else
            {
                // A tooltip_right sent this way leaves no line in the log, unlike the other two
                // paths for this event.
                _tooltipPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_right"));
            }
        }

        /// <summary>
        /// Like tooltip_right, this event goes to _tooltipPosition. Neither tooltip side event is
        /// sent to _bundleTooltipStates.
        /// </summary>
        public void tooltipPosition_tooltip_left()
        {
            Log.Info("Sending event tooltipPosition tooltip_left");
            // A new ParamEvent<string> is built inside the lambda on every call. Calling this
            // twice queues two separate event objects, both carrying "tooltip_left".
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltipPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_left")));
        }
        /// <summary>
        /// Follows the same contract as tooltipPosition_tooltip_right_Sync: true logs and marshals,
        /// and false sends straight away.
        /// </summary>
        public void tooltipPosition_tooltip_left_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipPosition tooltip_left");
                Pulse.ContextMarshaller.Marshal(Game, () => _tooltipPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_left")));
            }
            else
            {
                // The caller's thread runs SendEvent here. Any exception it throws reaches the
                // caller directly instead of going through the marshaller.
                _tooltipPosition.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_left"));
            }
        }
        /// <summary>
        /// Every method from here on targets _bundleTooltipStates, and only the event string tells
        /// them apart. This one sends "purchase_5_0".
        /// </summary>
        public void BundleTooltipStates_purchase_5_0()
        {
            // The log text after "BundleTooltipStates " is exactly the event string. A line such
            // as "Sending event BundleTooltipStates purchase_5_0" can therefore be searched to
            // find the method that sent it.
            Log.Info("Sending event BundleTooltipStates purchase_5_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_5_0")));
        }
        /// <summary>
        /// Example: BundleTooltipStates_purchase_5_0_Sync(false) calls SendEvent with
        /// "purchase_5_0" and returns without logging anything.
        /// </summary>
        public void BundleTooltipStates_purchase_5_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates purchase_5_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_5_0")));
            }
            else
            {
                // The event literal is written out again in each branch and in the asynchronous
                // method. If an event name changes, all four literals and both log texts must
                // change together, or the paths will send different events.
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_5_0"));
            }
        }

        /// <summary>
        /// Sends "purchase_5_1". Its structure matches purchase_5_0, so only the literal separates
        /// the two.
        /// </summary>
        public void BundleTooltipStates_purchase_5_1()
        {
            Log.Info("Sending event BundleTooltipStates purchase_5_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_5_1")));
        }
        /// <summary>
        /// The marshalled branch blocks on Marshal, and the direct branch blocks on SendEvent
        /// itself. In both cases "purchase_5_1" has been handed off by the time this returns.
        /// </summary>
        public void BundleTooltipStates_purchase_5_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates purchase_5_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_5_1")));
            }
            else
            {
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_5_1"));
            }
        }

        /// <summary>
        /// Sends "purchase_5_2" through MarshalAsync. Callers that need ordering against later code
        /// should use the _Sync variant instead.
        /// </summary>
        public void BundleTooltipStates_purchase_5_2()
        {
            Log.Info("Sending event BundleTooltipStates purchase_5_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_5_2")));
        }
        /// <summary>
        /// Example: BundleTooltipStates_purchase_5_2_Sync() logs "Sending event BundleTooltipStates
        /// purchase_5_2" and then marshals the send.
        /// </summary>
        public void BundleTooltipStates_purchase_5_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates purchase_5_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_5_2")));
            }
            else
            {
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_5_2"));
            }
        }

        /// <summary>
        /// Sends "purchase_5_3". Of the purchase_5_ events in this file, this has the highest
        /// second number, and they run 0 to 3.
        /// </summary>
        public void BundleTooltipStates_purchase_5_3()
        {
            Log.Info("Sending event BundleTooltipStates purchase_5_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_5_3")));
        }
        /// <summary>
        /// Passing false skips both Log.Info and the marshaller. Only SendEvent with "purchase_5_3"
        /// remains.
        /// </summary>
        public void BundleTooltipStates_purchase_5_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates purchase_5_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_5_3")));
            }
            else
            {
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_5_3"));
            }
        }

        /// <summary>
        /// The bundle_ events use the same dispatch path as the purchase_ ones. The only difference
        /// is the "bundle_" prefix in the string, here "bundle_5_3".
        /// </summary>
        public void BundleTooltipStates_bundle_5_3()
        {
            Log.Info("Sending event BundleTooltipStates bundle_5_3");
            // Game is read when this line runs, while _bundleTooltipStates is read later inside
            // the lambda. The two values can therefore come from different moments.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_5_3")));
        }
        /// <summary>
        /// Example: BundleTooltipStates_bundle_5_3_Sync(true) matches the default call, logging and
        /// then sending "bundle_5_3" through Marshal.
        /// </summary>
        public void BundleTooltipStates_bundle_5_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates bundle_5_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_5_3")));
            }
            else
            {
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_5_3"));
            }
        }

        /// <summary>
        /// Methods are not kept in numeric order: bundle_5_2 follows bundle_5_3, and bundle_4_2
        /// comes before bundle_4_1. Locate them by name.
        /// </summary>
        public void BundleTooltipStates_bundle_5_2()
        {
            Log.Info("Sending event BundleTooltipStates bundle_5_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_5_2")));
        }
        /// <summary>
        /// Same three-way choice as the other _Sync methods. The event string here is "bundle_5_2".
        /// </summary>
        public void BundleTooltipStates_bundle_5_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates bundle_5_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_5_2")));
            }
            else
            {
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_5_2"));
            }
        }

        /// <summary>
        /// Sends "bundle_5_1". Each bundle_ event in this file ends in 1, 2 or 3.
        /// </summary>
        public void BundleTooltipStates_bundle_5_1()
        {
            Log.Info("Sending event BundleTooltipStates bundle_5_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_5_1")));
        }
        /// <summary>
        /// With false, "bundle_5_1" reaches SendEvent directly, so the state machine sees it before
        /// this method returns.
        /// </summary>
        public void BundleTooltipStates_bundle_5_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates bundle_5_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_5_1")));
            }
            else
            {
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_5_1"));
            }
        }

        /// <summary>
        /// Starts the bundle_4_ group. Its methods appear as 4_2, 4_3, 4_1 in this file.
        /// </summary>
        public void BundleTooltipStates_bundle_4_2()
        {
            Log.Info("Sending event BundleTooltipStates bundle_4_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_4_2")));
        }
        /// <summary>
        /// Example: BundleTooltipStates_bundle_4_2_Sync(false) sends "bundle_4_2" with no log entry
        /// and no call to ContextMarshaller.
        /// </summary>
        public void BundleTooltipStates_bundle_4_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates bundle_4_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_4_2")));
            }
            else
            {
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_4_2"));
            }
        }

        /// <summary>
        /// Sends "bundle_4_3" through MarshalAsync. The log line is written even if Game or the
        /// field makes the later send fail.
        /// </summary>
        public void BundleTooltipStates_bundle_4_3()
        {
            Log.Info("Sending event BundleTooltipStates bundle_4_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_4_3")));
        }
        /// <summary>
        /// The default argument logs and blocks on Marshal. An explicit false sends on the current
        /// thread.
        /// </summary>
        public void BundleTooltipStates_bundle_4_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates bundle_4_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_4_3")));
            }
            else
            {
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_4_3"));
            }
        }

        /// <summary>
        /// Sends "bundle_4_1", the last bundle_4_ method in this file.
        /// </summary>
        public void BundleTooltipStates_bundle_4_1()
        {
            Log.Info("Sending event BundleTooltipStates bundle_4_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_4_1")));
        }
        /// <summary>
        /// The marshalled and unmarshalled branches build their ParamEvent separately. Each path
        /// sends its own new instance carrying "bundle_4_1".
        /// </summary>
        public void BundleTooltipStates_bundle_4_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates bundle_4_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_4_1")));
            }
            else
            {
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_4_1"));
            }
        }

        /// <summary>
        /// Starts the purchase_0_ group, which is listed as 0_1, 0_0, 0_3, 0_2. The event string
        /// here is "purchase_0_1".
        /// </summary>
        public void BundleTooltipStates_purchase_0_1()
        {
            Log.Info("Sending event BundleTooltipStates purchase_0_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_0_1")));
        }
        /// <summary>
        /// Example: BundleTooltipStates_purchase_0_1_Sync() logs and then marshals "purchase_0_1"
        /// to _bundleTooltipStates.
        /// </summary>
        public void BundleTooltipStates_purchase_0_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates purchase_0_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_0_1")));
            }
            else
            {
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_0_1"));
            }
        }

        /// <summary>
        /// Sends "purchase_0_0". The second number 0 occurs only among purchase_ events in this
        /// file.
        /// </summary>
        public void BundleTooltipStates_purchase_0_0()
        {
            Log.Info("Sending event BundleTooltipStates purchase_0_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_0_0")));
        }
        /// <summary>
        /// Passing false leaves "purchase_0_0" out of the log. Debugging that relies on the log
        /// will not show this path.
        /// </summary>
        public void BundleTooltipStates_purchase_0_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates purchase_0_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_0_0")));
            }
            else
            {
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_0_0"));
            }
        }

        /// <summary>
        /// Sends "purchase_0_3" without waiting for the state machine to process it.
        /// </summary>
        public void BundleTooltipStates_purchase_0_3()
        {
            Log.Info("Sending event BundleTooltipStates purchase_0_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_0_3")));
        }
        /// <summary>
        /// The branch is decided once per call by marshal. There is no fallback from the marshalled
        /// path to a direct send.
        /// </summary>
        public void BundleTooltipStates_purchase_0_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates purchase_0_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_0_3")));
            }
            else
            {
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_0_3"));
            }
        }

        /// <summary>
        /// Sends "purchase_0_2", the last of the purchase_0_ methods.
        /// </summary>
        public void BundleTooltipStates_purchase_0_2()
        {
            Log.Info("Sending event BundleTooltipStates purchase_0_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_0_2")));
        }
        /// <summary>
        /// Example: BundleTooltipStates_purchase_0_2_Sync(false) calls SendEvent with
        /// "purchase_0_2" and nothing else.
        /// </summary>
        public void BundleTooltipStates_purchase_0_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates purchase_0_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_0_2")));
            }
            else
            {
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_0_2"));
            }
        }

        /// <summary>
        /// Starts the bundle_1_ group, listed as 1_3, 1_2, 1_1. The event string here is
        /// "bundle_1_3".
        /// </summary>
        public void BundleTooltipStates_bundle_1_3()
        {
            Log.Info("Sending event BundleTooltipStates bundle_1_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_1_3")));
        }
        /// <summary>
        /// The default true keeps this call logged and marshalled like the asynchronous method, but
        /// the caller waits for Marshal to return.
        /// </summary>
        public void BundleTooltipStates_bundle_1_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates bundle_1_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_1_3")));
            }
            else
            {
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_1_3"));
            }
        }

        /// <summary>
        /// Sends "bundle_1_2" through MarshalAsync with Game as the first argument.
        /// </summary>
        public void BundleTooltipStates_bundle_1_2()
        {
            Log.Info("Sending event BundleTooltipStates bundle_1_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_1_2")));
        }
        /// <summary>
        /// Sends "bundle_1_2" either through Marshal with a log line or directly without one,
        /// depending on marshal.
        /// </summary>
        public void BundleTooltipStates_bundle_1_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates bundle_1_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_1_2")));
            }
            else
            {
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_1_2"));
            }
        }

        /// <summary>
        /// Sends "bundle_1_1", the last of the bundle_1_ methods.
        /// </summary>
        public void BundleTooltipStates_bundle_1_1()
        {
            Log.Info("Sending event BundleTooltipStates bundle_1_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_1_1")));
        }
        /// <summary>
        /// Example: BundleTooltipStates_bundle_1_1_Sync(true) writes "Sending event
        /// BundleTooltipStates bundle_1_1" and then calls Marshal.
        /// </summary>
        public void BundleTooltipStates_bundle_1_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates bundle_1_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_1_1")));
            }
            else
            {
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_1_1"));
            }
        }

        /// <summary>
        /// Starts the purchase_1_ group, listed as 1_1, 1_2, 1_3. The event string here is
        /// "purchase_1_1".
        /// </summary>
        public void BundleTooltipStates_purchase_1_1()
        {
            Log.Info("Sending event BundleTooltipStates purchase_1_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_1_1")));
        }
        /// <summary>
        /// With false, SendEvent runs on whatever thread called this method, with no marshalling
        /// step.
        /// </summary>
        public void BundleTooltipStates_purchase_1_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates purchase_1_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_1_1")));
            }
            else
            {
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_1_1"));
            }
        }

        /// <summary>
        /// Sends "purchase_1_2". Like every method here, it returns nothing, so the caller gets no
        /// signal about the outcome of the transition.
        /// </summary>
        public void BundleTooltipStates_purchase_1_2()
        {
            Log.Info("Sending event BundleTooltipStates purchase_1_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_1_2")));
        }
        /// <summary>
        /// The log line sits inside the marshal branch, so only marshalled sends of "purchase_1_2"
        /// are recorded.
        /// </summary>
        public void BundleTooltipStates_purchase_1_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates purchase_1_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_1_2")));
            }
            else
            {
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_1_2"));
            }
        }

        /// <summary>
        /// Sends "purchase_1_3", the last of the purchase_1_ methods.
        /// </summary>
        public void BundleTooltipStates_purchase_1_3()
        {
            Log.Info("Sending event BundleTooltipStates purchase_1_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_1_3")));
        }
        /// <summary>
        /// Example: BundleTooltipStates_purchase_1_3_Sync() uses the default true and marshals
        /// "purchase_1_3".
        /// </summary>
        public void BundleTooltipStates_purchase_1_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates purchase_1_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_1_3")));
            }
            else
            {
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_1_3"));
            }
        }

        /// <summary>
        /// Starts the bundle_0_ group, listed as 0_2, 0_3, 0_1. The event string here is
        /// "bundle_0_2".
        /// </summary>
        public void BundleTooltipStates_bundle_0_2()
        {
            Log.Info("Sending event BundleTooltipStates bundle_0_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_0_2")));
        }
        /// <summary>
        /// Same contract as the other _Sync methods. The event string here is "bundle_0_2".
        /// </summary>
        public void BundleTooltipStates_bundle_0_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates bundle_0_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_0_2")));
            }
            else
            {
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_0_2"));
            }
        }

        /// <summary>
        /// Sends "bundle_0_3" through MarshalAsync.
        /// </summary>
        public void BundleTooltipStates_bundle_0_3()
        {
            Log.Info("Sending event BundleTooltipStates bundle_0_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_0_3")));
        }
        /// <summary>
        /// Passing false sends "bundle_0_3" immediately without touching Game.
        /// </summary>
        public void BundleTooltipStates_bundle_0_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates bundle_0_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_0_3")));
            }
            else
            {
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_0_3"));
            }
        }

        /// <summary>
        /// Sends "bundle_0_1", the last of the bundle_0_ methods.
        /// </summary>
        public void BundleTooltipStates_bundle_0_1()
        {
            Log.Info("Sending event BundleTooltipStates bundle_0_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_0_1")));
        }
        /// <summary>
        /// Example: BundleTooltipStates_bundle_0_1_Sync(false) sends "bundle_0_1" directly with
        /// nothing logged.
        /// </summary>
        public void BundleTooltipStates_bundle_0_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates bundle_0_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_0_1")));
            }
            else
            {
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("bundle_0_1"));
            }
        }

        /// <summary>
        /// Starts the purchase_2_ group, which is listed in descending order: 2_3, 2_2, 2_1, 2_0.
        /// </summary>
        public void BundleTooltipStates_purchase_2_3()
        {
            Log.Info("Sending event BundleTooltipStates purchase_2_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_2_3")));
        }
        /// <summary>
        /// The default true logs "purchase_2_3" and blocks on Marshal until it returns.
        /// </summary>
        public void BundleTooltipStates_purchase_2_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates purchase_2_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_2_3")));
            }
            else
            {
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_2_3"));
            }
        }

        /// <summary>
        /// Sends "purchase_2_2" without waiting for the state machine to process it.
        /// </summary>
        public void BundleTooltipStates_purchase_2_2()
        {
            Log.Info("Sending event BundleTooltipStates purchase_2_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_2_2")));
        }
        /// <summary>
        /// The direct branch reads _bundleTooltipStates at call time. The marshalled branch reads
        /// it when the marshalled lambda runs.
        /// </summary>
        public void BundleTooltipStates_purchase_2_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates purchase_2_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_2_2")));
            }
            else
            {
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_2_2"));
            }
        }

        /// <summary>
        /// Sends "purchase_2_1" through MarshalAsync.
        /// </summary>
        public void BundleTooltipStates_purchase_2_1()
        {
            Log.Info("Sending event BundleTooltipStates purchase_2_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_2_1")));
        }
        /// <summary>
        /// Example: BundleTooltipStates_purchase_2_1_Sync(true) logs and then marshals
        /// "purchase_2_1".
        /// </summary>
        public void BundleTooltipStates_purchase_2_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates purchase_2_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_2_1")));
            }
            else
            {
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_2_1"));
            }
        }

        /// <summary>
        /// Sends "purchase_2_0", the last of the purchase_2_ methods.
        /// </summary>
        public void BundleTooltipStates_purchase_2_0()
        {
            Log.Info("Sending event BundleTooltipStates purchase_2_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_2_0")));
        }
        /// <summary>
        /// With false, only SendEvent with "purchase_2_0" runs.
        /// </summary>
        public void BundleTooltipStates_purchase_2_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates purchase_2_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_2_0")));
            }
            else
            {
                _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_2_0"));
            }
        }

        /// <summary>
        /// Sends "purchase_3_2" through MarshalAsync after logging. It is the only purchase_3_
        /// event in this file and has no _Sync counterpart here.
        /// </summary>
        public void BundleTooltipStates_purchase_3_2()
        {
            Log.Info("Sending event BundleTooltipStates purchase_3_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bundleTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("purchase_3_2")));
        }
    }
}
