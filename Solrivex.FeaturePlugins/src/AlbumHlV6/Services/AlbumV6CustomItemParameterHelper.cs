/*
 * Reads the "rank" entry from an item's parameters and, when it parses as a number, sends its
 * whole-number part as a string event to every node in the view whose id is "rank".
 */
using Solrivex.Features.Common.BundleItems;
using Solrivex.Network.Api.Common.Dto;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.AlbumHlV6.Services
{
    public class AlbumV6CustomItemParameterHelper : ICustomItemParameterHelper
    {
        public string ItemType => "album_hl_packs";

        public void SetupParameters(
            string itemType,
            Node view,
            List<MapEntryStringValueDTO> parameters)
        {
            // Only the first "rank" entry is used; without one, nothing happens.
            var rankParameter = parameters.FirstOrDefault(p => p.Key == "rank");

            if (rankParameter != null)
            {
                if (DoubleConverter.TryConvert(rankParameter.Value, out double rank))
                {
                    var nodes = view.FindAllById<Node>(rankParameter.Key);

                    foreach (var node in nodes)
                    {
                        // The cast truncates toward zero, so 3.7 sends "3" and -2.5 sends "-2".
                        node?.StateMachine?.SendEvent(new ParamEvent<string>(
                                ((int)rank).ToString()));
                    }
                }
            }
        }        
    }
}
