using System;
using System.Threading.Tasks;

namespace Solrivex.Common.Services
{
    /// <summary>
    /// Disposal contract whose cleanup runs as an awaitable task; it is declared in this namespace.
    /// </summary>
    public interface IAsyncDisposable
    {
        Task DisposeAsync();
    }
}
