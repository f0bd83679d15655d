/*
 * Converts a respin spec group DTO into an InternalRespinSpecGroup with one InternalRespinRound
 * per DTO round, and FirstWin defaults to 0. Win lines and win positions go through converters
 * looked up from the injected factory for each round. Default spec groups go through a
 * SpecialSymbolGroupResponseConverter the class creates itself.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi.ResponseConverters
{
    public class RespinGroupResponseConverter : IResponseConverter<ReSpinGroupDTO, InternalRespinSpecGroup>
    {
        private readonly IResponseConverterFactory _responseConverterFactory;
        private readonly IResponseConverter<List<DefaultSpecGroupDTO>, List<SpecialSymbolGroup>> _specialSymbolGroupsConverter;

        public RespinGroupResponseConverter(IResponseConverterFactory responseConverterFactory)
        {
            _responseConverterFactory = responseConverterFactory;
            _specialSymbolGroupsConverter = new SpecialSymbolGroupResponseConverter();
        }

        public InternalRespinSpecGroup ConvertObject(ReSpinGroupDTO obj)
        {
            var reSpinSpecGroup = new InternalRespinSpecGroup
            {
                Groups = new List<InternalRespinRound>(),
                FirstWin = obj.FirstWin.GetValueOrDefault()
            };
            // Groups, and each round's NewViewReels and FixedPositions, are read without null
            // checks, so they must be present.
            foreach (var group in obj.Groups)
            {
                reSpinSpecGroup.Groups.Add(new InternalRespinRound
                {
                    Multiplier = group.Multiplier.GetValueOrDefault(),
                    NewViewReels = group.NewViewReels.Select(r => r.Select(l => l.GetValueOrDefault()).ToList()).ToList(),
                    FixedPositions = group.FixedPositions.Select(i => i.GetValueOrDefault()).ToList(),
                    Type = group.Type,
                    RoundWin = group.RoundWin.GetValueOrDefault(),
                    WinLines = group.WinLines != null ? _responseConverterFactory.GetConverter<List<WinLineDTO>, List<Line>>().ConvertObject(group.WinLines) : null,
                    WinPositions = group.WinPositions != null ? _responseConverterFactory.GetConverter<List<WinPositionDTO>, List<ReelWinPostion>>().ConvertObject(group.WinPositions) : new List<ReelWinPostion>(),
                    SpecialSymbolGroups = group.DefaultSpecGroups != null ? _specialSymbolGroupsConverter.ConvertObject(group.DefaultSpecGroups) : null,
                    WinName = group.WinningName
                });
            }

            return reSpinSpecGroup;
        }
    }
}
