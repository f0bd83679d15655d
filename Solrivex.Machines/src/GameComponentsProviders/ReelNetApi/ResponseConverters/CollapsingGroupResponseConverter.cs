/*
 * Turns a collapsing spec group DTO into an InternalCollapsingSpecGroup holding one
 * InternalCollapsingRound per DTO round. Win lines are converted through a converter looked up
 * from the injected factory. Default spec groups go through a SpecialSymbolGroupResponseConverter
 * that the class creates for itself.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi.ResponseConverters
{
    internal class CollapsingGroupResponseConverter : IResponseConverter<CollapsingSpecGroupDTO, InternalCollapsingSpecGroup>
    {
        private readonly IResponseConverterFactory _responseConverterFactory;
        private readonly IResponseConverter<List<DefaultSpecGroupDTO>, List<SpecialSymbolGroup>> _specialSymbolGroupsConverter;

        public CollapsingGroupResponseConverter(IResponseConverterFactory responseConverterFactory)
        {
            _responseConverterFactory = responseConverterFactory;
            // This converter is created directly rather than through the factory, so it is always
            // the concrete SpecialSymbolGroupResponseConverter.
            _specialSymbolGroupsConverter = new SpecialSymbolGroupResponseConverter();
        }

        public InternalCollapsingSpecGroup ConvertObject(CollapsingSpecGroupDTO obj)
        {
            // With no rounds, the result has an empty Groups list and InitialWin is left at its
            // default.
            if (obj.Groups == null)
            {
                return new InternalCollapsingSpecGroup
                {
                    Groups = new List<InternalCollapsingRound>()
                };
            }

            var collapseSpecGroup = new InternalCollapsingSpecGroup
            {
                Groups = new List<InternalCollapsingRound>(),
                InitialWin = obj.InitialWin
            };

            foreach (var group in obj.Groups)
            {
                collapseSpecGroup.Groups.Add(new InternalCollapsingRound
                {
                    Multiplier = group.Multiplier.GetValueOrDefault(),
                    NewReels = group.NewReels?.Select(i => i.GetValueOrDefault()).ToList(),
                    Positions = group.Positions?.Select(i => i.GetValueOrDefault()).ToList(),
                    Type = group.Type,
                    RoundWin = group.RoundWin.GetValueOrDefault(),
                    WinLines = group.WinLines != null ? _responseConverterFactory.GetConverter<List<WinLineDTO>, List<Line>>().ConvertObject(group.WinLines) : null,
                    SpecialSymbolGroups = group.DefaultSpecGroups != null ? _specialSymbolGroupsConverter.ConvertObject(group.DefaultSpecGroups) : null,
                });
            }
            
            return collapseSpecGroup;
        }
    }
}
