/*
 * Positions the "treasure found" tutorial popup so it does not cover the found treasure, and
 * redraws that treasure above everything else. The popup and treasure screen rectangles are
 * compared using the top and bottom halves of the popup. The popup is then moved above or below
 * the treasure according to which half overlaps more. The treasure is re-parented under a new high
 * draw-order node attached to the view root. The scene changes run through ContextMarshaller on
 * the game context.
 */
using System;
using Solrivex.Features.Challenges.BaseViews;
using Solrivex.Features.Challenges.Services;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Common.Util;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Utils;

namespace Solrivex.Features.Challenges.UI
{
    public class TreasureTutorialFoundView : ChallengeTutorialViewBase
    {
        public TreasureTutorialFoundView(Node root) : base(root)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Switches the root's state machine to its end-of-tutorial state as soon as the view
            // initializes.
            _root.SendEvent("tutorialEnd");
        }

        public void AddTreasureAtPosition(ITreasurePlace treasurePlace)
        {
            ContextMarshaller.Marshal(Game, () => {
                // Sizes are the bounding rect scaled by the parent's scale and truncated to int.
                // For example, a 40-wide treasure under a 1.5 scale becomes 60 pixels wide.
                Rectangle treasureRect = new Rectangle((int)treasurePlace.WorldPosition.X, (int)treasurePlace.WorldPosition.Y, (int)(treasurePlace.Treasure.BoundingRect.Width * treasurePlace.Treasure.Parent.TransformModel.Scale.X), (int)(treasurePlace.Treasure.BoundingRect.Height * treasurePlace.Treasure.Parent.TransformModel.Scale.Y));
                Rectangle popupRect = new Rectangle((int)_popupBounds.Parent.TransformModel.Position.X, (int)_popupBounds.Parent.TransformModel.Position.Y, (int)(_popupBounds.BoundingRect.Width * _popupBounds.Parent.TransformModel.Scale.X), (int)(_popupBounds.BoundingRect.Height * _popupBounds.Parent.TransformModel.Scale.Y));

                // Integer halving drops a row on odd heights. With a height of 101, both halves
                // are 50 tall and the bottom half starts at Y+50.
                Rectangle topPopup = new Rectangle(popupRect.X, popupRect.Y, popupRect.Width, popupRect.Height / 2);
                Rectangle bottomPopup = new Rectangle(popupRect.X, popupRect.Y + popupRect.Height / 2, popupRect.Width, popupRect.Height / 2);

                Rectangle intersectionTop = Intersection(topPopup, treasureRect);

                Rectangle intersectionBottom = Intersection(bottomPopup, treasureRect);

                int areaTop = Area(intersectionTop);
                int areaBottom = Area(intersectionBottom);

                // If only the bottom half is hit, the popup moves up. If the top half is hit, the
                // popup moves up only when the bottom overlap is strictly larger, and otherwise
                // moves down. With no overlap, the popup stays put. Trace: popup Y=0 and height
                // 200, treasure Y=80 and height 40. Both overlaps are 20 rows, so the tie moves
                // the popup down to Y=120.
                if(areaTop > 0)
                {
                    if (areaBottom > areaTop)
                    {
                        MoveUp(treasureRect, popupRect);
                    }
                    else
                    {
                        MoveDown(treasureRect, popupRect);
                    }
                }
                else if(areaBottom > 0)
                {
                    MoveUp(treasureRect, popupRect);
                }
                
                Node treasureFoundModelNode = new Node(Game, ContentManager);
                // The node copies the treasure parent's scale and the treasure's world position,
                // so the treasure keeps its on-screen size and place after ReplaceParent.
                treasureFoundModelNode.DrawOrder = 10000;

                treasureFoundModelNode.TransformModel.Scale = treasurePlace.Treasure.Parent.TransformModel.Scale;
                treasureFoundModelNode.TransformModel.Position = treasurePlace.WorldPosition;

                treasurePlace.ReplaceParent(treasureFoundModelNode);
                _root.AddChild(treasureFoundModelNode);
            });
        }

        private void MoveDiagonal(Rectangle popupRect)
        {
            _popupBounds.Parent.TransformModel.Position = new Vector2D(popupRect.X - popupRect.Width / 2, (float)(popupRect.Y - popupRect.Y / 1.5));
        }

        private void MoveRight(Rectangle treasureRect, Rectangle popupRect)
        {
            _popupBounds.Parent.TransformModel.Position = new Vector2D(treasureRect.Right, _popupBounds.Parent.TransformModel.Position.Y);
        }

        private void MoveLeft(Rectangle treasureRect, Rectangle popupRect)
        {
            _popupBounds.Parent.TransformModel.Position = new Vector2D(treasureRect.Left - popupRect.Width, _popupBounds.Parent.TransformModel.Position.Y);
        }

        private void MoveUp(Rectangle treasureRect, Rectangle popupRect)
        {
            // Puts the popup's bottom edge on the treasure's top edge while keeping the popup's X.
            _popupBounds.Parent.TransformModel.Position = new Vector2D(popupRect.X, treasureRect.Y - popupRect.Height);
        }

        private void MoveDown(Rectangle treasureRect, Rectangle popupRect)
        {
            // Puts the popup's top edge on the treasure's bottom edge while keeping the popup's X.
            _popupBounds.Parent.TransformModel.Position = new Vector2D(popupRect.X, treasureRect.Y + treasureRect.Height);
        }


        /// <summary>
        /// Disjoint rectangles return an empty rectangle. Rectangles that only touch along an edge
        /// give zero width or height. Both cases yield an Area of 0. Example: (0,0,10,10) and
        /// (5,5,10,10) overlap in (5,5,5,5).
        /// </summary>
        private Rectangle Intersection(Rectangle rect1, Rectangle rect2)
        {
            int x1 = Math.Max(rect1.X, rect2.X);
            int x2 = Math.Min(rect1.X + rect1.Width, rect2.X + rect2.Width);
            int y1 = Math.Max(rect1.Y, rect2.Y);
            int y2 = Math.Min(rect1.Y + rect1.Height, rect2.Y + rect2.Height);

            if (x2 < x1 || y2 < y1)
            {
                return new Rectangle { };
            }

            return new Rectangle(x1, y1, x2 - x1, y2 - y1);
        }

        private static int Area(Rectangle intersection)
        {
            return intersection.Width * intersection.Height;
        }
    }
}
