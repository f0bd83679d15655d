/*
 * Builds controllers in several ways: composites by generic or runtime type, composite children
 * from a registration under a root node, plain controllers with or without a new view type, or
 * around an existing view node. Every method also takes extra arguments as params object[], so a
 * caller can list them inline.
 */
using System;

namespace Solrivex.Common.Controllers
{ 
    public interface IControllerFactory
    {
        TController InitComposite<TController>(params object[] parameters) where TController : ICompositeController;
        
        ICompositeController InitComposite(Type controllerType, params object[] parameters);
        IController InitCompositeChild(CompositeChildRegistration childRegistration, Pulse.Scene.Node root, params object[] parameters);

        TController Create<TController,TView>(params object[] parameters)
            where TController : Controllers.IController
            where TView : Pulse.Scene.Node;

        TController Init<TController>(params object[] parameters) where TController : Controllers.IController;

        TController CreateWithView<TController>(Pulse.Scene.Node view, params object[] parameters)
            where TController : Controllers.IController;
    }
}
