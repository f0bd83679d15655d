/*
 * Plays the lobby background sound at a requested volume while an executable marked with
 * PlayLobbySoundAttribute runs, and restores the earlier state afterwards. BeforeExecutionInner
 * records whether the sound was playing and at what volume, then fades or jumps to the attribute
 * volume; AfterExecutionInner reverses this from the recorded values. Both hooks act only when no
 * machine is active, and both resolve ILobbySounds lazily from the lifetime scope. They share one
 * frame-driven ActionActivator, so a new fade stops the previous one. The recorded state is a
 * single pair of fields, so each After uses whatever the latest Before stored.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Operations;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;

namespace Solrivex.Features.Common.ExecutionWrappers
{
    public class PlayLobbySoundExecutionWrapper : AttributedExecutionWrapper
    {
        private readonly ILifetimeScope _lifetimeScope;
        private readonly IAppState _appState;

        /// <summary>
        /// Cached after the first successful resolve; stays null while ILobbySounds is not
        /// registered.
        /// </summary>
        private ILobbySounds _lobbySounds;
        private ActionActivator _fadeSoundActionActivator;
        /// <summary>
        /// Captured by BeforeExecutionInner and restored by AfterExecutionInner; the 1f default is
        /// what After uses if no Before has captured a volume yet.
        /// </summary>
        private bool _originalSoundWasPlayed;
        private float _originalSoundVolume = 1f;

        protected override List<Type> SupportedAttributes { get; } = new List<Type>
        {
            typeof(PlayLobbySoundAttribute)
        };

        public PlayLobbySoundExecutionWrapper(ILifetimeScope lifetimeScope, IAppState appState)
        {
            _lifetimeScope = lifetimeScope;
            _appState = appState;
        }

        protected override void BeforeExecutionInner(object executable)
        {
            if (_appState.ActiveMachine == null)
            {
                ILobbySounds lobbySounds = GetLobbySounds();
                if (lobbySounds == null)
                {
                    return;
                }

                _originalSoundWasPlayed = lobbySounds.IsBgSoundPlaying;
                _originalSoundVolume = lobbySounds.SoundVolume;

                // GetAttribute ignores inherited attributes, so a type that matched only through a
                // base class falls into the else branch below.
                PlayLobbySoundAttribute attr = GetAttribute<PlayLobbySoundAttribute>(executable);
                if (attr != null)
                {
                    ActionActivator fadeActionActivator = GetFadeActionActivator();
                    if (attr.FadeDuration > 0 && fadeActionActivator != null)
                    {
                        // Stopping first cancels a fade still running, such as a fade-out started
                        // by a previous After, before its action is replaced.
                        fadeActionActivator.Stop();
                        // Example: with the sound stopped and an attribute volume of 0.5, the
                        // first step mutes and resumes the sound, then the volume rises from 0 to
                        // 0.5 over FadeDuration; if the sound was already playing at 0.8, it only
                        // moves from 0.8 to 0.5.
                        fadeActionActivator.Action = new SequenceAction(
                            new FuncIntervalAction(
                                () =>
                                {
                                    if (!_originalSoundWasPlayed)
                                    {
                                        lobbySounds.SetVolume(0);
                                        lobbySounds.ResumeSound();
                                    }
                                }, true),
                            new InterpolateIntervalAction<float>().WithParameters
                            (
                                attr.FadeDuration,
                                _originalSoundWasPlayed ? _originalSoundVolume : 0,
                                attr.LobbySoundVolume,
                                MathHelper.LinearInterpolation,
                                value =>
                                {
                                    // Resolves through GetLobbySounds on every step, which returns
                                    // the cached instance once one exists.
                                    GetLobbySounds()?.SetVolume(value);
                                }
                            )
                        );
                        fadeActionActivator.Start();
                    }
                    else
                    {
                        // Taken when no fade is requested or no FramePulse is available; the
                        // volume changes at once.
                        lobbySounds.SetVolume(attr.LobbySoundVolume);
                        if (!_originalSoundWasPlayed)
                        {
                            lobbySounds.ResumeSound();
                        }
                    }
                }
                else
                {
                    // With no attribute values to apply, the sound is only resumed at its current
                    // volume.
                    lobbySounds.ResumeSound();
                }
            }
        }

        protected override void AfterExecutionInner(object executable)
        {
            if (_appState.ActiveMachine == null)
            {
                ILobbySounds lobbySounds = GetLobbySounds();
                if (lobbySounds == null)
                {
                    return;
                }

                PlayLobbySoundAttribute attr = GetAttribute<PlayLobbySoundAttribute>(executable);
                if (attr != null)
                {
                    ActionActivator fadeActionActivator = GetFadeActionActivator();
                    if (attr.FadeDuration > 0 && fadeActionActivator != null)
                    {
                        fadeActionActivator.Stop();
                        // Mirror of the fade-in. Example: attribute volume 0.5, sound originally
                        // stopped at 0.8: the volume falls from 0.5 to 0, is then reset to 0.8,
                        // and the sound is suspended, so a later resume plays at the former level.
                        fadeActionActivator.Action = new SequenceAction(
                            new InterpolateIntervalAction<float>().WithParameters
                            (
                                attr.FadeDuration,
                                attr.LobbySoundVolume,
                                _originalSoundWasPlayed ? _originalSoundVolume : 0f,
                                MathHelper.LinearInterpolation,
                                value =>
                                {
                                    GetLobbySounds()?.SetVolume(value);
                                }
                            ),
                            new FuncIntervalAction(
                                () =>
                                {
                                    lobbySounds.SetVolume(_originalSoundVolume);
                                    if (!_originalSoundWasPlayed)
                                    {
                                        lobbySounds.SuspendSound();
                                    }
                                }, true)
                        );
                        fadeActionActivator.Start();
                    }
                    else
                    {
                        // Suspending only when the sound was not playing before leaves a sound
                        // that was already playing running at its recorded volume.
                        lobbySounds.SetVolume(_originalSoundVolume);
                        if (!_originalSoundWasPlayed)
                        {
                            lobbySounds.SuspendSound();
                        }
                    }
                }
                else
                {
                    // Before did not change the volume in this case, so only the playing state is
                    // restored.
                    if (!_originalSoundWasPlayed)
                    {
                        lobbySounds.SuspendSound();
                    }
                }

            }
        }

        private ILobbySounds GetLobbySounds()
        {
            if (_lobbySounds != null)
            {
                return _lobbySounds;
            }
            // Checking IsRegistered first makes a missing registration yield null rather than a
            // resolve exception.
            if (_lifetimeScope.IsRegistered<ILobbySounds>())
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
            // The activator runs on the lobby sounds' FramePulse, so fades advance with frames. It
            // stays null, and changes apply at once, until lobby sounds with a pulse can be
            // resolved.
            IFramePulse framePulse = GetLobbySounds()?.FramePulse;
            if (framePulse != null)
            {
                _fadeSoundActionActivator = new ActionActivator(framePulse);
            }
            return _fadeSoundActionActivator;
        }

    }
}
