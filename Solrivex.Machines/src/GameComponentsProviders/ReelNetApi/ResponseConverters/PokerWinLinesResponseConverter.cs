/*
 * Builds an InternalPokerWinLinesData whose WinLines holds one Line per poker win line in the DTO.
 * Each Line gets the positions, line number, win, multiplier, symbol and combination name.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi.ResponseConverters
{
    public class PokerWinLinesResponseConverter : IResponseConverter<PokerWinLinesAdditionalDataDTO, InternalPokerWinLinesData>
    {
        public InternalPokerWinLinesData ConvertObject(PokerWinLinesAdditionalDataDTO pokerWinLinesData)
        {
            var pkrWinLinesData = new InternalPokerWinLinesData();
            pkrWinLinesData.WinLines = new List<Line>();
            // PokerWinLines and each Positions list are iterated without null checks, so both must
            // be present.
            foreach (var pokerWinLine in pokerWinLinesData.PokerWinLines)
            {
                var wl = new Line();
                wl.IconsIndexes = new List<int>();
                foreach (var position in pokerWinLine.Positions)
                {
                    // A null position becomes index 0 and keeps its place in the list rather than
                    // being skipped.
                    wl.IconsIndexes.Add(position.GetValueOrDefault());
                }
                // Missing numeric fields default to 0, while the combination name is copied as it
                // is, including null.
                wl.LineIndex = pokerWinLine.LineNumber.GetValueOrDefault();
                wl.WinAmount = pokerWinLine.Win.GetValueOrDefault();
                wl.Multiplier = pokerWinLine.Multiplier.GetValueOrDefault();
                wl.SymbolId = pokerWinLine.Symbol.GetValueOrDefault();
                wl.WinName = pokerWinLine.CombinationName;

                pkrWinLinesData.WinLines.Add(wl);
            }


            return pkrWinLinesData;
        }
    }
}
