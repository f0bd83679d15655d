/*
 * Builds a controller out of child controllers, one for each type listed in ChildControllerTypes.
 * InitChildren has to run before the lifecycle hooks. It creates each child through the factory
 * (or an override), gives it the parent's own view by default, links children that implement
 * ICompositeControllerChild back to this parent, and stores each child by type. Initialize, start
 * and stop are then passed on to the stored children one at a time, and each call is awaited
 * before the next one starts.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.View;
using Pulse.Scene;


namespace Solrivex.Common.Controllers {
    public interface ICompositeController {
    }

    public abstract class CompositeController<TOperation> : OperationControllerBase<TOperation, Node>, ICompositeController
        where TOperation : IOperation {

        protected readonly IControllerFactory _controllerFactory;

        /// <summary>
        /// Keyed by the type as listed in ChildControllerTypes, not by the runtime type of the
        /// created controller.
        /// </summary>
        private readonly Dictionary<Type, IController> _children = new Dictionary<Type, IController>();

        protected CompositeController(Node view, TOperation operation, IControllerFactory controllerFactory)
            : base(view, operation) {
                _controllerFactory = controllerFactory;
        }

        public TController GetChild<TController>()
            where TController : IController {
            // Throws KeyNotFoundException if the type was never listed or InitChildren has not run
            // yet, and InvalidCastException if the stored child is not a TController.
            return (TController)_children[typeof(TController)];
        }

        public async Task InitChildren() {
            foreach (Type childType in ChildControllerTypes) {
                // A repeated type would overwrite the earlier child, so it is rejected; any
                // children already created before the duplicate stay in the dictionary.
                if (_children.ContainsKey(childType)) {
                    throw new Exception("Composite controller children should have different types");
                }

                IController controller = await InitCompositeChild(childType, GetRootViewForCompositeChild(childType), Operation).ConfigureAwait(false);
                var childController = controller as ICompositeControllerChild;
                if (childController != null) {
                    childController.Parent = this;
                }
                _children[childType] = controller;
            }
        }

        public abstract IReadOnlyList<Type> ChildControllerTypes { get; }

        protected virtual Node GetRootViewForCompositeChild(Type childType) {
            return View;
        }

        protected virtual async Task<IController> InitCompositeChild(Type childType, Node root, TOperation parameters) {
            return await _controllerFactory.InitCompositeChild(childType, root, parameters).ConfigureAwait(false);
        }

        protected override async Task OnInitializeAsync() {
            // When InitChildren has not been called, the dictionary is empty and this hook and the
            // two below do nothing.
            foreach (IController controller in _children.Values) {
                await controller.Initialize().ConfigureAwait(false);
            }
        }

        protected override async Task OnStartAsync() {
            foreach (IController controller in _children.Values) {
                await controller.Start().ConfigureAwait(false);
            }
        }

        protected override async Task OnStopAsync() {
            foreach (IController controller in _children.Values) {
                await controller.Stop().ConfigureAwait(false);
            }
        }
    }
}
