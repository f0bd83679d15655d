/*
 * Converts a board-style spec group DTO into an InternalBoardSpecGroup. Token and avatar values
 * are copied as they are, and each list of board cells and updates is rebuilt as internal objects.
 * Board, Attributes and NextBoard all map to InternalBoard with the same four fields. Nested
 * update includes are rebuilt by GenerateIncludes, which calls itself once for each level.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi.ResponseConverters
{
    internal class BoardSpecGroupResponseConverter : IResponseConverter<MonopolyGroupDTO, InternalBoardSpecGroup>
    {
        public InternalBoardSpecGroup ConvertObject(MonopolyGroupDTO jackpotsSpecGroup)
        {
            return new InternalBoardSpecGroup
            {
                Tokens = jackpotsSpecGroup.Tokens,
                NextTokens = jackpotsSpecGroup.NextTokens,
                AvatarId = jackpotsSpecGroup.AvatarId,
                AvatarInit = jackpotsSpecGroup.AvatarInit,
                AvatarPosition = jackpotsSpecGroup.AvatarPosition,
                Board = jackpotsSpecGroup.Board?.Select(arg => new InternalBoard{
                    Coins = arg.Coins,
                    SubType = arg.SubType,
                    Token = arg.Token,
                    Type = arg.Type
                }).ToList(),
                Attributes = jackpotsSpecGroup.Attributes?.Select(arg => new InternalBoard{
                    Coins = arg.Coins,
                    SubType = arg.SubType,
                    Token = arg.Token,
                    Type = arg.Type
                }).ToList(),
                NextBoard = jackpotsSpecGroup.NextBoard?.Select(argBoard => new InternalBoard{
                    Coins = argBoard.Coins,
                    SubType = argBoard.SubType,
                    Token = argBoard.Token,
                    Type = argBoard.Type
                }).ToList(),
                Update = jackpotsSpecGroup.Updates?.Select(arg => new InternalBoardUpdate{
                    SubType = arg.SubType,
                    Type = arg.Type,
                    Id = arg.Id,
                    Value = arg.Value,
                    Value2 = arg.Value2,
                    Include = GenerateIncludes(arg.Include)
                }).ToList()
            };
        }

        /// <summary>
        /// Walks the include tree depth-first, recursing once per nesting level. For example, an
        /// include holding two children yields two InternalUpdateInclude items, each carrying its
        /// own converted children.
        /// </summary>
        public IList<InternalUpdateInclude> GenerateIncludes(IList<UpgradeGroupDTO> includes)
        {
            // Null and empty inputs both return null, so the leaves of the tree end with a null
            // Include rather than an empty list.
            if (includes == null || !includes.Any())
            {
                return null;
            }
            var updates = new List<InternalUpdateInclude>();
            foreach (var item in includes)
            {
                updates.Add(new InternalUpdateInclude
                {
                    SubType = item.SubType,
                    Id = item.Id,
                    Type = item.Type,
                    Value = item.Value,
                    Value2 = item.Value2,
                    Include = GenerateIncludes(item.Include),
                });
            }
            return updates;
        }
    }
}
