/*
 * Registers an IGameConfigProvider, built as ExtendedGameConfigProvider<T> with the container's
 * content manager provider, for a feature config type derived from BaseSlotFeatureConfig.
 */
using System;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Machines.Slots.GameComponents;

namespace Solrivex.Machines.Slots.SlotGameExtensions.SlotExtensions
{
    public class SlotConfigExtension<T> : ISlotExtension
        where T : BaseSlotFeatureConfig
    {
        public Type[] GetInitialRequiredTypes()
        {
            // Nothing needs to exist beforehand, so the extension only contributes its factory.
            return new Type[0];
        }

        public ReusableComponent[] GetExtensionComponents()
        {
            return new[]
            {
                new ReusableComponent(typeof(IGameConfigProvider), (c) => new ExtendedGameConfigProvider<T>(c, c.GetService<ISlotContentManagerProvider>()))
            };
        }
    }
}
