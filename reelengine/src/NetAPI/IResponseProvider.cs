/*
 * Requests a response asynchronously; the free-spin flag defaults to true.
 */
using System.Threading.Tasks;

namespace ReelEngine.NetAPI
{
    public interface IResponseProvider<TResponse>
    {
        Task<TResponse> DoRequest(bool isFreeSpin = true);
    }
}
