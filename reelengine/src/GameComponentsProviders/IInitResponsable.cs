/*
 * Exposes an initial response shaped as a list of integer lists.
 */
using System.Collections.Generic;

namespace ReelEngine.GameComponentsProviders
{
    public interface IInitResponsable
    {
        List<List<int>> InitResponse { get; }
    }
}
