/*
 * Creates the action that starts a spin for a given spin mode. It uses the reels engine, game
 * state machine, regular-spin sound model and game config, which the constructor resolves once
 * from the container, so these services must be registered first.
 */
using Pulse;
using Pulse.Actions;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.Actions;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
  ///<inheritdoc cref="ISpinActionProvider"/>
  public class SpinActionProvider : ISpinActionProvider
  {
    private readonly ServiceContainer _container;
    protected readonly ReelsEngine _reelsEngine;
    protected readonly IReelSoundModel _regularSpinSoundModel;

    protected readonly IGameConfig _config;
    protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

    protected readonly bool _useSounds;

    public SpinActionProvider(ServiceContainer container, bool useSounds = true)
    {
      _container = container;
      // The registered slot game engine must be a ReelsEngine, or this cast throws.
      _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
      _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
      _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

      _config = container.GetService<IGameConfigProvider>().GameConfig;

      _useSounds = useSounds;
    }

    #region ISpinActionProvider

    public virtual AbstractAction GetStartSlotAction(SpinMode spinMode)
    {
      // Spin gets a SpinAction with the regular and free spin configs. ReSpin gets a RespinAction
      // that also takes the container and the respin config, with true as its last argument.
      switch (spinMode)
      {
        case SpinMode.Spin:
          return new SpinAction(_reelsEngine, _gameStateMachine, _config.RegularSpinConfig, _config.FreeSpinConfig, _regularSpinSoundModel, _useSounds);
        case SpinMode.ReSpin:
          return new RespinAction(_container, _reelsEngine, _gameStateMachine, _config.RegularSpinConfig, _config.FreeSpinConfig, _config.ReSpinConfig, _regularSpinSoundModel, _useSounds, true);
      }
      // Any other mode falls through to the same SpinAction that Spin gets.
      return new SpinAction(_reelsEngine, _gameStateMachine, _config.RegularSpinConfig, _config.FreeSpinConfig, _regularSpinSoundModel, _useSounds);
    }

    #endregion
  }
}
