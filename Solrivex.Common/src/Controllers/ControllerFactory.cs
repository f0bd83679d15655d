/*
 * Builds controllers through the Autofac lifetime scope, passing the view as positional parameter
 * 0 and the caller's arguments after it. Each public entry point settles a view first: a new
 * canvas node, a view from the view factory chosen by the controller's IController<TView> type
 * argument, a caller-supplied node, or, for composite children, a custom, factory-made or parent
 * view. CreateController then resolves the controller and wires it by capability: modes are
 * initialized, builders receive this factory, and composites build their children, which by
 * default re-enters InitCompositeChild and so builds the whole tree depth-first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autofac;
using Autofac.Core;
using Solrivex.Common.Operations;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.Common.Controllers
{
    public class ControllerFactory : IControllerFactory
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ControllerFactory>();

        private readonly ILifetimeScope _bootstrapper;
        private readonly IViewFactory _viewFactory;
        private readonly Game _game;

        public ControllerFactory(ILifetimeScope bootstrapper, IViewFactory viewFactory, Game game)
        {
            _bootstrapper = bootstrapper;
            _viewFactory = viewFactory;
            _game = game;
        }

        public IController InitCompositeChild(CompositeChildRegistration childRegistration, Node root, params object[] parameters)
        {
            Node childView;
            // With UseParentView the child uses root as its view, and no node is created or
            // attached.
            if (!childRegistration.UseParentView)
            {
                TryGetViewType(childRegistration.ChildType, out var childViewType);
                if (childViewType == null)
                {
                    // The view type comes from the child controller's IController<TView>
                    // interface; a controller without one cannot be given its own view.
                    throw new Exception("UnsupportedControllerType");
                }

                Node customView = TryToCreateCustomView(childRegistration);
                if (customView == null)
                {
                    // The custom view creator takes precedence; then a plain canvas node when the
                    // view type is Node itself; otherwise the view factory.
                    customView = childViewType == typeof(Node)
                        ? new Node(_game, null) {Id = "CompositeControllerCanvas"}
                        : _viewFactory.CreateView(childViewType);
                }

                childView = customView;
                childView.Initialize();
                // The node is initialized here, before it is attached to root on the game's
                // context through ContextMarshaller.
                ContextMarshaller.Marshal(root.Game, () => root.AddChild(childView));
            }
            else
            {
                childView = root;
            }

            return CreateController(childRegistration.ChildType, childView, parameters);
        }

        private Node TryToCreateCustomView(CompositeChildRegistration childRegistration)
        {
            var customViewCreator = TryToCreateCustomViewCreator(childRegistration);
            return customViewCreator?.CreateView();
        }

        private ICustomViewCreator TryToCreateCustomViewCreator(CompositeChildRegistration childRegistration)
        {
            if (childRegistration.CustomViewCreator == null)
            {
                return null;
            }

            // Both resolution failure and a wrong type are logged and yield null, so
            // InitCompositeChild falls back to the default view instead of throwing.
            if (!_bootstrapper.TryResolve(childRegistration.CustomViewCreator, out var obj)) 
            { 
                Log.Error($"{childRegistration.CustomViewCreator} can not be resolved");
                return null;
            }

            var customViewCreator = obj as ICustomViewCreator;
            if (customViewCreator == null)
            {
                Log.Error($"{childRegistration.ChildType} is not inherited from ${nameof(ICustomViewCreator)}");
                return null;
            }

            return customViewCreator;
        }

        private IController CreateController(Type childControllerType, Node childView, params object[] parameters)
        {
            var controller = (IController) _bootstrapper.Resolve(childControllerType, PrepareParameters(childView, parameters));

            if (controller is IModeController modeController)
            {
                modeController.InitModes();
            }

            // The factory is assigned before InitChildren below, which builds the children through
            // it.
            if (controller is IBuildingController buildingController)
            {
                buildingController.ControllerFactory = this;
            }

            // Runs after InitModes and the factory assignment; the composite's children are built
            // here but not initialized or started.
            if (controller is ICompositeController compositeController)
            {
                compositeController.InitChildren();
            }

            return controller;
        }
        
        public ICompositeController InitComposite(Type controllerType, params object[] parameters)
        {
            // A composite created directly gets a fresh canvas node that is not attached to any
            // parent.
            var childView = new Node(_game, null) {Id = "CompositeControllerCanvas"};

            var controller = (ICompositeController) CreateController(controllerType, childView, parameters);

            return controller;
        }

        private void TryGetViewType(Type childType, out Type viewType)
        {
            viewType = null;
            var interfaces = childType.GetTypeInfo().ImplementedInterfaces;
            foreach (var iface in interfaces)
            {
                // Only the simple name is compared, which for the generic definition is
                // "IController`1", so any interface with that name and arity matches; the first
                // match wins.
                if (iface.Name == typeof(IController<>).Name)
                {
                    viewType = iface.GenericTypeArguments[0];
                    return;
                }
            }

            _bootstrapper.ComponentRegistry.TryGetRegistration(new TypedService(childType), out var registration);
            // When the requested type has no such interface, the concrete type Autofac registered
            // for it is inspected; the LimitType check stops the recursion when a registration
            // maps a type to itself.
            if (registration != null && registration.Activator.LimitType != childType)
            {
                var childControllerRootType = registration.Activator.LimitType;
                // Recurses into the registered implementation type when it differs from the
                // requested type.
                TryGetViewType(childControllerRootType, out viewType);
            }
        }

        public TController InitComposite<TController>(params object[] parameters) where TController : ICompositeController
        {
            return (TController) InitComposite(typeof(TController), parameters);
        }

        public TController Init<TController>(params object[] parameters) where TController : IController
        {
            TryGetViewType(typeof(TController), out var viewType);
            if (viewType == null)
            {
                throw new Exception("UnsupportedControllerType");
            }

            var view = _viewFactory.CreateView(viewType);
            return (TController) CreateController(typeof (TController), view, parameters);
        }

        public TController Create<TController, TView>(params object[] parameters)
            where TController : IController
            where TView : Node
        {
            CreateControllerAndView<TController, TView>(parameters, out var controller, out var _);
            return controller;
        }

        public TController CreateWithView<TController>(Node view, params object[] parameters) where TController : IController
        {
            // The caller's view is passed through as given, without being initialized or attached.
            return (TController) CreateController(typeof (TController), view, parameters);
        }

        private void CreateControllerAndView<TController, TView>(object[] parameters, out TController controller, out TView view)
            where TController : IController
            where TView : Node
        {
            view = _viewFactory.CreateView<TView>();
            controller = (TController) CreateController(typeof(TController), view, parameters);
        }

        private static IEnumerable<Parameter> PrepareParameters(Node view, object[] parameters)
        {
            var output = new List<Parameter>();
            // The view takes position 0, so a controller constructor must list its view first, and
            // parameters[i] goes to position i+1. For example, Init<T>(operation) yields (0: view,
            // 1: operation), which fits constructors shaped like CompositeController(TView view,
            // TOperation operation).
            output.Add(new PositionalParameter(0, view));

            for (var i = 0; i < parameters.Length; i++)
            {
                output.Add(new PositionalParameter(i + 1, parameters[i]));
            }

            return output;
        }
    }
}
