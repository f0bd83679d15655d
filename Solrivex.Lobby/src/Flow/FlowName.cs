/*
 * Wraps a single settable flow name string.
 */
namespace Solrivex.Lobby.Flow
{
    public class FlowName
    {
        public FlowName(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }
}
