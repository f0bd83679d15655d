/*
 * Chooses the reel layout used for fake reel icons from the current spin response and passes it to
 * the icon enumerator. A response with a spinning reel id uses "staticConfig_" plus that id.
 * Otherwise it uses "staticConfig", which some free spin cases replace with a group's reels from
 * the game config controller.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99 {
    public class Game99FakeReelReplacerProvider : FakeReelReplacerProvider {
        public Game99FakeReelReplacerProvider(ServiceContainer container) : base(container){}

        protected override void NewIconsDependOnSpin()
        {
            int[][] configReels;
            // For example, a spinning reel id of 3 selects the fake config "staticConfig_3".
            if(_gameStateMachine.CurrentResponse.SpinningReelId != null) 
                configReels = _gameConfigProvider.GameConfig.GetFakeConfig($"staticConfig_{_gameStateMachine.CurrentResponse.SpinningReelId}");
            else {
                configReels = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig");
                // During a free spin group that has neither just started nor just switched, the
                // icons use that group's own reels.
                if(_gameStateMachine.CurrentResponse.IsFreeSpins 
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" 
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched") 
                {
                    var controller = _container.GetService<GameConfigController>();
                    // If the config controller is missing, the static config stays in place. The
                    // same holds in each branch below.
                    if(controller != null) 
                    {
                        configReels = controller.GetReelsByFreeSpinsName( _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name );
                    }
                }
                else if(_gameStateMachine.CurrentResponse.IsFreeSpins 
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free" 
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched") 
                {
                    // A switch into the "free" group still uses the freeRespin reels.
                    var controller = _container.GetService<GameConfigController>();
                    if(controller != null) 
                    {
                        configReels = controller.GetReelsByFreeSpinsName( "freeRespin" );
                    }
                }
                else if(_gameStateMachine.CurrentResponse.IsFreeSpins 
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeSpinsMermaidMap" 
                    && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched") 
                {
                    // A switch into the mermaid map group also uses the freeRespin reels.
                    var controller = _container.GetService<GameConfigController>();
                    if(controller != null) 
                    {
                        configReels = controller.GetReelsByFreeSpinsName( "freeRespin" );
                    }
                }
                else if(_gameStateMachine.CurrentResponse.IsFakeResponse 
                    && _gameStateMachine.PreviousResponse?.FreeSpinsInfo?.Name == "freeRespin") 
                {
                    // A fake response that follows a freeRespin spin reuses that previous group's
                    // reels, which here are always the freeRespin reels.
                    var controller = _container.GetService<GameConfigController>();
                    if(controller != null) 
                    {
                        configReels = controller.GetReelsByFreeSpinsName( _gameStateMachine.PreviousResponse.FreeSpinsInfo.Name );
                    }
                }
            }

            // The chosen layout is always passed on, including the static config when no branch
            // replaced it.
            _iconEnumerator.SetSpinedReels(configReels);
        }
    }
}
