/*
 * Reads optional round settings stored as strings in a round message's properties.
 */
using MinigameEngine.Messaging;

namespace MinigameEngine.Utils
{
    public static class MessageExtension
    {
        public static int ServerIndex(this RoundMessage message)
        {
            var val = -1;
            if (message.Properties.ContainsKey("serverIndex"))
            {
                // A missing key gives -1, but a present value that is not a numeric string gives
                // 0, because TryParse writes 0 on failure.
                int.TryParse(message.Properties["serverIndex"] as string, out val);
            }
            return val;
        }

        public static bool MultipleRoundStart(this RoundMessage message)
        {
            var val = false;
            if (message.Properties.ContainsKey("multipleRoundStart"))
            {
                // Missing or unparsable values give false.
                bool.TryParse(message.Properties["multipleRoundStart"] as string, out val);
            }

            return val;
        }

    }
}
