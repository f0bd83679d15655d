/*
 * Drives a progress strip of five bars, each paired with a gift box. ResetToDefault zeroes every
 * bar and sends each box its restart event in one marshalled pass, then waits RestartDuration so
 * the restart can play before the caller continues.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Tournaments.BaseViews;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Components;
using Pulse.Scene;


namespace Solrivex.FeaturePlugins.Tournaments.UI
{
	public class TournamentsProgressView : TournamentsProgressViewBase
	{
		private const int RestartDuration = 1000;

		public TournamentsProgressView(Node root) : base(root)
		{
		}
		
		public async Task ResetToDefault()
		{
			ContextMarshaller.Marshal(Game, () =>
			{
				// Indices 0 to 4 give the progressBar_N and giftBox_N ids that the popup's bar and
				// gift animations also use.
				for (int i = 0; i < 5; i++)
				{
					var progressNode = FindById<ProgressBarNode>($"progressBar_{i}");
					var giftNode = FindById($"giftBox_{i}");

					progressNode.Numeric.Value = 0;
					giftNode.SendEventIfNeeded("giftBox_restart");
				}
			});
			
			await GameTimer.Wait(RestartDuration);
		}
	}
}
