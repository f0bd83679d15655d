/*
 * A controller with child registrations, and calls to set up the children, fetch one by type or
 * all of them, and update one child's view asynchronously.
 */
using Solrivex.Common.FeatureSustem;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solrivex.Common.Controllers
{
    public interface ICompositeController : IController
    {
        IReadOnlyList<CompositeChildRegistration> ChildControllerTypes { get; }
        void InitChildren();
        TController GetChild<TController>() where TController : IController;

        IList<IController> GetChildren();
        Task UpdateChildView(CompositeChildRegistration childRegistration);
    }
}
