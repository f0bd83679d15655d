/*
 * Computes the reel layout from the scene's reel start and end nodes plus the game parameters, and
 * sets the background state machines. The constructor reads the current response. In free spins it
 * derives a stage level from the Stage group, overridden by a StageUpgrade group, and picks a
 * suffix at level 3. It switches the reel background to respin or free spin mode before passing
 * these values to UpdateConfig. Otherwise UpdateConfig runs with defaults. UpdateConfig can be
 * called again to rebuild ReelsConfig, and GameConfig returns whatever ReelsConfig currently
 * holds.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164
{
    public class Game164ReelsConfigProvider : GameComponentProvider, IReelsConfigProvider, ISlotGameConfigProvider
    {
        //---------------------------------------
        public IReelsConfig ReelsConfig { get; private set; }

        //---------------------------------------
        public ISlotGameConfig GameConfig => ReelsConfig;

        //---------------------------------------
        public Game164ReelsConfigProvider(ServiceContainer c, int initialReelId = 0)
            : base(c)
        {
            var gameStateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
            // When restarting into free spins, the background is restored from the response. A
            // response without a Stage group restores level 0.
            if (gameStateMachine.CurrentResponse.IsFreeSpins)
            {
                
                var collectCounter = gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Stage");
                string bgNode = "";
                int lvl = collectCounter?.CollectCount ?? 0;
                var stageUpgradeGroup        = gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "StageUpgrade");
                // When a StageUpgrade group exists it wins over Stage, and a null count there
                // resets the level to 0.
                if (stageUpgradeGroup != null)
                    lvl = stageUpgradeGroup.CollectCount ?? 0;
                // Only level 3 gets a suffix: "r" for the "freeRespin" free spins, "f" for others.
                if (lvl == 3)
                    bgNode = gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" ? "r" : "f";
                // The reel background gets "respin" for "freeRespin" and "fs" for any other free
                // spins.
                c.GetService<ISlotGame>().GameNode.FindById("reel_bg").StateMachine.SendEvent(gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" ? new ParamEvent<string>("respin"): new ParamEvent<string>("fs"));

                UpdateConfig(c, initialReelId, true, lvl, bgNode);
            }
            else
            {
                UpdateConfig(c, initialReelId);
            }
        }

        //---------------------------------------
        public void UpdateConfig(ServiceContainer c, int initialReelId = 0, bool isFs = false, int lvl = 0, string state = "")
        {
            var reelsGameParams = c.GetService<ISlotGame>().GameParams as ReelsSlotGameParams;
            
            
            // Longest long icon in rows, or 1 when there are none; used for the vertical offsets
            // at the end. Example: length 3 with icons 100 high gives an offset of -300.
            var longIconMaxLength = reelsGameParams.LongIcons.Count > 0 ? reelsGameParams.LongIcons.Select(e => e.Length).Max() : 1;
            var resourceProvider = c.GetService<IGameResourcesProvider>();
            
            if (isFs)
            {
                // Event name is "step" plus level plus suffix, for example "step2" or "step3f";
                // the base game sends "BG".
                c.GetService<ISlotGame>().GameNode.FindById("icons_holdr_stm").StateMachine.SendEvent(new ParamEvent<string>("step"+ lvl.ToString()+ state));
            }
            else
            {
                c.GetService<ISlotGame>().GameNode.FindById("icons_holdr_stm").StateMachine.SendEvent(new ParamEvent<string>("BG"));
            }

            // The initial reel's start node fixes the icon size, and with the end node it spans
            // the whole reel area.
            var startNode = resourceProvider.FindStartReelNode(initialReelId);
            var endNode = resourceProvider.SlotEndNode;
            var iconSize = new Vector2D(startNode.BoundingRect.Width, startNode.BoundingRect.Height);

            var reelIconsSizes = new List<Vector2D>();
            // Each reel uses its own start node's size, falling back to the initial node's size
            // when that reel has no node.
            for (int i = 0; i < (int)reelsGameParams.ReelsCount; i++)
            {
                var currentStartReelNode = resourceProvider.FindStartReelNode(i);
                if (currentStartReelNode != null)
                {
                    reelIconsSizes.Add(new Vector2D(currentStartReelNode.BoundingRect.Width, currentStartReelNode.BoundingRect.Height));
                }
                else
                {
                    reelIconsSizes.Add(new Vector2D(startNode.BoundingRect.Width, startNode.BoundingRect.Height));
                }
            }
            var reelsOffset = new Vector2D[(int)reelsGameParams.ReelsCount];
            // The X offset subtracts i icon widths, so evenly spaced reels share one offset; a
            // reel at X 240 with width 100 and index 2 gives 40.
            for (int i = 0; i < (int)reelsGameParams.ReelsCount; i++)
            {
                var reelStartNode = resourceProvider.FindStartReelNode(i);
                // A reel without its own start node takes the initial reel's offset, so it sits on
                // the even grid that starts there.
                reelsOffset[i] = reelStartNode != null
                    ? new Vector2D(reelStartNode.TransformModel.Position.X - i * reelIconsSizes[i].X, reelStartNode.TransformModel.Position.Y)
                    : new Vector2D(startNode.TransformModel.Position.X - initialReelId * reelIconsSizes[i].X, startNode.TransformModel.Position.Y);
            }

            // Span between start and end positions plus one icon; start (0,0), end (400,300) and
            // icons 100×100 give 500×400.
            Vector2D size = endNode.TransformModel.Position - startNode.TransformModel.Position + iconSize;

            var reelRestriction = new List<Vector2D>();
            for (int i = 0; i < (int) reelsGameParams.ReelsCount; i++)
            {
                // Each reel's visible area is the full layout width by its icon height times
                // LinesCount.
                reelRestriction.Add(new Vector2D(size.X, reelIconsSizes[i].Y * (int)reelsGameParams.LinesCount));
            }

            var offsetByReel = new List<Vector2D>();
            for (int i = 0; i < reelsGameParams.ReelsCount; i++)
            {
                offsetByReel.Add(new Vector2D(0, reelIconsSizes[i].Y * -longIconMaxLength));
            }

            ReelsConfig = new ReelsConfig(size, iconSize, reelsGameParams.ReelsCount, reelsGameParams.LinesCount, reelIconsSizes, reelRestriction)
            {
                Fps = 60.0f,
                ReelsOffset = reelsOffset,
                Offset = new Vector2D(0, iconSize.Y * -longIconMaxLength),
                OffsetByReel = offsetByReel,
            };
        }
    }
}
