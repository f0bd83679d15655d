using Pulse;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game90
{
    public interface IProgressiveDestinationDataProvider
    {
        /// <summary>
        /// Id of the destination holder {1, 2}, that is in use currently to display
        /// </summary>
        int TargetNumberOfHolderId { get; set; }

        /// <summary>
        /// Returns moving scene position for the destination holder.
        /// We should move progressive scene with visual-configured value, back to the destination.
        /// </summary>
        /// <param name="destinationHolder">Destination holder</param>
        /// <returns>Moving scene position for destinationHolder</returns>
        Vector2D GetDestinationMovingScenePosition(Node destinationHolder);

        /// <summary>
        /// Returns a string for the target holder id.
        /// </summary>
        string UpdateProgressiveHolderId(int targetHolderId);

        /// <summary>
        /// Update id's and returns release scene
        /// </summary>
        /// <param name="progressiveScene">Current releasing scene</param>
        /// <param name="holderId">Currently used holder</param>
        Node UpdateProgressiveScene(Node progressiveScene, int holderId);

        /// <summary>
        /// Shows wether any module was used or not
        /// </summary>
        /// <returns><value>true</value> if any module was used, else otherwise </returns>
        bool IsAnyModuleWasOpen();

        /// <summary>
        /// Returns how many symbols should base set contains
        /// </summary>
        int GetLeftSymbolCount();

        /// <summary>
        /// Update id's and returns release scene
        /// </summary>
        /// <param name="progressiveScene">Current releasing scene</param>
        /// <param name="holderId">Currently used holder</param>
        Node UpdateDestinationHolderId(Node progressiveScene, int holderId);

        /// <summary>
        /// Updates destination target
        /// </summary>
        void UpdateTargetDestination();
    }
}
