/*
 * Holds child controllers keyed by type and drives their lifecycle alongside the parent's.
 * InitChildren builds each registered child once through the factory, storing it under
 * BaseChildType when set and ChildType otherwise. The base class's initialize, start and stop
 * hooks then forward to every child in turn. UpdateChildView swaps one child for a freshly built
 * one, and ProcessNewChildren brings up any child not yet initialized or started. Most dictionary
 * access takes _lock, and the async methods copy the values under the lock and await outside it,
 * so the lock is never held across an await.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Pulse.Scene;

namespace Solrivex.Common.Controllers
{
    public abstract class CompositeController<TOperation, TView> : OperationControllerBase<TOperation, TView>, ICompositeController, IBuildingController
        where TOperation : IOperation
        where TView : Node
    {
        /// <summary>
        /// Registrations are visited in list order by InitChildren; ControllerFactory must be
        /// assigned before InitChildren runs because children are built through it by default.
        /// </summary>
        public abstract IReadOnlyList<CompositeChildRegistration> ChildControllerTypes { get; }
        public IControllerFactory ControllerFactory { get; set; }

        /// <summary>
        /// Keyed by the registration's BaseChildType or ChildType, so GetChild&lt;T&gt; finds a
        /// child only when T is exactly that key type.
        /// </summary>
        protected readonly Dictionary<Type, IController> _children = new Dictionary<Type, IController>();
        protected readonly object _lock = new object();

        protected CompositeController(TView view, TOperation operation) : base(view, operation)
        {
        }

        public TController GetChild<TController>() where TController : IController
        {
            lock (_lock)
            {
                // Throws KeyNotFoundException when no child is stored under exactly
                // typeof(TController), and InvalidCastException if the stored controller is not a
                // TController.
                return (TController) _children[typeof (TController)];
            }
        }

        public bool HasChild<TController>() where TController : IController
        {
            return _children.ContainsKey(typeof (TController));
        }

        public TController GetChildOrDefault<TController>() where TController : IController
        {
            var type = typeof (TController);
            lock (_lock)
            {
                if (_children.ContainsKey(type))
                {
                    return (TController) _children[type];
                }
            }

            // For a reference-type TController an absent key yields null.
            return default;
        }

        public IList<IController> GetChildren()
        {
            lock (_lock)
            {
                // Returns a copy, so callers can iterate while children are added or replaced.
                return _children.Values.ToList();
            }
        }

        public void InitChildren()
        {
            lock (_lock)
            {
                foreach (var childRegistration in ChildControllerTypes)
                {
                    // A key already present is skipped, so a repeated call only adds children for
                    // new registrations; when two registrations share a key, only the first is
                    // built.
                    if (!_children.ContainsKey(childRegistration.BaseChildType ?? childRegistration.ChildType))
                    {
                        var root = GetRootViewForCompositeChild(childRegistration.ChildType);
                        var child = InitCompositeChild(childRegistration, root, Operation);
                        _children[childRegistration.BaseChildType ?? childRegistration.ChildType] = child;
                    }
                }
            }
        }

        /// <summary>
        /// Defaults to the composite's own view; overrides can choose a different parent node per
        /// child type.
        /// </summary>
        protected virtual Node GetRootViewForCompositeChild(Type childType)
        {
            return View;
        }

        protected virtual IController InitCompositeChild(CompositeChildRegistration childRegistration, Node root, TOperation operation)
        {
            return ControllerFactory.InitCompositeChild(childRegistration, root, operation);
        }

        public async Task UpdateChildView(CompositeChildRegistration childRegistration)
        {
            // Looks the child up by the registration's key, so a child stored under a base class or
            // interface key is found whatever its runtime type.
            IController controller;
            lock (_lock)
            {
                _children.TryGetValue(childRegistration.BaseChildType ?? childRegistration.ChildType, out controller);
            }
            if (controller == null)
            {
                return;
            }

            // The old child is stopped first, if running, so its work ends before its view node is
            // detached and a replacement takes its key.
            if (controller.IsStarted)
            {
                await controller.Stop().ConfigureAwait(false);
            }
            
            var root = GetRootViewForCompositeChild(childRegistration.ChildType);
            
            if (!childRegistration.UseParentView)
            {
                // With UseParentView the child drew into root itself, so there is no separate node
                // to remove; otherwise removal is queued onto the view's context.
                View.MarshalAsync(() => root.RemoveChild(controller.ViewNode));
            }
            
            // The replacement is built, initialized and started before it is stored, so readers of
            // _children see the old controller until the new one is running.
            var newChild = InitCompositeChild(childRegistration, root, Operation);

            await newChild.Initialize().ConfigureAwait(false);
            await newChild.Start().ConfigureAwait(false);

            lock (_lock)
            {
                _children[childRegistration.BaseChildType ?? childRegistration.ChildType] = newChild;
            }
        }
        
        public async Task ProcessNewChildren()
        {
            List<IController> childrenValues;
            lock (_lock)
            {
                childrenValues = _children.Values.ToList();
            }
            foreach (var controller in childrenValues)
            {
                // Each child's own flags are checked, so running children are left alone and only
                // newly added ones are brought up.
                if (!controller.IsInitialized)
                {
                    await controller.Initialize().ConfigureAwait(false);
                }

                if (!controller.IsStarted)
                {
                    await controller.Start().ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Children are initialized one at a time in dictionary order, each awaited before the next
        /// begins.
        /// </summary>
        protected override async Task OnInitializeAsync()
        {
            List<IController> childrenValues;
            lock (_lock)
            {
                childrenValues = _children.Values.ToList();
            }
            foreach (var controller in childrenValues)
            {
                await controller.Initialize().ConfigureAwait(false);
            }
        }

        protected override async Task OnStartAsync()
        {
            List<IController> childrenValues;
            lock (_lock)
            {
                childrenValues = _children.Values.ToList();
            }
            foreach (var controller in childrenValues)
            {
                await controller.Start().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Stop is called on every child whatever its IsStarted flag, unlike UpdateChildView, which
        /// checks it first.
        /// </summary>
        protected override async Task OnStopAsync()
        {
            List<IController> childrenValues;
            lock (_lock)
            {
                childrenValues = _children.Values.ToList();
            }
            foreach (var controller in childrenValues)
            {
                await controller.Stop().ConfigureAwait(false);
            }
        }
    }
}
