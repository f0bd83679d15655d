/*
 * A single step that plays asynchronously with a context, a helper and a cancellation token.
 */
namespace MinigameEngine.Execute.Executors
{
    using System.Threading;
    using System.Threading.Tasks;

    public interface IExecuteData
    {
        Task Play(IMessageContext context, ExecuteHelper helper, CancellationToken token);
    }
}
