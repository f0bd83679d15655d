/*
 * Subclass of BonusInfoResponseDTO that adds no members; it types the nested bonusInfo and
 * scatterInfo fields, so the response shape can contain itself.
 */
namespace Solrivex.Network.Api.Slots.Dto
{
  public class BonusInfoDTOInternal: BonusInfoResponseDTO
  {
  }
}
