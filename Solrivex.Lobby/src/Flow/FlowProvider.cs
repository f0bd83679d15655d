/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace Solrivex.Lobby.Flow
{
    public class FlowProvider
    {
        public FlowProvider()
        {
        }
    }
}
