/*
 * Base class for flow actions that switch a feature on by hand. Execute runs three steps in a
 * fixed order: it sets the checker client property to true locally, then starts the feature's init
 * operations, and finally runs any extra init a subclass adds. Subclasses supply the feature name
 * and the property name.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.FeatureSystem;

namespace Solrivex.Features.ChooseCrm.Actions
{
	public abstract class ForceInitActionBase : IFlowAction, INextActionDescriptionProvider
	{
		protected abstract string FeatureName { get; }
		private readonly IClientProperties _clientProperties;
		private readonly IFeatureFactory _featureFactory;

		protected abstract string FeatureCheckerPropertyName { get; }

		protected ForceInitActionBase(IClientProperties clientProperties, IFeatureFactory featureFactory)
		{
			_clientProperties = clientProperties;
			_featureFactory = featureFactory;
		}

		protected virtual Task AdditionalInit()
		{
			return Task.FromResult(true);
		}

		public async Task Execute(IExecutionEnvironment environment)
		{
			UpdateClientProperties();

			await InitFeature(environment).ConfigureAwait(false);

			await AdditionalInit().ConfigureAwait(false);
		}

		protected virtual async Task InitFeature(IExecutionEnvironment environment)
		{
			// The feature is found by exact name match; if no feature matches, no operations are
			// started.
			var feature = _featureFactory.GetFeatures().FirstOrDefault(f => f.Name == FeatureName);

		    if (feature != null)
		    {
		        // The main init operation runs first, then each listed extra operation in order,
		        // and each is awaited before the next one starts.
		        await environment.Context.StartOperationByType(feature.InitOperationType).ConfigureAwait(false);
		        foreach (var initOperationType in feature.InitOperationTypes)
		        {
		            await environment.Context.StartOperationByType(initOperationType).ConfigureAwait(false);
		        }
		    }
		}

		protected virtual void UpdateClientProperties()
		{
			_clientProperties.SetLocal(FeatureCheckerPropertyName, true);
		}

		/// <summary>
		/// Returns null by default; subclasses can override this to name a next action.
		/// </summary>
		public virtual FlowActionDescription GetNextActionDescription()
		{
			return null;
		}
	}
}
