/*
 * Holds the view, controller and controller base types for a slot footer.
 */
using System;

namespace Solrivex.Features.FeatureSystem
{
	public class SlotFooterControllerConfiguration
	{
		public Type ViewType { get; set; }
		public Type ControllerType { get; set; }
		public Type ControllerBaseType { get; set; }
	}
}
