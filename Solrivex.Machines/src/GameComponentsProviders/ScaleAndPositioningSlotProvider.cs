/*
 * A scale provider that applies a scale factor, then moves the background, slot node, logo and any
 * progressive scene by the same vertical offset of one sixteenth of the game height.
 */
using System;
using Pulse;
using ReelEngine.DefaultGame;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class ScaleAndPositioningSlotProvider : ScaleSlotProvider
    {
        private const float OffsetDenominator = 16f;

        public ScaleAndPositioningSlotProvider(ServiceContainer container, float scaleNumber = 0.875f): base(container, false, true)
        {
            ApplyScale(scaleNumber);

            // Example: a height of 1080 gives 67.5, which Math.Round rounds to the even value 68.
            var yOffset = (float) Math.Round(GameCoordinateSystem.Height / OffsetDenominator);
            var offsetPosition = new Vector2D(0, yOffset);

            _resourceProvider.Background.TransformModel.Position -= offsetPosition;
            _resourceProvider.SlotNode.TransformModel.Position -= offsetPosition;
            LogoNode.TransformModel.Position -= offsetPosition;

            if (_progressiveBonusActionsProvider != null)
            {
                _progressiveBonusActionsProvider.ProgressiveScene.TransformModel.Position -= offsetPosition;
            }
        }
    }
}
