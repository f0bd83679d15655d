/*
 * Pairs a mission DTO with a hidden flag and a remaining long value.
 */
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.RubyRush.Slots
{
    public class MissionItem
    {
        public bool IsHidden { get; set; }
        public MissionDTO Mission { get; set; }
        public long RemainValue { get; set; }
    }
}
