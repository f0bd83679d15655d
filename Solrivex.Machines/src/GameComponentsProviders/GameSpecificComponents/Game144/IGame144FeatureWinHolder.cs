using System;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144
{
    /// <summary>
    /// Holds and provides logics for displaying feature wins
    /// </summary>
    public interface IGame144FeatureWinHolder
    {
        /// <summary>
        /// Indicates that current response has some features that obtained win.
        /// </summary>
        Boolean HasFeatureWin { get;}
        
        /// <summary>
        /// Actual win for the holden feature. If fetures call this method that win will be added instantly.
        /// </summary>
        /// <returns>Current feature win without supresion</returns>
        Double GetCurrentFeatureWin();
        
        /// <summary>
        /// Reset saved to holder win.
        /// </summary>
        void ResetSavedWin();

        /// <summary>
        /// Add win from currrent spin. This method create initial win for game140 collect feature.
        /// </summary>
        void AddFeatureWinForCurrentSpin(Double win);

        /// <summary>
        /// Freeze balance update until some special event occured.
        /// </summary>
        void FreezeBalanceWin(Double win);

        /// <summary>
        /// Reduce feature win amount. This logic exsist only for game #144
        /// </summary>
        void ReduceRemainingFeatureWin(Double win);
        
        /// <summary>
        /// Obtain win from response.
        /// </summary>
        void ProcessResponse(ISpinResponse spinResponse);
    }
}
