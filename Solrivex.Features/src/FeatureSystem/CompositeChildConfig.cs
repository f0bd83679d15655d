/*
 * Links a feature name to a composite child registration and to two functions that each return a
 * node from a composite controller.
 */
using System;
using Solrivex.Common.Controllers;
using Pulse.Scene;

namespace Solrivex.Features.FeatureSystem
{
	public class CompositeChildConfig
	{
		public string FeatureName { get; set; }

		public CompositeChildRegistration Registration { get; set; }

		public Func<ICompositeController, Node> RootViewFinder { get; set; }

		public Func<ICompositeController, Node> GetView { get; set; }
	}
}
