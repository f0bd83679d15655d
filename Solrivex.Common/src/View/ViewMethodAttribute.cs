using System;

namespace Solrivex.Common.View
{
	/// <summary>
	/// Marks a method of a view base that sends an event to a node of the scene.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class ViewMethodAttribute : Attribute
	{
		public ViewMethodAttribute(ViewFieldBehaviour behaviour)
		{
			Behaviour = behaviour;
		}

		public ViewFieldBehaviour Behaviour { get; private set; }
	}
}
