/*
 * Serves as the base controller that lowers background sound while an operation's sound plays. In
 * the lobby, with no active machine, the lobby volume fades from 1 to BackgroundVolumeDuringSound,
 * holds for SoundDuration, and then fades back. Inside a machine, the first active
 * ISlotSoundController is asked to suspend slot sounds and later resume them. Timing runs on an
 * ActionActivator driven by the lobby sounds' FramePulse and created lazily. If ILobbySounds is
 * not registered or has no FramePulse, nothing changes. Subclasses set the durations and volume
 * before this OnInitialize runs, because the values are read when the sequence is built.
 */
using System;
using System.Linq;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;

namespace Solrivex.Features.Common
{
    public abstract class SoundOperationControllerBase<TOperation, TView> : OperationControllerBase<TOperation, TView>
        where TOperation : IOperation
        where TView : Node
    {
        #region Fields

        private readonly IAppState _appState;
        private readonly ILifetimeScope _lifetimeScope;
        private readonly IControllerRegistry _controllerRegistry;

        private ILobbySounds _lobbySounds;
        private ActionActivator _fadeSoundActionActivator;

        #endregion

        #region Properties

        public int FadeDuration { get; protected set; }
        public float BackgroundVolumeDuringSound { get; protected set; }
        public int SoundDuration { get; protected set; }

        #endregion

        #region ctor

        protected SoundOperationControllerBase(TView view, TOperation operation,
            IAppState appState, ILifetimeScope lifetimeScope, IControllerRegistry controllerRegistry)
            : base(view, operation)
        {
            _appState = appState;
            _lifetimeScope = lifetimeScope;
            _controllerRegistry = controllerRegistry;
        }

        #endregion

        protected override void OnInitialize()
        {
            base.OnInitialize();
            
            var actionActivator = GetFadeActionActivator();
            // With no frame pulse to drive it, no fade is scheduled.
            if (actionActivator is null)
                return;
            
            if (_appState.ActiveMachine is null)
            {
                // Stops any sequence still running before the new one replaces it.
                actionActivator.Stop();
                // For example, with BackgroundVolumeDuringSound at 0.3, the volume goes from 1 to
                // 0.3 over FadeDuration, stays there for SoundDuration, and returns from 0.3 to 1
                // over FadeDuration.
                actionActivator.Action = new SequenceAction(
                    new InterpolateIntervalAction<float>().WithParameters(
                        FadeDuration,
                        1, BackgroundVolumeDuringSound,
                        MathHelper.LinearInterpolation,
                        value => GetLobbySounds()?.SetVolume(value)),
                    new EmptyIntervalAction(SoundDuration),
                    new InterpolateIntervalAction<float>().WithParameters(
                        FadeDuration,
                        BackgroundVolumeDuringSound, 1,
                        MathHelper.LinearInterpolation,
                        value => GetLobbySounds()?.SetVolume(value))
                );
                actionActivator.Start();
            }
            else
            {
                // Only the first active slot sound controller is used; with none, the sound is
                // left as it is.
                var slotSoundController = _controllerRegistry.GetActiveControllers().OfType<ISlotSoundController>().FirstOrDefault();
                
                if (slotSoundController is null)
                    return;
                
                actionActivator.Stop();
                actionActivator.Action = new SequenceAction(
                    new FuncIntervalAction(() => slotSoundController.SuspendSlotSounds(
                        BackgroundVolumeDuringSound, FadeDuration), true), 
                    new EmptyIntervalAction(SoundDuration),
                    new FuncIntervalAction(() => slotSoundController.ResumeSlotSounds(
                        BackgroundVolumeDuringSound, FadeDuration), true)
                );
                actionActivator.Start();
            }
        }

        private ActionActivator GetFadeActionActivator()
        {
            // Cached after the first success; while the frame pulse is missing the field stays
            // null and each call retries.
            if (!(_fadeSoundActionActivator is null))
                return _fadeSoundActionActivator;
            
            var framePulse = GetLobbySounds()?.FramePulse;
            if (!(framePulse is null))
            {
                _fadeSoundActionActivator = new ActionActivator(framePulse);
            }

            return _fadeSoundActionActivator;
        }

        private ILobbySounds GetLobbySounds()
        {
            if (_lobbySounds != null)
                return _lobbySounds;

            // Checking IsRegistered first avoids the exception Autofac's Resolve throws for an
            // unregistered service; a null result is not cached, so a later registration is picked
            // up.
            if (_lifetimeScope.IsRegistered<ILobbySounds>())
            {
                _lobbySounds = _lifetimeScope.Resolve<ILobbySounds>();
                return _lobbySounds;
            }

            return null;
        }
    }
}
