/*
 * Runs executors for a round message, and can be cancelled through the token.
 */
namespace MinigameEngine.Execute
{
    using System.Threading;
    using System.Threading.Tasks;
    using Execute.Utils;
    using Messaging;

    public interface IExecutorsHolder
    {
        Task Execute(RoundMessage message, CancellationToken token);
    }
}
