using System;

namespace Solrivex.Common.View
{
	/// <summary>
	/// Marks a field or property of a view base that is bound to a node of the scene.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class ViewFieldAttribute : Attribute
	{
		public ViewFieldAttribute(ViewFieldBehaviour behaviour)
		{
			Behaviour = behaviour;
		}

		public ViewFieldBehaviour Behaviour { get; private set; }
	}
}
