/*
 * Tracks feature wins: it adds amounts for the current spin, reduces the remainder, locks balance,
 * and reports or resets the saved win. As a post-spin updater it also processes spin responses.
 */
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent 
{
    public interface IFeatureWinHolder : IPostSpinUpdaterComponent
    {
        bool HasFeatureWin { get; }
        double GetCurrentFeatureWin();
        void ResetSavedWin();
        void AddFeatureWinForCurrentSpin(double win);
        void ReduceRemainingFeatureWin(double win);
        void LockBalance(double win);
    }
}
