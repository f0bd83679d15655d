/*
 * Message that asks for a round change of a given type. The index defaults to -1, is flagged when
 * it is a server index, and the message can carry property dictionaries for the current and the
 * next round.
 */
using System.Collections.Generic;

namespace MinigameEngine.Messaging
{
    public class ChangeRoundMessage : BonusMessage
    {
        public ChangeRoundMessage(ChangeRoundType type, int roundIndex = -1, bool isServerIndex = false)
        {
            Type = type;
            RoundIndex = roundIndex;
            IsServerIndex = isServerIndex;
        }

        public ChangeRoundType Type { get; set; }
        public int RoundIndex { get; set; }
        public bool IsServerIndex { get; set; }

        public Dictionary<string, object> CurrentRoundProperties { get; set; }
        public Dictionary<string, object> NextRoundProperties { get; set; }
    }
}
