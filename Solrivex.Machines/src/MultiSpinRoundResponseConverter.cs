/*
 * Converts a multi-spin group DTO into the internal model: the first win and the jackpot values
 * are copied with nulls replaced by 0, then each round in Groups is rebuilt. Win lines and win
 * positions go through converters fetched from the injected factory for each round, while special
 * symbol groups use a converter this class creates itself. A null obj still yields an object with
 * FirstWin 0 and four empty jackpot lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi.ResponseConverters;

    class MultiSpinRoundResponseConverter : IResponseConverter<MultiSpinGroupDTO, InternalMultiSpinGroup>
    {
        private readonly IResponseConverterFactory _responseConverterFactory;
        private readonly IResponseConverter<List<DefaultSpecGroupDTO>, List<SpecialSymbolGroup>> _specialSymbolGroupsConverter;

        public MultiSpinRoundResponseConverter(IResponseConverterFactory responseConverterFactory)
        {
            _responseConverterFactory = responseConverterFactory;
            _specialSymbolGroupsConverter = new SpecialSymbolGroupResponseConverter();
        }

        public InternalMultiSpinGroup ConvertObject(MultiSpinGroupDTO obj)
        {
            var internalObj = new InternalMultiSpinGroup
            {
                JackPotsSpecGroup = new InternalDraculaSpecGroup(),
                FirstWin = obj?.FirstWin ?? 0
            };

            // All four jackpot lists are created even when the DTO has no jackpot group, so
            // callers can iterate them without null checks.
            internalObj.JackPotsSpecGroup.DJackPotInitialValues = new List<double>();
            internalObj.JackPotsSpecGroup.DJackPotValues = new List<double>();
            internalObj.JackPotsSpecGroup.JackPotInitialValues = new List<long>();
            internalObj.JackPotsSpecGroup.JackPotValues = new List<long>();

            if (obj?.JackPotsSpecGroup != null)
            { 
                internalObj.JackPotsSpecGroup.Type = obj.JackPotsSpecGroup.Type;
                
                // Each DTO list is iterated directly, so when JackPotsSpecGroup is present all
                // four of its lists must be non-null; null entries become 0, which keeps counts
                // and positions aligned with the source.
                foreach (var item in obj.JackPotsSpecGroup.DJackPotInitialValues)
                    internalObj.JackPotsSpecGroup.DJackPotInitialValues.Add(item ?? 0);
                
                foreach (var item in obj.JackPotsSpecGroup.DJackPotValues)
                    internalObj.JackPotsSpecGroup.DJackPotValues.Add(item ?? 0);
                
                foreach (var item in obj.JackPotsSpecGroup.JackPotInitialValues)
                    internalObj.JackPotsSpecGroup.JackPotInitialValues.Add(item ?? 0);
                
                foreach (var item in obj.JackPotsSpecGroup.JackPotValues)
                    internalObj.JackPotsSpecGroup.JackPotValues.Add(item ?? 0);
            }

            if (obj?.Groups != null)
            {
                // Groups is assigned here only when the DTO carries groups.
                internalObj.Groups = new List<InternalMultiSpinRound>();
                foreach (var item in obj.Groups)
                {
                    var round = new InternalMultiSpinRound
                    {
                        NewViewReels = item.NewViewReels.Select(r => r.Select(l => l ?? 0).ToList()).ToList(),
                        TotalWin = item.TotalWin ?? 0,
                        WinLines = item.WinLines != null
                            ? _responseConverterFactory.GetConverter<List<WinLineDTO>, List<Line>>().ConvertObject(item.WinLines)
                            : new List<Line>(),
                        WinPositions = item.WinPositions != null
                            ? _responseConverterFactory.GetConverter<List<WinPositionDTO>, List<ReelWinPostion>>()
                                .ConvertObject(item.WinPositions)
                            : new List<ReelWinPostion>(),
                        DefaultSpecGroups = item.DefaultSpecGroups != null
                            ? _specialSymbolGroupsConverter.ConvertObject(item.DefaultSpecGroups)
                            : null
                    };
                    internalObj.Groups.Add(round);
                }
            }

            return internalObj;
        }
    }
