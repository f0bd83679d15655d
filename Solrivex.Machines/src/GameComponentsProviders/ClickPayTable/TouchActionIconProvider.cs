/*
 * Covers the reel area with a grid of TouchIconNode instances, one per reel and icon row, added
 * under the animated icons holder or, if it is absent, the slot icons holder. Cell size comes from
 * the distance between the first reel's start node and the slot end node, split into GroupsCount -
 * 1 and MaxIconsPerGroup - 1 steps. All nodes share one actions dictionary, so SetStrategy on any
 * node changes the strategies of all of them.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common.Popups;
using Solrivex.Machines.Slots.GameComponentsProviders.ClickPayTable.ActionNodes;
using Solrivex.Machines.Slots.GameComponentsProviders.ClickPayTable.Contexts;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using reelengine.pcl;
using Node = Pulse.Scene.Node;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ClickPayTable
{
    internal class TouchActionIconProvider : GameComponentProvider
    {
        public TouchActionIconProvider(ServiceContainer container,
            Dictionary<Type, List<IActionNodeStrategy<IconActionContext>>> actions,
            List<int> uniqueList = null,
            List<int> ignoreIconList = null) :
            base(container)
        {
            var resourceProvider = container.GetService<IGameResourcesProvider>();
            var slot = container.GetService<ISlotGame>();
            var gameParams = slot.GameParams;
            var game = slot.Game;

            Node startReel = resourceProvider.AnimIconsHolder ?? resourceProvider.SlotIconsHolder;
            var reelTransform = resourceProvider.FindStartReelNode(0).TransformModel;
            var endReelTransform = resourceProvider.SlotEndNode.TransformModel;
            // Example: first reel at X 100, end node at X 900 and 5 reels give a horizontal step
            // of 200.
            var sizeStep = new Vector2D(
                (endReelTransform.Position.X - reelTransform.Position.X) / (gameParams.GroupsCount - 1),
                (endReelTransform.Position.Y - reelTransform.Position.Y) / (gameParams.MaxIconsPerGroup - 1));
            for (uint x = 0; x < gameParams.GroupsCount; x++)
            {
                Vector2D startPosition =
                    new Vector2D(0, resourceProvider.FindStartReelNode((int) x).TransformModel.Position.Y);
                for (uint y = 0; y < gameParams.MaxIconsPerGroup; y++)
                {
                    var iconNode = new TouchIconNode(container, game, (int) x, (int) y, actions, uniqueList,
                        ignoreIconList);
                    iconNode.BoundingRect.Width = (int) sizeStep.X;
                    iconNode.BoundingRect.Height = (int) sizeStep.Y;
                    // X steps from 0 and Y from each reel's own start node; e.g. step (200, 150),
                    // reel start Y 40, cell x 2, y 1 lands at (400, 190).
                    iconNode.TransformModel.Position = new Vector2D(sizeStep.X * x, sizeStep.Y * y) + startPosition;
                    startReel.AddChild(iconNode);
                }
            }
        }
    }
}
