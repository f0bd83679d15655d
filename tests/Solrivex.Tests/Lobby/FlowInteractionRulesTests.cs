/*
 * Checks the answer FlowInteractionRules gives when a new flow is asked for: Replace, DontStart or
 * Insert against one running flow, and the single answer it gives against a list of running flows.
 */
using System.Collections.Generic;
using System.Reflection;
using Solrivex.Common.Flows;
using Solrivex.Features.FeatureSystem;
using Solrivex.Lobby.Flow;
using Solrivex.Lobby.Lobby.Modes.ContestsLeaderboard;
using Xunit;

namespace Solrivex.Tests.Lobby
{
    /// <summary>
    /// How a newly asked-for lobby flow meets the running ones: the flow coordinator asks these
    /// rules, the highest priority that matches deciding, with the lobby assembly's feature list.
    /// </summary>
    public class FlowInteractionRulesTests
    {
        /// <summary>
        /// The rules get their feature list from a FeatureFactory over the assembly that holds
        /// ContestsLeaderboardFeature.
        /// </summary>
        static FlowInteractionRules Rules() =>
            new FlowInteractionRules(new FeatureFactory(new List<Assembly> { typeof(ContestsLeaderboardFeature).Assembly }));

        /// <summary>
        /// A description with only its type, which is all these rules are checked on.
        /// </summary>
        static FlowDescription Flow(string type) => new FlowDescription(type);

        [Fact]
        public void A_restart_replaces_a_running_login_and_an_inbox_popup_replaces_an_open_one()
        {
            var rules = Rules();

            // The first argument is the flow asked for, the second the flow already running.
            Assert.Equal(FlowInteraction.Replace, rules.GetInteraction(Flow("RestartOnRestore"), Flow("Login")));
            Assert.Equal(FlowInteraction.Replace, rules.GetInteraction(Flow("InboxPopup"), Flow("InboxPopup")));
        }

        [Fact]
        public void A_flow_of_the_running_type_is_not_started_twice()
        {
            Assert.Equal(FlowInteraction.DontStart, Rules().GetInteraction(Flow("Settings"), Flow("Settings")));
        }

        [Fact]
        public void A_popup_asked_for_during_login_goes_into_the_login_flow()
        {
            // The daily bonus popup, asked for while Login runs, is inserted into the login flow
            // rather than started beside it.
            Assert.Equal(FlowInteraction.Insert, Rules().GetInteraction(Flow("daily_bonus"), Flow("Login")));
        }

        [Fact]
        public void Against_several_running_flows_one_refusal_is_enough_and_mixed_answers_replace_them()
        {
            var rules = Rules();

            // Settings is refused against the running Settings, and that refusal decides for the
            // whole list although BackToLobby is also running.
            Assert.Equal(FlowInteraction.DontStart,
                rules.GetInteraction(Flow("Settings"), new List<FlowDescription> { Flow("Settings"), Flow("BackToLobby") }));
            // Against Login and BackToLobby the answers differ, and the answer for the list is
            // Replace.
            Assert.Equal(FlowInteraction.Replace,
                rules.GetInteraction(Flow("challenges.challengePopup"), new List<FlowDescription> { Flow("Login"), Flow("BackToLobby") }));
        }
    }
}
