/*
 * Converts win line DTOs into engine Line objects, reading each missing numeric field as 0.
 */
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.NetAPI;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi.ResponseConverters
{
    internal class WinLineResponseConverter: IResponseConverter<List<WinLineDTO>, List<Line>>
    {
        public List<Line> ConvertObject(List<WinLineDTO> obj)
        {
            // Any exception, such as from a null list or null Positions, drops every line already
            // built and returns an empty list.
            try
            {
                List<Line> lines = new List<Line>();
                foreach (var item in obj)
                {
                    Line line = new Line();
                    line.IconsIndexes = new List<int>();
                    // A missing position reads as 0, so it cannot be told apart from a real index
                    // 0.
                    foreach (var col in item.Positions)
                    {
                        line.IconsIndexes.Add(col.GetValueOrDefault());
                    }
                    // Line number, win, multiplier and symbol each fall back to 0 when absent.
                    line.LineIndex = item.LineNumber.GetValueOrDefault();
                    line.WinAmount = item.Win.GetValueOrDefault();
                    line.Multiplier = item.Multiplier.GetValueOrDefault();
                    line.SymbolId = item.Symbol.GetValueOrDefault();
                    lines.Add(line);
                }
                return lines;
            } catch (System.Exception)
            {
                return new List<Line>();
            }
        }
    }
}
