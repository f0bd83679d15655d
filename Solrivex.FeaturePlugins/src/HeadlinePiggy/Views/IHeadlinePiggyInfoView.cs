/*
 * Contract for a piggy info view: a modes node, a Game, Show, and a close-click event.
 */
using System;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.HeadlinePiggy.Views
{
	public interface IHeadlinePiggyInfoView
	{
		event Action PiggyCloseBtnClicked;

        Node Modes { get; }
        Game PiggyGame { get; }
        void Show();
	}
}
