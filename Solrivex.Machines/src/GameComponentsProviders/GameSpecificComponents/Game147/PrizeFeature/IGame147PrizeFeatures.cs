/*
 * Game 147 prize feature actions. These cover prize responses by subtype, mystery letters, extra
 * wilds, bonus prizes with a win or no-win outcome, expand features and a feature driven by the
 * full reel view.
 */
using System;
using System.Collections.Generic;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.PrizeFeature
{
    public interface IGame147PrizeFeatures
    {
        AbstractAction ProcessPrizeResponse(String subType, int pos, List<int?> affectedPos, int symbolId, double winAmmount);

        AbstractAction ProcessMystery(int pos, String letter);

        /// <summary>
        /// Takes a delay between appearances, a state string and a flag for playing a sound on
        /// every transform, so pacing and audio are chosen by the caller.
        /// </summary>
        AbstractAction ProcessExtraWilds(List<int> affectedPos, int symbolId, int delayBetweenAppears, String state, bool soundEachTransorm);

        AbstractAction ProcessBonusPrize(int pos, String type, double value, bool isWin);

        AbstractAction ResetBonusPrizeNoWin(int pos);

        AbstractAction ProcessExpandFeature(List<int?> affectedPos, int symbolId);

        AbstractAction ProcessWild123Feature(List<List<int>> viewReels);
    }
}
