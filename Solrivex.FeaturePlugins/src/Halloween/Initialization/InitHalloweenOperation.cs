/*
 * Batch start-up step for the Halloween feature. It runs only when the Halloween manager is
 * enabled; it then starts the piggy-bank resource loader and returns the manager's Refresh task as
 * its result.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.Halloween.Piggy;
using Solrivex.FeaturePlugins.Halloween.Services;

namespace Solrivex.FeaturePlugins.Halloween.Initialization
{
	public class InitHalloweenOperation : BatchOperationBase
	{
		private readonly IHalloweenManager _halloweenManager;
		private readonly IClientProperties _clientProperties;
		private readonly IHalloweenPiggyResourceLoader _halloweenPiggyResourceLoader;

		public InitHalloweenOperation(IOperationContext context, IHalloweenManager halloweenManager, IClientProperties clientProperties, IHalloweenPiggyResourceLoader halloweenPiggyResourceLoader) : base(context)
		{
			_halloweenManager = halloweenManager;
			_clientProperties = clientProperties;
			_halloweenPiggyResourceLoader = halloweenPiggyResourceLoader;
		}

		protected override Task InternalExecute()
		{
			// Resource loading is started without being awaited, so only the refresh decides when
			// this operation completes.
			_halloweenPiggyResourceLoader.StartLoading();
			return _halloweenManager.Refresh();
		}

		public bool Enabled => _halloweenManager.Enabled;

		/// <summary>
		/// Names the batch command this operation is grouped under.
		/// </summary>
		public override string BatchCommandName => "cashinvegas.getCurrentState";

		public override bool ShouldExecute()
		{
			return Enabled;
		}
	}
}
