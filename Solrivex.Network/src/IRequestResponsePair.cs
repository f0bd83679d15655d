/*
 * Saved items expose Serialize to a string. A request/response pair also keeps an optional time
 * and untyped request and response objects.
 */
using System;

namespace Solrivex.Network.Api
{
    public interface ISavedData
    {
        string Serialize();
    }

    public interface IRequestResponsePair: ISavedData
    {
        DateTime? Time { get; }
        object Request { get; }
        object Response { get; }
    }
}
