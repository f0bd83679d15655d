/*
 * Adds switchable modes to a controller. InitModes resolves one instance of each type in Modes,
 * with the controller as constructor argument, and keeps them by type. EnterMode sets up and
 * enters the target mode; only if entering reports success is the previous mode exited and torn
 * down and the target made current. ExitCurrentMode leaves no mode active. A compare-exchange on
 * _changingMode lets one change run at a time, and a request arriving during another is dropped,
 * not queued.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Operations;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.Common.Controllers
{
    public abstract class ModeOperationControllerBase<TOperation, TView> : OperationControllerBase<TOperation, TView>, IModeController
        where TOperation : IOperation
        where TView : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ModeOperationControllerBase");

        /// <summary>
        /// One instance per mode type; entering a type not listed in Modes, or entering before
        /// InitModes, throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<Type, IControllerMode> _states = new Dictionary<Type, IControllerMode>();
        private readonly ILifetimeScope _lifetimeScope;

        public event Action<IControllerMode> EnteredMode = (a) => { };
        public event Action<IControllerMode> ExitedMode = (a) => { };
        /// <summary>
        /// 0 when idle and 1 while a mode change runs; reset in the finally blocks.
        /// </summary>
        private int _changingMode = 0;

        protected abstract IReadOnlyList<Type> Modes { get; }

        protected ModeOperationControllerBase(TView view, TOperation operation, ILifetimeScope lifetimeScope)
            : base(view, operation)
        {
            _lifetimeScope = lifetimeScope;
        }

        public void InitModes()
        {
            foreach (var type in Modes)
            {
                // Positional parameter 0 is this controller, matching a mode constructor that
                // takes its controller first.
                var state = (IControllerMode) _lifetimeScope.Resolve(type, new PositionalParameter(0, this));
                state.Initialize();
                _states[type] = state;
            }
        }

        protected override void OnStop()
        {
            foreach(var state in _states.Values)
            {
                // Only the current mode is torn down, since it is the one whose handlers are live;
                // every mode is destroyed.
                if (CurrentMode == state)
                {
                     state.TearDown();
                }
                state.Destroy();
            }
        }

        protected virtual void OnEnteringMode(IControllerMode controllerMode)
        {
        }

        protected virtual void OnExitingMode(IControllerMode controllerMode)
        {
        }

        public IControllerMode CurrentMode { get; private set; }

        public Task EnterModeWithParam<TState, TParameter>(TParameter param) where TState : IControllerMode
        {
            var state = (TState) _states[typeof(TState)];
            // If the mode does not accept this parameter type, param is ignored and the mode is
            // entered through plain Enter.
            if (state is IControllerModeWithParametrizedEnter<TParameter> stateWithParameter)
            {
                return EnterModeInner<TState>((st) => stateWithParameter.EnterWithParam(param));
            }

            return EnterMode<TState>();
        }
        
        public Task EnterMode<TState>() where TState : IControllerMode
        {
            return EnterModeInner<TState>((state) => state.Enter());
        }

        private async Task EnterModeInner<TState>(Func<TState, Task<bool>> enterFunc) where TState : IControllerMode
        {
            using (Operation.Context.ViewContext.SpinningSection())
            {
                Log.Info("Entering " + typeof(TState).Name);
                // Atomically sets the flag from 0 to 1; if it was already 1, another change is
                // running and this call returns without waiting for it.
                if (Interlocked.CompareExchange(ref _changingMode, 1, 0) != 0)
                {
                    Log.Info("Changing mode in progress, ignore new change to " + typeof(TState).Name);
                    return;
                }

                try
                {
                    var state = (TState)_states[typeof(TState)];

                    // Entering the mode that is already current does nothing.
                    if (CurrentMode != null && CurrentMode == (IControllerMode)state)
                    {
                        return;
                    }

                    OnEnteringMode(state);

                    // Setup runs before Enter, and the previous mode stays current while the new
                    // one enters, so a failed enter leaves it in place.
                    state.Setup();
                    var res = false;
                    await ExecuteSafe(async () =>
                    {
                        res = await enterFunc(state).ConfigureAwait(false);
                    }).ConfigureAwait(false);

                    if (res)
                    {
                        if (CurrentMode != null)
                        {
                            OnExitingMode(CurrentMode);
                            // The old mode is exited and torn down only after the new one has
                            // entered successfully.
                            await ExecuteSafe(CurrentMode.Exit).ConfigureAwait(false);
                            CurrentMode.TearDown();
                        }

                        CurrentMode = state;
                        // The public event fires before the OnEnteredMode override.
                        EnteredMode(CurrentMode);
                        OnEnteredMode(CurrentMode);

                        Log.Debug("Enter finished ");
                    }
                    else
                    {
                        Log.Debug("Enter failed");

                        // On failure the new mode's handlers are released and OnEnteredMode(null)
                        // is called, although CurrentMode still holds the previous mode.
                        state.TearDown();

                        OnExitingMode(state);
                        OnEnteredMode(null);
                    }
                }
                catch (Exception e)
                {
                    Log.Error("Exception on entering mode " + typeof(TState).Name, e);
                    // The exception is logged and rethrown; the finally block still clears the
                    // flag, so later changes are not blocked.
                    throw;
                }
                finally
                {
                    _changingMode = 0;
                }
            }
        }

        protected virtual void OnEnteredMode(IControllerMode currentMode)
        {
        }

        public async Task ExitCurrentMode()
        {
            using (Operation.Context.ViewContext.SpinningSection())
            {
                if (Interlocked.CompareExchange(ref _changingMode, 1, 0) != 0)
                {
                    Log.Info("Changing mode in progress, ignore exiting ");
                    return;
                }

                try
                {
                    if (CurrentMode == null)
                    {
                        return;
                    }

                    Log.Info("Exiting " + CurrentMode.GetType().Name);
                    OnExitingMode(CurrentMode);
                    // Teardown comes before Exit here, the reverse of the order EnterModeInner
                    // uses for the mode it replaces.
                    CurrentMode.TearDown();

                    await ExecuteSafe(CurrentMode.Exit).ConfigureAwait(false);
                    
                    ExitedMode(CurrentMode);

                    // With CurrentMode null, a following EnterMode of any mode goes through the
                    // full switch.
                    CurrentMode = null;
                    OnEnteredMode(null);

                    Log.Debug("Exit finished ");
                }
                catch (Exception e)
                {
                    Log.Error("Exception on execiting current mode ", e);
                    throw;
                }
                finally
                {
                    _changingMode = 0;
                }
            }
        }
    }
}
