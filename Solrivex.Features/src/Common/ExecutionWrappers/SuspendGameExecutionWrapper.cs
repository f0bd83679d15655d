/*
 * Suspends the running game around an executable tagged SuspendGame or SuspendAll. Before
 * execution, if a machine is active, it can hand the machine's sound to the operation and then
 * deactivates the game. After execution it moves the sound back and reactivates the game. Both
 * halves re-check ActiveMachine, so with no active machine neither side does anything.
 */
using Solrivex.Common.Operations;
using System;
using System.Collections.Generic;

namespace Solrivex.Features.Common.ExecutionWrappers
{
    /// <exclude />
    public class SuspendGameExecutionWrapper : AttributedExecutionWrapper
    {
        protected override List<Type> SupportedAttributes { get; } = new List<Type>() { typeof(SuspendAllAttribute), typeof(SuspendGameAttribute) };

        private readonly IAppState _appState;

        public SuspendGameExecutionWrapper(IAppState appState)
        {
            _appState = appState;
        }

        protected override void BeforeExecutionInner(object executable)
        {
            if (_appState.ActiveMachine != null)
            {
                // Null for an executable tagged only with SuspendAll; the game is then deactivated
                // without moving its sound.
                var suspendGameAttribute = GetAttribute<SuspendGameAttribute>(executable);
                if (suspendGameAttribute != null)
                {
                    if (suspendGameAttribute.KeepSounds)
                    {
                        // Only an OperationBase can take over the machine's sound; other
                        // executables skip the move but still deactivate the game.
                        var operation = executable as OperationBase;
                        if (operation != null)
                        {
                            _appState.MoveActiveMachineSoundToOperation(operation);
                        }
                    }
                }
                _appState.DeactivateGame();
            }
        }

        protected override void AfterExecutionInner(object executable)
        {
            if (_appState.ActiveMachine != null)
            {
                var suspendGameAttribute = GetAttribute<SuspendGameAttribute>(executable);
                if (suspendGameAttribute != null)
                {
                    if (suspendGameAttribute.KeepSounds)
                    {
                        // Runs whenever KeepSounds is set, whether or not Before found an
                        // OperationBase to move the sound to.
                        _appState.MoveActiveMachineSoundToGameOperation();
                    }
                }
                _appState.ActivateGame();
            }
        }
    }
}
