/*
 * Lowers slot sounds while an executable tagged SuspendGameSounds runs and restores them
 * afterwards, but only while a machine is active. Each call looks up the first active
 * ISlotSoundController and passes it the attribute's volume and fade duration. With no active
 * machine or no such controller, nothing happens.
 */
using Solrivex.Common.Controllers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Features.Common.ExecutionWrappers
{
    /// <exclude />
    public class SuspendGameSoundsExecutionWrapper : AttributedExecutionWrapper
    {
        protected override List<Type> SupportedAttributes { get; } = new List<Type>() { typeof(SuspendGameSoundsAttribute) };

        private readonly IAppState _appState;
        private readonly IControllerRegistry _controllerRegistry;

        public SuspendGameSoundsExecutionWrapper(IAppState appState, IControllerRegistry controllerRegistry)
        {
            _appState = appState;
            _controllerRegistry = controllerRegistry;
        }

        protected override void BeforeExecutionInner(object executable)
        {
            if (_appState.ActiveMachine != null)
            {
                
                // The controller is looked up again in After rather than kept, so each half uses
                // whichever controller is active at that moment.
                var gameController = _controllerRegistry.GetActiveControllers().OfType<ISlotSoundController>().FirstOrDefault();
                // Read without a null check once a controller exists, so the executable must carry
                // SuspendGameSoundsAttribute.
                var attribute = GetAttribute<SuspendGameSoundsAttribute>(executable);

                if (gameController != null)
                {
                    gameController.SuspendSlotSounds(attribute.SoundVolume, attribute.FadeDuration);
                }
            }
        }

        protected override void AfterExecutionInner(object executable)
        {
            if (_appState.ActiveMachine != null)
            {
                var gameController = _controllerRegistry.GetActiveControllers().OfType<ISlotSoundController>().FirstOrDefault();
                var attribute = GetAttribute<SuspendGameSoundsAttribute>(executable);

                if (gameController != null)
                {
                    // Resume gets the same volume and fade as the suspend, for example the
                    // defaults 0 and 300 ms.
                    gameController.ResumeSlotSounds(attribute.SoundVolume, attribute.FadeDuration);
                }
            }
        }
    }
}
