/*
 * Suspends and resumes slot sounds in one of two ways: it stops or restarts them at once, or it
 * fades the volume of the background sound players over a set time. Both public methods get the
 * reel sound model and the base sound controller from the operation's service container. They then
 * do the sound work on the game's context through ContextMarshaller. All fades share one lazily
 * created ActionActivator driven by the game view's frame pulse. Each new fade stops the running
 * one before replacing its action, so a resume can cut into a suspend fade.
 */
using System;
using Solrivex.Common.Controllers;
using Solrivex.Features.Common;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines
{
	public class GameController : OperationControllerBase<GameOperation, Node>, ISlotSoundController
	{
		/// <summary>
		/// Shared fade driver, created on first use by GetFadeActionActivator and reused so that a
		/// later fade can stop an earlier one.
		/// </summary>
		ActionActivator _fadeSoundActionActivator;

		public GameController(Node view, GameOperation operation)
			: base(view, operation)
		{
		}

		public void SuspendSlotSounds(float volume = 0, int fadeDurationMs = 0)
		{
			// The null-conditional lookups leave either controller null when the container or the
			// service is absent, and each later use checks for null.
			var reelSlotSoundController = Operation.SlotServiceContainer?.GetService<IReelSoundModelProvider>()?.RegularSpinsSoundModel;
			var baseSlotSoundController = Operation.SlotServiceContainer?.GetService<BaseSlotSoundController>();

			// A positive duration fades the volume without stopping any sound; zero or a negative
			// value stops the spin and background sounds at once.
			if (fadeDurationMs > 0)
			{
				ContextMarshaller.Marshal(View.Game, () =>
				{
					var actionActivator = GetFadeActionActivator();
					if (fadeDurationMs > 0 && actionActivator != null)
					{
						actionActivator.Stop();
						// Interpolates from 1 down to the target volume; for example, 500 ms to 0
						// makes SetVolume receive values falling from 1 to 0 as the action
						// advances.
						actionActivator.Action = new InterpolateIntervalAction<float>().WithParameters(
							fadeDurationMs, 1, volume, MathHelper.LinearInterpolation, (value) => SetVolume(value, reelSlotSoundController, baseSlotSoundController));
						actionActivator.Start();
					}
					else
					{
						// No activator means there is no frame pulse to drive a fade, so the
						// target volume is applied immediately.
						SetVolume(volume, reelSlotSoundController, baseSlotSoundController);
					}
				});
			}
			else
			{
				SuspendSounds(reelSlotSoundController, baseSlotSoundController);
			}
		}

		/// <summary>
		/// Applies the volume to every SoundPlayerNode under the current background sound, so only
		/// background audio changes level.
		/// </summary>
		private void SetVolume(float volume, IReelSoundModel reelSlotSoundController, BaseSlotSoundController baseSlotSoundController)
		{
			if (baseSlotSoundController != null)
			{
				var bgSoundNodes = baseSlotSoundController.CurrentBackgroundSound.FindByType<SoundPlayerNode>();
				foreach (var soundPlayerNode in bgSoundNodes)
					soundPlayerNode.SoundModel.Volume = volume;
			}
		}

		void SuspendSounds(IReelSoundModel reelSlotSoundController, BaseSlotSoundController baseSlotSoundController)
		{
			// The stop calls run on the game's context instead of the caller's.
			ContextMarshaller.Marshal(View.Game, () =>
			{
				if (reelSlotSoundController != null)
				{
					reelSlotSoundController.StartSpinSound.Stop("stop_sound");
				}
				if (baseSlotSoundController != null)
				{
					baseSlotSoundController.StopBackgroundSound();
				}
			});
		}

		void ResumeSounds(IReelSoundModel reelSlotSoundController, BaseSlotSoundController baseSlotSoundController)
		{
			ContextMarshaller.Marshal(View.Game, () =>
			{
				if (baseSlotSoundController != null)
				{
					baseSlotSoundController.PlayBackgroundSound();
				}
			});
		}

		public void ResumeSlotSounds(float startVolume = 0, int fadeDurationMs = 0)
		{
			var reelSlotSoundController = Operation.SlotServiceContainer?.GetService<IReelSoundModelProvider>()?.RegularSpinsSoundModel;
			var baseSlotSoundController = Operation.SlotServiceContainer?.GetService<BaseSlotSoundController>();

			if (fadeDurationMs > 0)
			{
				ContextMarshaller.Marshal(View.Game, () =>
				{
					var actionActivator = GetFadeActionActivator();
					if (fadeDurationMs > 0 && actionActivator != null)
					{
						actionActivator.Stop();
						// Mirrors the suspend fade by rising from startVolume to 1; for example,
						// 0.2 over 300 ms climbs from 0.2 to full volume.
						actionActivator.Action = new InterpolateIntervalAction<float>().WithParameters(
							fadeDurationMs, startVolume, 1, MathHelper.LinearInterpolation, (value) => SetVolume(value, reelSlotSoundController, baseSlotSoundController));
						actionActivator.Start();
					}
					else
					{
						// With no frame pulse available, the volume jumps straight to full.
						SetVolume(1, reelSlotSoundController, baseSlotSoundController);
					}
				});
			}
			else
			{
				ResumeSounds(reelSlotSoundController, baseSlotSoundController);
			}
		}

		ActionActivator GetFadeActionActivator()
		{
			// If the frame pulse is null, nothing is cached, so a later call tries again to create
			// the activator.
			if (_fadeSoundActionActivator != null)
				return _fadeSoundActionActivator;
			var framePulse = Operation.GameView.FramePulse;
			if (framePulse != null)
				_fadeSoundActionActivator = new ActionActivator(framePulse);
			return _fadeSoundActionActivator;
		}
	}
}
