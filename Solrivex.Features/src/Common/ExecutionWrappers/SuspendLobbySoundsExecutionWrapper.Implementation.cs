/*
 * Dims or silences lobby sounds around an executable, acting only when no machine is active. When
 * a SuspendLobbySoundsAttribute gives a volume above 0, the lobby volume fades from 1 down to that
 * level after a pause, then fades back to 1 when execution ends. Otherwise, for example with only
 * SuspendAll or with volume 0, the lobby sound is suspended and resumed outright. ILobbySounds and
 * one shared fade activator are created on first need and cached.
 */
using Autofac;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using System;
using System.Collections.Generic;

namespace Solrivex.Features.Common.ExecutionWrappers
{
    /// <exclude />
    public class SuspendLobbySoundsExecutionWrapper : AttributedExecutionWrapper
    {
        protected override List<Type> SupportedAttributes { get; } = new List<Type>() { typeof(SuspendAllAttribute), typeof(SuspendLobbySoundsAttribute) };

        private readonly ILifetimeScope _lifetimeScope;
        private readonly IAppState _appState;

        /// <summary>
        /// Stays null, and is queried again on each call, until ILobbySounds is registered in the
        /// scope.
        /// </summary>
        private ILobbySounds _lobbySounds;
        /// <summary>
        /// One instance is reused, so Stop can cancel an unfinished fade before the next one is
        /// set.
        /// </summary>
        private ActionActivator _fadeSoundActionActivator;

        public SuspendLobbySoundsExecutionWrapper(ILifetimeScope lifetimeScope, IAppState appState)
        {
            _lifetimeScope = lifetimeScope;
            _appState = appState;
        }

        protected override void BeforeExecutionInner(object executable)
        {
            if (_appState.ActiveMachine == null)
            {
                var suspendSoundsAttribute = GetAttribute<SuspendLobbySoundsAttribute>(executable);
                // A volume of 0 takes the else branch, so a full mute uses SuspendSound instead of
                // a fade to 0.
                if (suspendSoundsAttribute != null && suspendSoundsAttribute.LobbySoundVolume > 0)
                {
                    var fadeOutActivator = GetFadeActionActivator();
                    if (suspendSoundsAttribute.FadeDuration > 0 && fadeOutActivator != null)
                    {
                        // Stopping before the Action is replaced keeps a running fade from writing
                        // the volume after the new one starts.
                        fadeOutActivator.Stop();
                        // Example with the default pause and fade of 300 ms and a volume of 0.4:
                        // the volume waits 300 ms, then moves linearly from 1 to 0.4 over 300 ms.
                        fadeOutActivator.Action = new SequenceAction(
                            new EmptyIntervalAction(suspendSoundsAttribute.PauseBeforeFade),
                            new InterpolateIntervalAction<float>().WithParameters(suspendSoundsAttribute.FadeDuration, 1, suspendSoundsAttribute.LobbySoundVolume, MathHelper.LinearInterpolation,
                        (value) =>
                            {
                                GetLobbySounds()?.SetVolume(value);
                            })
                        );

                        fadeOutActivator.Start();
                    }
                    else
                    {
                        // Taken when FadeDuration is 0 or no activator exists because no
                        // FramePulse is available; the volume jumps straight to the target.
                        GetLobbySounds()?.SetVolume(suspendSoundsAttribute.LobbySoundVolume);
                    }
                }
                else
                {
                    GetLobbySounds()?.SuspendSound();
                }
            }
        }

        protected override void AfterExecutionInner(object executable)
        {
            if (_appState.ActiveMachine == null)
            {
                var suspendSoundsAttribute = GetAttribute<SuspendLobbySoundsAttribute>(executable);
                if (suspendSoundsAttribute != null && suspendSoundsAttribute.LobbySoundVolume > 0)
                {
                    var fadeOutActivator = GetFadeActionActivator();
                    if (suspendSoundsAttribute.FadeDuration > 0 && fadeOutActivator != null)
                    {
                        fadeOutActivator.Stop();
                        // The restore fade has no pause: it runs from LobbySoundVolume back to 1
                        // over FadeDuration.
                        fadeOutActivator.Action = new InterpolateIntervalAction<float>().WithParameters(suspendSoundsAttribute.FadeDuration, suspendSoundsAttribute.LobbySoundVolume, 1, MathHelper.LinearInterpolation,
                        (value) =>
                        {
                            GetLobbySounds()?.SetVolume(value);
                        });
                        fadeOutActivator.Start();
                    }
                    else
                    {
                        GetLobbySounds()?.SetVolume(1);
                    }
                }
                else
                {
                    // Pairs with the SuspendSound call in BeforeExecutionInner for attributes
                    // without a positive volume.
                    GetLobbySounds()?.ResumeSound();
                }
            }
        }

        private ILobbySounds GetLobbySounds()
        {
            if (_lobbySounds != null)
            {
                return _lobbySounds;
            }

            // Checking registration first returns null instead of letting Resolve throw when
            // ILobbySounds is absent.
            if (_lifetimeScope.IsRegistered(typeof(ILobbySounds)))
            {
                _lobbySounds = _lifetimeScope.Resolve<ILobbySounds>();
                return _lobbySounds;
            }

            return null;
        }

        private ActionActivator GetFadeActionActivator()
        {
            if (_fadeSoundActionActivator != null)
            {
                return _fadeSoundActionActivator;
            }

            // Without lobby sounds or a FramePulse, nothing is cached and null is returned, so
            // later calls try again.
            var framePulse = GetLobbySounds()?.FramePulse;
            if (framePulse != null)
            {
                _fadeSoundActionActivator = new ActionActivator(framePulse);
            }

            return _fadeSoundActionActivator;
        }
    }
}
