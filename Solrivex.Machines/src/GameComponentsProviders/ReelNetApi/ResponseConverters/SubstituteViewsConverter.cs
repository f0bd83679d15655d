/*
 * Converts each substitute view DTO into a SubstituteReelViews holding its chances, symbols and
 * reel id. The output keeps the input order, and a missing ReelId becomes 0.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi.ResponseConverters
{
    internal class SubstituteViewsConverter : IResponseConverter<List<SubstituteViewDTO>, List<SubstituteReelViews>>
    {
        public List<SubstituteReelViews> ConvertObject(List<SubstituteViewDTO> obj)
        {
            var list = new List<SubstituteReelViews>();
            // The input list itself is iterated directly, so it must not be null.
            foreach (var item in obj)
            {
                // Both lists start empty, so a null Chances or Symbols in the DTO yields an empty
                // list, never null.
                var views = new SubstituteReelViews
                {
                    Chances = new List<double>(),
                    Symbols = new List<int>()
                };
                if (item.Chances != null)
                {
                    foreach (var chance in item.Chances)
                    {
                        // Null entries become 0 and keep their position, so chances and symbols
                        // stay in the same order as sent.
                        views.Chances.Add(chance.GetValueOrDefault());
                    }
                }
                if (item.Symbols != null)
                {
                    foreach (var symbol in item.Symbols)
                    {
                        views.Symbols.Add(symbol.GetValueOrDefault());
                    }
                }
                views.ReelId = item.ReelId.GetValueOrDefault();
                list.Add(views);
            }
            return list;
        }
    }
}
