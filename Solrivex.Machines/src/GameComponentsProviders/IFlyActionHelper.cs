/*
 * Builds fly animations that move a loaded scene between reel icon positions, machine holder
 * positions and the HUD. The collect methods load a feature scene, by default feature.scene with
 * text field icon_txt and fly state anim. They take a value shaped by showValueOnScene,
 * isMultiplier and valueString, and return a pair of actions. Visual helpers compute start and
 * destination positions and add or remove created scenes, either directly or as actions. A
 * settable interpolation function maps start, end and a float to a position.
 */
using System;
using Pulse;
using Pulse.Actions;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public interface IFlyActionHelper
    {
        /// <summary>
        /// This property is write-only, so callers can set the function but cannot read it back.
        /// </summary>
        Func<Vector2D, Vector2D, float, Vector2D> InterpolationFunction { set; }

//      Fly actions

        AbstractAction FlyAnimation(Node flyingNode, Vector2D startPos, Vector2D endPos, int duration = 500);

        /// <summary>
        /// The default draw order of 100000 matches the defaults of CollectFromIconToMachineHolder
        /// and CollectFromIconToIcon, and is far above DrawOrderConstants values such as 1200.
        /// </summary>
        Node LoadSceneToSlot(string sceneName, bool loadFromAdditional = false, int drawOrder = 100000);

//      Collect to hud tactics

        Tuple<AbstractAction, AbstractAction> CollectSceneOnIconToHud(int pos, double value,
            bool showValueOnScene = true,
            bool isMultiplier = false,
            string featureSceneName = "feature.scene",
            string textField = "icon_txt",
            string featureFlyState = "anim",
            int duration = 0,
            string valueString = null,
            Vector2D startOffset = default(Vector2D));

        /// <summary>
        /// This method will play 'from icon center to hud' for symbol with position param, and will use offset 
        /// for other symbols (which will heve same start position as symbol with position param)
        /// </summary>
        Tuple<AbstractAction, AbstractAction> CollectSceneOnIconToHudWithCustomOffset(int pos, double value,
            Vector2D offset,
            bool showValueOnScene = true,
            bool isMultiplier = false,
            string featureSceneName = "feature.scene",
            string textField = "icon_txt",
            string featureFlyState = "anim",
            int duration = 0,
            string valueString = null);

        /// <summary>
        /// Unlike the on-icon methods, the holder-based methods default loadFromAdditional and
        /// isNeedToSwapNodeDrawOrder to true and accept an endState.
        /// </summary>
        Tuple<AbstractAction, AbstractAction> CollectFromMachineHolderToIcon(int pos, Vector2D startHolderPos,
            double value,
            bool showValueOnScene = true,
            bool isMultiplier = false,
            string featureSceneName = "feature.scene",
            string textField = "icon_txt",
            string featureFlyState = "anim",
            string valueString = null,
            bool loadFromAdditional = true,
            bool isNeedToSwapNodeDrawOrder = true,
            Vector2D endOffset = default(Vector2D),
            int duration = 0,
            string endState = null);

        /// <summary>
        /// Has the same defaults as the holder-to-icon method but takes no icon position, so the
        /// target is the HUD rather than a reel slot.
        /// </summary>
        Tuple<AbstractAction, AbstractAction> CollectFromMachineHolderToHud(Vector2D startHolderPos, double value,
            bool showValueOnScene = true,
            bool isMultiplier = false,
            string featureSceneName = "feature.scene",
            string textField = "icon_txt",
            string featureFlyState = "anim",
            string valueString = null,
            bool loadFromAdditional = true,
            bool isNeedToSwapNodeDrawOrder = true,
            Vector2D endOffset = default(Vector2D),
            int duration = 0,
            string endState = null);

        /// <summary>
        /// Has no endOffset or endState, unlike the other holder-to-icon method, and takes the
        /// position argument as a destination scene position.
        /// </summary>
        Tuple<AbstractAction, AbstractAction> CollectFromMachineHolderToIconWithOffset(int pos, Vector2D destinationScenePos,
            double value,
            bool showValueOnScene = true,
            bool isMultiplier = false,
            string featureSceneName = "feature.scene",
            string textField = "icon_txt",
            string featureFlyState = "anim",
            string valueString = null,
            bool loadFromAdditional = true,
            bool isNeedToSwapNodeDrawOrder = true,
            int duration = 0);

        /// <summary>
        /// Has the most options of the collect methods, adding a pre-fly animation name, start and
        /// end offsets, an icon-centre flag and an explicit draw order.
        /// </summary>
        Tuple<AbstractAction, AbstractAction> CollectFromIconToMachineHolder(int pos, Vector2D destinationScenePos,
            double value,
            bool showValueOnScene = true,
            bool isMultiplier = false,
            string featureSceneName = "feature.scene",
            string textField = "icon_txt",
            string featureFlyState = "anim",
            string valueString = null,
            bool loadFromAdditional = true,
            bool isNeedToSwapNodeDrawOrder = true,
            bool fromIconCenter = true,
            Vector2D startOffset = default(Vector2D),
            Vector2D endOffset = default(Vector2D),
            int duration = 0,
            string beforeFlyAnim = null,
            int drawOrder = 100000);

        /// <summary>
        /// Both endpoints are reel positions, and each endpoint has its own centre flag and offset.
        /// </summary>
        Tuple<AbstractAction, AbstractAction> CollectFromIconToIcon(int pos, int endPos,
            double value,
            bool showValueOnScene = true,
            bool isMultiplier = false,
            string featureSceneName = "feature.scene",
            string textField = "icon_txt",
            string featureFlyState = "anim",
            string valueString = null,
            bool loadFromAdditional = true,
            bool isNeedToSwapNodeDrawOrder = true,
            int duration = 0,
            int drawOrder = 100000,
            bool fromIconCenter = true,
            bool toIconCenter = true,
            Vector2D startOffset = default(Vector2D),
            Vector2D endOffset = default(Vector2D));

//      Visual helpers

        Vector2D GetStartMovingScenePosition(int positionOnReels, Vector2D offset);
        /// <summary>
        /// Resolves a position from a destination holder node, the counterpart of
        /// GetStartMovingScenePosition, which works from a reel position and an offset.
        /// </summary>
        Vector2D GetDestinationMovingScenePosition(Node destinationHolder);
        /// <summary>
        /// The name keeps the spelling Possition, and implementations must match it.
        /// </summary>
        Vector2D GetIconCenterPossitionOffset();
        /// <summary>
        /// The Action-suffixed variants below return actions instead of returning nothing.
        /// </summary>
        void AddCreatedSceneToSlot(Node scene, Vector2D initialPos, BaseNode parent = null);
        void RemoveCreatedSceneFromSlot(Node scene);
        AbstractAction AddCreatedSceneToSlotAction(Node scene, Vector2D initialPos, BaseNode parent = null);
        AbstractAction RemoveCreatedSceneFromSlotAction(Node scene);
    }
}
