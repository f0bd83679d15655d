/*
 * Maps a moving-symbols DTO into the internal model, copying the Current and Next position lists
 * entry by entry with the same rules. Both output lists are created up front, so a missing DTO
 * list yields an empty list rather than null; obj itself must be non-null.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.NetAPI;

    class MovingSymbolsSpecGroupResponseConverter : IResponseConverter<MovingSymbolsDTO, InternalMovingSymbols>
    {
        public InternalMovingSymbols ConvertObject(MovingSymbolsDTO obj)
        {
            InternalMovingSymbols movingSymbols = new InternalMovingSymbols
            {
                Current = new List<InternalMovingPosition>(),
                Next = new List<InternalMovingPosition>()
            };
            if (obj.Current != null)
            {
                foreach (var movingPositionDTO in obj.Current)
                {
                    // Absent PosFrom, PosTo or Value become 0, and Type is copied as is.
                    movingSymbols.Current.Add(new InternalMovingPosition()
                    {
                        PosFrom = movingPositionDTO.PosFrom ?? 0,
                        PosTo = movingPositionDTO.PosTo ?? 0,
                        Value = movingPositionDTO.Value ?? 0,
                        Type = movingPositionDTO.Type
                    });
                }
            }
            // Next is handled exactly like Current, so any change to the field mapping has to be
            // made in both loops.
            if (obj.Next != null)
            {
                foreach (var movingPositionDTO in obj.Next)
                {
                    movingSymbols.Next.Add(new InternalMovingPosition()
                    {
                        PosFrom = movingPositionDTO.PosFrom ?? 0,
                        PosTo = movingPositionDTO.PosTo ?? 0,
                        Value = movingPositionDTO.Value ?? 0,
                        Type = movingPositionDTO.Type
                    });
                }
            }
            return movingSymbols;
        }
    }
