/*
 * Partial view members that send the three named events "Modes_shot_right", "Modes_shot_left" and
 * "Modes_default" to the state machine of the `_modes` component. Each event has two forms. The
 * plain form logs the event and queues the send through `ContextMarshaller.MarshalAsync` on
 * `Game`. The `_Sync` form uses `ContextMarshaller.Marshal` when `marshal` is true. When `marshal`
 * is false it calls `SendEvent` directly on the current thread, with no log line.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public partial class RedBeardTreasurecannonballViewBase
    {
        /// <summary>
        /// Queues the send through MarshalAsync and returns at once. The event is built inside the
        /// lambda, so it is created only when the marshalled action runs.
        /// </summary>
        public void Modes_Modes_shot_right()
        {
            Log.Info("Sending event Modes Modes_shot_right");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_shot_right")));
        }

        /// <summary>
        /// The default of true goes through the marshaller. Pass false only when already on the
        /// game's context.
        /// </summary>
        public void Modes_Modes_shot_right_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event Modes Modes_shot_right");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_shot_right")));
            }
            else
            {
                // Unmarshalled branch: no log is written, and the event reaches the state machine
                // on whatever thread calls this method.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_shot_right"));
            }

        }

        /// <summary>
        /// Same pattern as the right shot, with the event name "Modes_shot_left".
        /// </summary>
        public void Modes_Modes_shot_left()
        {
            Log.Info("Sending event Modes Modes_shot_left");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_shot_left")));
        }

        public void Modes_Modes_shot_left_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event Modes Modes_shot_left");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_shot_left")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_shot_left"));
            }

        }

        /// <summary>
        /// Same pattern, with the event name "Modes_default".
        /// </summary>
        public void Modes_Modes_default()
        {
            Log.Info("Sending event Modes Modes_default");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_default")));
        }

        public void Modes_Modes_default_Sync(bool marshal = true)
        {

            if (marshal)
            {
                Log.Info("Sending event Modes Modes_default");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_default"));
            }

        }
    }
}
