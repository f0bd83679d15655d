/*
 * Draws random multiplier values for travelling wilds within bounds that the spin response sends
 * as a special symbol group. Without those bounds, every draw is 0. The overload that takes a
 * previous value redraws until the result changes.
 */
using System;
using System.Linq;
using Solrivex.Machines.Slots.ReelsEngine.Actions;
using ReelEngine;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188.Wild {
    internal class Game188WildMultGenerator {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly Random _random = new Random();

        public Game188WildMultGenerator(ServiceContainer serviceContainer) {
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        /// <summary>
        /// A fake current response is skipped in favour of the previous response. The first group
        /// with type "TravellingWildReel" and subtype "MultiplierBounds" supplies its first two
        /// position values as the inclusive minimum and maximum.
        /// </summary>
        protected virtual (int, int)? GetBounds() {
            var response = _gameStateMachine.CurrentResponse.IsFakeResponse
                ? _gameStateMachine.PreviousResponse
                : _gameStateMachine.CurrentResponse;
            if (response.SpecialSymbolGroups == null)
                return null;
            var positions = response.SpecialSymbolGroups.FirstOrDefault(
                group => group.Type == "TravellingWildReel" &&
                         group.SubType == "MultiplierBounds")?.Positions;
            if (positions == null)
                return null;

            return (positions[0].Value, positions[1].Value);
        }

        public virtual int GetRandomMult() {
            var bounds = GetBounds();
            if (bounds == null)
                return 0;
            // One is added because Random.Next excludes its upper bound. For example, bounds (2,
            // 5) give 2, 3, 4 or 5.
            int next = _random.Next(bounds.Value.Item1, bounds.Value.Item2 + 1);
            return next;
        }

        /// <summary>
        /// Retries until the value differs from prevMult. If the bounds allow only one value, or
        /// there are no bounds, the single possible value is returned without retrying.
        /// </summary>
        public int GetRandomMult(int prevMult) {
            var bounds = GetBounds();
            // Checking for a single allowed value also keeps the retry loop below from running
            // forever.
            if (bounds == null || bounds.Value.Item1 >= bounds.Value.Item2)
                return GetRandomMult();
            var mult = 0;
            do {
                mult = GetRandomMult();
            } while (prevMult == mult);

            return mult;
        }
    }
}
