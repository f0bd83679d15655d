/*
 * Tests the send-gifts tab's selection against a daily limit. SendTab serves as both the tab view
 * and its actions, recording the select-all box as "checked", "unchecked" or "hidden" and whether
 * sending is on. Friends makes numbered friends; Open wires a SendGiftSelectableScrollMediator to
 * the tab, gives it the sent count and limit, and then updates the box. Most cases send 3 of a
 * limit of 10, leaving 10 − 3 = 7.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Solrivex.Features.Common.UI.Common;
using Solrivex.Features.Inbox.UI.SendGifts;
using Solrivex.Network.Api.Common.Dto;
using Xunit;

namespace Solrivex.Tests.Features
{
    /// <summary>
    /// The send-gifts tab against the daily limit: the list preselects what may still be sent
    /// today, and the select-all box and the send button follow the selection.
    /// </summary>
    public class SendGiftsLimitTests
    {
        /// <summary>
        /// One object fills both mediator arguments, so every call the mediator makes lands on
        /// these fields.
        /// </summary>
        class SendTab : ISelectableScrollView, ISelectDependantActions
        {
            public ISelectableScrollModel SelectableScrollModel { get; set; }
            /// <summary>
            /// Starts as "unchecked", so a test reads that value if the mediator never touches the
            /// box.
            /// </summary>
            public string SelectAll = "unchecked";
            public bool SendEnabled;
            public event Action SelectAllBtnClicked = () => { };
            public Game GetGame() => null;
            public void HideSelectAll() => SelectAll = "hidden";
            public void CheckSelectAll() => SelectAll = "checked";
            public void UncheckSelectAll() => SelectAll = "unchecked";
            public void DisableActions() => SendEnabled = false;
            public void EnableActions() => SendEnabled = true;
        }

        /// <summary>
        /// Social ids run from fb1 to fbN, built from 1-based indices.
        /// </summary>
        static List<SendGiftModel> Friends(int count) =>
            Enumerable.Range(1, count).Select(i => new SendGiftModel(new UserDTO { SocialId = "fb" + i })).ToList();

        static (SendTab tab, SendGiftSelectableScrollMediator mediator) Open(SendGiftsScrollModel model, int sentToday, int dailyLimit)
        {
            var tab = new SendTab { SelectableScrollModel = model };
            var mediator = new SendGiftSelectableScrollMediator(tab, tab);
            // Sets the range first, then updates the box and the send button from the current
            // selection.
            mediator.UpdateModelsRange(sentToday, dailyLimit);
            mediator.UpdateSelectAllState();
            return (tab, mediator);
        }

        /// <summary>With more friends than the limit and with fewer, the 7 left for today are preselected.</summary>
        [Theory]
        [InlineData(20)]
        [InlineData(9)]
        public void The_first_opening_preselects_only_the_gifts_left_for_today(int friendCount)
        {
            var friends = Friends(friendCount);
            // Passing true as the last argument makes the constructor preselect up to 10 − 3 = 7
            // friends.
            var model = new SendGiftsScrollModel(friends, 3, 10, true);

            // Even with only 9 friends, just 7 are picked.
            Assert.Equal(7, friends.Count(f => f.Selected));
            var (tab, _) = Open(model, 3, 10);
            // The box is "checked" once the selection fills the allowance of 7.
            Assert.Equal("checked", tab.SelectAll);
            Assert.True(tab.SendEnabled);
        }

        [Fact]
        public void Under_the_limit_the_box_is_unchecked_and_with_nothing_selected_send_is_off()
        {
            var friends = Friends(20);
            // Passing false keeps the models' selection; the test then leaves only the first
            // friend chosen.
            var model = new SendGiftsScrollModel(friends, 3, 10, false);
            foreach (var f in friends) f.Selected = false;
            friends[0].Selected = true;

            var (tab, mediator) = Open(model, 3, 10);
            // With 1 of 7 chosen, the box stays unchecked but sending is allowed.
            Assert.Equal("unchecked", tab.SelectAll);
            Assert.True(tab.SendEnabled);

            friends[0].Selected = false;
            // Send turns off only after the state is updated again; the tab does not follow the
            // models by itself.
            mediator.UpdateSelectAllState();
            Assert.False(tab.SendEnabled);
        }

        [Fact]
        public void Select_all_picks_friends_up_to_the_limit_and_clearing_unselects_everyone()
        {
            var friends = Friends(20);
            var model = new SendGiftsScrollModel(friends, 3, 10, false);
            foreach (var f in friends) f.Selected = false;

            model.SelectAll(true);
            // Select-all picks the first 7 in list order, not just any 7.
            Assert.Equal(7, friends.Count(f => f.Selected));
            Assert.True(friends.Take(7).All(f => f.Selected));

            // Clearing unselects every friend, not only those select-all picked.
            model.SelectAll(false);
            Assert.DoesNotContain(friends, f => f.Selected);
        }

        /// <summary>
        /// A later opening keeps the earlier selection; the view then selects all, as on every
        /// opening. With 8 picked and 7 left, nothing is added and send stays off.
        /// </summary>
        [Fact]
        public void Reopened_with_more_selected_than_are_left_select_all_adds_none_and_send_is_off()
        {
            var friends = Friends(20);
            // 8 are chosen before the model is built, one more than the 7 left.
            foreach (var f in friends.Take(8)) f.Selected = true;
            var model = new SendGiftsScrollModel(friends, 3, 10, false);

            // With 8 already over the 7 left, select-all adds none and drops none.
            model.SelectAll(true);
            Assert.Equal(8, friends.Count(f => f.Selected));
            var (tab, _) = Open(model, 3, 10);
            // The box shows checked, yet send is off because the selection is over the allowance.
            Assert.Equal("checked", tab.SelectAll);
            Assert.False(tab.SendEnabled);
        }

        [Fact]
        public void With_no_friends_to_send_to_the_select_all_box_is_hidden()
        {
            // An empty list, nothing sent and a limit of 10.
            var (tab, _) = Open(new SendGiftsScrollModel(new List<SendGiftModel>(), 0, 10, true), 0, 10);
            // With nothing to select the box is hidden and sending stays off.
            Assert.Equal("hidden", tab.SelectAll);
            Assert.False(tab.SendEnabled);
        }
    }
}
