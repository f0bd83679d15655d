/*
 * Gives implementers one shared root operation context to read.
 */
using Solrivex.Common.Operations;

namespace Solrivex.Lobby.Common
{
    public interface IContextHolder
    {
        IOperationContext RootContext { get; }
    }
}
