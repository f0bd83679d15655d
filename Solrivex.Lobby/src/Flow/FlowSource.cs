/*
 * Holds one mutable string naming the type of a flow's source.
 */
namespace Solrivex.Lobby.Flow
{
    public class FlowSource
    {
        public FlowSource(string sourceType)
        {
            SourceType = sourceType;
        }

        public string SourceType { get; set; }
    }
}
