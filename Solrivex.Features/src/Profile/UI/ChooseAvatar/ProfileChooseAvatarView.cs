/*
 * Builds the avatar table inside _avatarsScrollArea and connects it to the controller's model and
 * binding. SetupScroll creates the table, subscribes to its Scroll event, then queues the bounds
 * and model update on the game thread environment. Each scroll event records the position in
 * ScrollPosition and re-raises it as Scrolled. The two scroll methods send a press at the negated
 * content offset, then a release with direction 1 for left or -1 for right. Dispose removes the
 * Scroll subscription if a table was ever created.
 */
using System;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Pulse;
using Pulse.MVC;
using Pulse.Scene;
using TableViewNode = Pulse.Scene.TableViewNode;

namespace Solrivex.Features.Profile.UI.ChooseAvatar
{
    public class ProfileChooseAvatarView : PopupsProfileChooseAvatarViewBase
    {
        /// <summary>
        /// Starts with a no-op handler, so raising it needs no subscriber.
        /// </summary>
        public event Action<Vector2D> Scrolled = _ => { };
        /// <summary>
        /// Last value reported by the table's Scroll event; the controller compares its X with the
        /// position saved when a tooltip was shown.
        /// </summary>
        public Vector2D ScrollPosition { get; private set; }
        private TableViewNode _avatarsTable;
        private Size _iconSize;

        public ProfileChooseAvatarView(Node root) : base(root)
        {
        }

        public void SetupScroll(ChooseAvatarScrollModel scrollModel, ChooseAvatarScrollBinding scrollBinding, Size iconSize)
        {
            _iconSize = iconSize;
            _avatarsTable = InitScrollTable(scrollModel.Models, iconSize);
            _avatarsTable.Scroll += OnAvatarsScroll;
            SetupScroll(_avatarsTable, scrollModel, scrollBinding, iconSize);
        }
        
        /// <summary>
        /// Inside the queued block, bounds are set first, then the model and binding, then the
        /// scroll validity check.
        /// </summary>
        private void SetupScroll(TableViewNode tableViewNode, ChooseAvatarScrollModel scrollModel, DataViewBinding scrollBinding, Size iconSize)
        {
            Game.Platform.GameThreadEnvironment.MarshalAsync(() =>
            {
                tableViewNode.UpdateTableBounds(iconSize);
                // Replaces the initial rectangle from InitScrollTable, which may have come from
                // the touchable area, with the scroll area's full bounding rect.
                tableViewNode.BoundingRect = new Rectangle(0, 0,
                    _avatarsScrollArea.BoundingRect.Width, _avatarsScrollArea.BoundingRect.Height);
                tableViewNode.TouchableArea = tableViewNode.BoundingRect;
                tableViewNode.UpdateTableModel(scrollModel, scrollBinding);
                tableViewNode.CheckTableScrollIsValid();
            });
        }

        private TableViewNode InitScrollTable(System.Collections.Generic.IList<ChooseAvatarIconModel> models, Size iconSize)
        {
            // Uses the touchable area unless it is empty, and falls back to the bounding rect in
            // that case.
            Rectangle thisBounds = !_avatarsScrollArea.TouchableArea.IsEmpty ? _avatarsScrollArea.TouchableArea : _avatarsScrollArea.BoundingRect;
            
            var table = new TableViewNode(_avatarsScrollArea.Game)
            {
                BoundingRect = new Rectangle(0, 0, thisBounds.Width, thisBounds.Height),
            };
            _avatarsScrollArea.AddChild(table);
            return table;
        }

        public void ScrollToLeft()
        {
            // The same negated offset is used for press and release, so only the direction
            // argument, 1 here, separates left from right.
            var offset = new Vector2D(-_avatarsTable.ContentOffset.X, -_avatarsTable.ContentOffset.Y);
            _avatarsTable.ScrollBehaviour.Down(offset);
            _avatarsTable.ScrollBehaviour.Up(offset, 1, 0, 1);
        }

        public void ScrollToRight()
        {
            var offset = new Vector2D(-_avatarsTable.ContentOffset.X, -_avatarsTable.ContentOffset.Y);
            _avatarsTable.ScrollBehaviour.Down(offset);
            // Same press and release as ScrollToLeft, but with direction -1.
            _avatarsTable.ScrollBehaviour.Up(offset, -1, 0, 1);
        }
        
        private void OnAvatarsScroll(Vector2D distance)
        {
            ScrollPosition = distance;
            Scrolled?.Invoke(distance);
        }
        
        protected override void Dispose(bool disposing)
        {
            // _avatarsTable is null if SetupScroll never ran, so the unsubscribe is skipped.
            if (_avatarsTable != null)
            {
                _avatarsTable.Scroll -= OnAvatarsScroll;
            }
            base.Dispose(disposing);
        }
    }
}
