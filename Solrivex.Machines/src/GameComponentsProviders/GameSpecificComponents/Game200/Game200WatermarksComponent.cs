/*
 * Drives the per-cell watermark holders in the game scene, finding them by ids built from reel and
 * line. Create activates one holder and writes its group's total win, and Recover recreates every
 * watermark from the current response. Reset returns all holders to their default state and clears
 * their text.
 */
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Pulse;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game200
{
    internal class Game200WatermarksComponent : ExtendedSlotGameComponentProvider
    {
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private readonly Node _root;
        
        private const string WatermarkHolderPattern = "watermark_holder_{0}_{1}";

        public Game200WatermarksComponent(ServiceContainer container) : base(container)
        {
            _reelsEngine = (MultiSceneReelsEngineV2) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _root = container.GetService<ISlotGame>().GameNode;
        }

        public void Reset()
        {
            // Visits every reel and line cell of the reel config, so each cell needs a holder in
            // the scene.
            for (var reel = 0; reel < _reelsEngine.ReelConfig.ReelCount; reel++)
            {
                for (var line = 0; line < _reelsEngine.ReelConfig.LineCount; line++)
                {
                    var holder = _root.FindById(string.Format(WatermarkHolderPattern, reel, line));
                    holder.SendEvent("default_watermark");
                    // Passing 0 makes SetValue blank the text.
                    Game200HelperComponent.SetValue(holder, "icon_txt", 0);
                }
            }
        }
        
        public void Update(SpecialSymbolGroup group)
        {
            Create(group);
        }

        /// <summary>
        /// The holder is chosen by the group's first position only, so a group covering several
        /// cells marks just one holder.
        /// </summary>
        public void Create(SpecialSymbolGroup group)
        {
            var reel = _reelsEngine.GetReelByPosition(group.FirstPosition);
            var line = _reelsEngine.GetLineByPosition(group.FirstPosition);
            var holder = _root.FindById(string.Format(WatermarkHolderPattern, reel, line));
            holder.SendEvent("activate");

            // Values of 0.1 or less leave the text blank.
            var totalWin = group.TotalJackPotWin.Value;
            
            Game200HelperComponent.SetValue(holder, "icon_txt", totalWin);
        }

        public void Recover()
        {
            // Reads the groups marked SymbolPrice with the Watermark subtype from CurrentResponse
            // and reactivates the holder of each.
            var watermarks = GetSpecialSymbolsByMarkerAndSubtype(
                CurrentResponse,
                "SymbolPrice",
                Game200Constants.WatermarkPrize);

            foreach (var watermark in watermarks)
            {
                Create(watermark);
            }
        }
    }
}
