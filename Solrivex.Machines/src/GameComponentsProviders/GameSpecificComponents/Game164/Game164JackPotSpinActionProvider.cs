/*
 * Loads the scene nodes for a spinning-number jackpot display, picking number, letter and
 * punctuation files by the holder string. The constructor refills the inherited scene lists with
 * fresh ones, and their sizes depend on maxDigitCount.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.SpinningNumbersJackpotProvider;
using Pulse;
using Pulse.Scene;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164
{
    public class Game164JackPotSpinActionProvider : JackPotSpinActionProvider
    {
        /// <summary>
        /// holder is not passed to the base constructor; it only selects the scene files, for
        /// example holder "A" loads "numberA.scene".
        /// </summary>
        public Game164JackPotSpinActionProvider(ServiceContainer container, Node jackpotNode, string holder, int maxDigitCount = 9, bool isNeedCentering = false, bool isNeedPadRight = false)
            : base(container, jackpotNode, maxDigitCount, isNeedCentering, isNeedPadRight)
        {
            // Assigning new lists discards anything the base constructor put in them, so the lists
            // hold only the scenes loaded below.
            _numberScenes = new List<Node>();
            _punctuationScenes = new List<Node>();
            _letterScenes = new List<Node>();
            // Twice the maximum digit count is loaded, for example 18 number scenes for 9 digits.
            for (var i = 0; i < maxDigitCount * 2; i++)
            {
                var numberScene = _contentManager
                    .GetSlotContentManager()
                    .Load<Node>($"number{holder}.scene");
                _numberScenes.Add(numberScene);
            }

            // Exactly two letter scenes are loaded, whatever the digit count.
            for (var i = 0; i < 2; i++)
            {
                var letterScene = _contentManager
                    .GetSlotContentManager()
                    .Load<Node>($"letter{holder}.scene");
                _letterScenes.Add(letterScene);
            }
            // Punctuation scenes number twice the rounded thirds of the digit count: 9 digits give
            // 6 and 10 digits give 6.
            for (var i = 0; i < System.Math.Round((double)maxDigitCount / 3) * 2; i++)
            {
                var punctuationScene = _contentManager
                    .GetSlotContentManager()
                    .Load<Node>($"punctuation{holder}.scene");
                _punctuationScenes.Add(punctuationScene);
            }
        }
    }
}
