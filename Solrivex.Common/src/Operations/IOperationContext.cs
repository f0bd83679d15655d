using System;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.View;

namespace Solrivex.Common.Operations
{
    /// <summary>
    /// Operation scope that owns cancellation, view placement and child contexts; disposing it ends
    /// that scope.
    /// </summary>
    public interface IOperationContext : IDisposable
    {
        /// <summary>
        /// How the hardware back key is treated while operations run in this context.
        /// </summary>
        BackKeyHandlingStrategy BackKeyHandling { get; set; }

        /// <summary>
        /// Provider of controllers, provide detault controllers if needed.
        /// </summary>
        IControllerRegistry ControllerRegistry { get; }

        /// <summary>
        /// View context for this operation.
        /// </summary>
        IViewContext ViewContext { get; }

        /// <summary>
        /// Signalled by Cancel; operations started here should observe it to stop work.
        /// </summary>
        CancellationToken CancelToken { get; }

        /// <summary>
        /// Requests cancellation through CancelToken.
        /// </summary>
        void Cancel();

        /// <summary>
        /// Creates child operation context. It's view context points to the child view context.
        /// So item insertion from different levels of operation contexts tree is possible.
        /// There is some logic to off/on spinners from the child context.
        /// </summary>
        /// <param name="showSpinner">If false spinner will never be shown for the child.</param>
        Task<IOperationContext> StartChildContext(bool showSpinner = true);

        /// <summary>
        /// Init operation, but does not start it.
        /// </summary>
        /// <param name="pars">Parameters to operation's constructor.</param>
        /// <typeparam name="TOperation">Operation type.</typeparam>
        TOperation InitOperation<TOperation>(params object[] pars)
            where TOperation : IOperation;

        /// <summary>
        /// Create operation from factory and run it.
        /// </summary>
        /// <typeparam name="TOperation">Operation type.</typeparam>
        /// <returns>Running of operation.</returns>
        Task<TOperation> StartOperation<TOperation>(params object[] pars)
            where TOperation : IOperation;

        /// <summary>
        /// Builds the operation from pars and awaits its typed result instead of the operation
        /// object.
        /// </summary>
        Task<TResult> StartOperation<TOperation, TResult>(params object[] pars)
            where TOperation : IOperation<TResult>;

        /// <summary>
        /// Run the provided operation.
        /// </summary>
        Task<TOperation> StartOperation<TOperation>(TOperation operation)
            where TOperation : IOperation;

        /// <summary>
        ///Run the provided operation and try to set correct type of operation result.
        /// </summary>
        Task<TResult> StartOperation<TOperation, TResult>(TOperation operation)
            where TOperation : IOperation<TResult>;

        /// <summary>
        /// Create child operation and run it.
        /// </summary>
        /// <typeparam name="TOperation">Operation type.</typeparam>
        /// <returns>Running of operation.</returns>
        Task<TOperation> StartChildOperation<TOperation>(params object[] pars)
            where TOperation : IOperation;

        /// <summary>
        /// Non-generic form for callers that know the operation type only at run time.
        /// </summary>
        Task<IOperation> StartChildOperationByType(Type operationType, params object[] pars);

        /// <summary>
        /// Equals to StartChildOperation, but without spinner for this child operation.
        /// </summary>
        Task<TOperation> StartChildOperationNoSpinner<TOperation>(params object[] pars)
            where TOperation : IOperation;

        /// <summary>
        /// Child-context variant that awaits the operation's typed result.
        /// </summary>
        Task<TResult> StartChildOperation<TOperation, TResult>(params object[] pars)
            where TOperation : IOperation<TResult>;

        /// <summary>
        /// Run child operation in child operation context.
        /// </summary>
        Task<TOperation> StartChildOperation<TOperation>(TOperation operation)
            where TOperation : IOperation;

        /// <summary>
        /// Run child operation in child operation context and try to set correct type of operation result.
        /// </summary>
        Task<TResult> StartChildOperation<TOperation, TResult>(TOperation operation)
            where TOperation : IOperation<TResult>;

        /// <summary>
        /// Number of live child contexts; ChildContextCountChanged is raised with the new count.
        /// </summary>
        int ChildContextsCount { get; }
        event Action<int> ChildContextCountChanged;

        /// <summary>
        /// Child contexts opened while the returned section is undisposed are counted; dispose it
        /// to close the section.
        /// </summary>
        IDisposable StartChildCounterSection();

        /// <summary>
        /// Run-time typed counterpart of InitOperation: builds the operation without starting it.
        /// </summary>
        IOperation InitOperationByType(Type operationType, params object[] pars);
        /// <summary>
        /// Run-time typed counterpart of StartOperation.
        /// </summary>
        Task<IOperation> StartOperationByType(Type operationType, params object[] pars);

        /// <summary>
        /// Binds an execution environment to this context; AttachedExecutionEnvironment returns it.
        /// </summary>
        void AttachExecutionEnvironment(IExecutionEnvironment environment);
        IExecutionEnvironment AttachedExecutionEnvironment { get; }
    }
}
