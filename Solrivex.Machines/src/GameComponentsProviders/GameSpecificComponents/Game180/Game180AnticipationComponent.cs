/*
 * Drives reel anticipation for one slot game. It finds the first reel position where enough
 * trigger icons have landed, lights per-position anticipation nodes on the configured reels after
 * that point, and starts and stops the reel acceleration sound. PlayAnticipation resets a shared
 * counter of lit positions and fills it through AnimateNextPositions. Each StopAnticipation call
 * turns one position off and decrements that counter, and the default sound plays once it returns
 * to zero. Reel lists and thresholds come from GetAnticipationConfig, which switches to a named
 * free-spins config on free spins past their start.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180
{
    using System.Linq;

    using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.Constants;

    using Pulse;
    using Pulse.Scene;

    using ReelEngine.DefaultGame.GameComponents;
    using ReelEngine.GameComponents;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameConfig;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;

    using reelengine.pcl;
    using reelengine.pcl.src.GameComponentsProviders;

    public class Game180AnticipationComponent
    {
        private Node _gameNode;

        protected MultiSceneReelsEngine _reelsEngine;

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        private ServiceContainer _container;

        private bool _isAnticipationInProgress;

        /// <summary>
        /// Number of anticipation nodes currently in the "anim" state. PlayAnticipation resets it,
        /// AnimateNextPositions raises it and StopAnticipation lowers it, so the zero check there
        /// relies on each lit node being stopped exactly once.
        /// </summary>
        private int _currentlyAnticipatedIcons = 0;
        
        private readonly Game180Constants _game180Constants;

        /// <summary>
        /// Last reel number in the first anticipation reel group, read from the current config on
        /// every access; Last() throws if that group is empty.
        /// </summary>
        public int LastReelWithAnticipation => this.GetAnticipationConfig().AnticipationReels[0].Last();

        private readonly ReelSoundModel _reelSoundModel;

        public Game180AnticipationComponent(ServiceContainer container)
        {
            this._reelsEngine = (MultiSceneReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            this._gameNode = container.GetService<ISlotGame>().GameNode;
            this._container = container;
            this._gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            this._game180Constants = container.GetService<Game180Constants>();
            this._reelSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel as ReelSoundModel;
        }

        public void AnimateNextPositions(int currentReel, int currentLine)
        {
            var config = this.GetAnticipationConfig();

            for (int reel = currentReel; reel <= this._reelsEngine.ReelConfig.ReelCount; reel++)
            {
                for (int line = 0; line < this._reelsEngine.ReelConfig.LineCount; line++)
                {
                    if (reel == currentReel && line <= currentLine)
                    {
                        continue;
                    }

                    if (config.AnticipationReels[0].Contains(reel))
                    {
                        this._gameNode.FindById($"anticipation_{reel}_{line}").StateMachine.SwitchToState("anim");
                        this._currentlyAnticipatedIcons++;
                    }
                }
            }
        }

        /// <summary>
        /// Only positions on anticipation reels change the counter, so calls for other reels do
        /// nothing. The default acceleration sound plays on the call that brings the counter to
        /// exactly zero.
        /// </summary>
        public void StopAnticipation(int reel, int line)
        {
            var config = this.GetAnticipationConfig();

            if (config.AnticipationReels[0].Contains(reel))
            {
                this._gameNode.FindById($"anticipation_{reel}_{line}").StateMachine.SwitchToState("default");
                this._currentlyAnticipatedIcons--;
                if (this._currentlyAnticipatedIcons == 0)
                {
                    this._reelSoundModel.ReelAccelerationSound.Play("default");
                }
            }
        }

        /// <summary>
        /// The counter is reset before lighting so a count left from an earlier spin does not carry
        /// over. The acceleration sound starts only if at least one node was lit.
        /// </summary>
        public void PlayAnticipation(int reel, int line)
        {
            this._currentlyAnticipatedIcons = 0;
            this.AnimateNextPositions(reel, line);
            if (this._currentlyAnticipatedIcons != 0)
            {
                this._reelSoundModel.ReelAccelerationSound.Play("start");
            }
        }

        /// <summary>
        /// Returns the engine position of the icon that completes the trigger, or -1 if no icon
        /// does or if the spin is a free spin other than the started one. Icons are scanned reel by
        /// reel, top line first. Each step compares the anticipation icons counted so far, plus a
        /// fixed weight once any persistent bonus has appeared, against the minimum. With a minimum
        /// of 3 and a weight of 1, a persistent bonus that is not itself an anticipation icon,
        /// followed by two anticipation icons, returns the position of the second one.
        /// </summary>
        public int GetFirstPositionWithAnticipation()
        {
            if (this._gameStateMachine.CurrentResponse.IsFreeSpins && this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                return -1;
            }

            var config = this.GetAnticipationConfig();

            int iconsInRow = 0;
            int additionalWeightOfPersistentIcons = 0;
            bool isPersistentIconFound = false;

            for (int reel = 0; reel < this._reelsEngine.ReelConfig.ReelCount; reel++)
            {
                for (int line = 0; line < this._reelsEngine.ReelConfig.LineCount; line++)
                {
                    // The last line of the last anticipation reel is never examined. The break
                    // leaves only this reel's line loop, and because it is the last line the scan
                    // goes straight on to the next reel.
                    if (reel == this.LastReelWithAnticipation && 
                        line == this._reelsEngine.ReelConfig.LineCount - 1)
                    {
                        break;
                    }

                    int currentIcon = this._gameStateMachine.CurrentResponse.ViewReels[reel][line];

                    if (config.AnticipationIcons.Contains(currentIcon))
                    {
                        iconsInRow++;
                    }

                    // Once set, the flag stays true for the rest of the scan, so the extra weight
                    // applies at every later position.
                    isPersistentIconFound |= Game180Icons.IsPersistentBonus(currentIcon);
                    additionalWeightOfPersistentIcons = isPersistentIconFound 
                                                            ? this._game180Constants.AdditionalWeightOfPersistentIconsForAnticipation 
                                                            : 0;

                    if (iconsInRow + additionalWeightOfPersistentIcons >= config.MinIconsForAnticipation)
                    {
                        return this._reelsEngine.GetPosition(reel, line);
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Free spins other than the started one use the named config matching FreeSpinsInfo.Name,
        /// or the default anticipation config when no config has that name. The started spin and
        /// regular spins use the default.
        /// </summary>
        protected virtual IAnticipationConfig GetAnticipationConfig()
        {
            var gameConfig = this._container.GetService<IGameConfigProvider>().GameConfig;

            if (this._gameStateMachine.CurrentResponse.IsFreeSpins && this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                var namedConfig = gameConfig.GetNamedConfig(this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Name);
                return namedConfig == null ? gameConfig.AnticipationConfig : namedConfig.AnticipationConfig;
            }

            return gameConfig.AnticipationConfig;
        }
    }
}
