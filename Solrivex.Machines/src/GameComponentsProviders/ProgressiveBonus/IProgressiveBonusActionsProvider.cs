/*
 * Defines the contract for a progressive bonus feature. It hands out actions for the icon,
 * moving-scene, progressive-scene and reset steps, and exposes the scenes, the current step and a
 * finished flag. It also supports recovery, enabling and teardown through IDisposable.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus
{
    using System;
    using Pulse.Actions;
    using Pulse.Scene;

    public interface IProgressiveBonusActionsProvider : IDisposable
    {
        void OnExit();

        event Action OnStop;

        AbstractAction IconAnimationAction(int position);

        AbstractAction MovingSceneAction(int position);

        /// <summary>
        /// The caller supplies the symbol id and its win amount; the returned action is for the
        /// caller to run.
        /// </summary>
        AbstractAction ProgressiveSceneAction(int symbolId, double symbolWin);

        AbstractAction ResetAction();

        void Reset();

        void EnableFeature(bool enable);

        void ProgressiveRecovery(int step, double currentWin, bool resetWhenCollectingComplete);

        Node ProgressiveScene { get; }

        Node MovingScene { get; }

        int CurrentStep { get; }

        bool ProgressFinished { get; }

        void HideMovingScene();

        void StopAllAnimations(string _featureMarker);
    }
}
