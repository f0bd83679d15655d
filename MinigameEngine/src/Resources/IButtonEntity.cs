/*
 * Extends a resource entity with a Down flag, a Clicked event and DoClick.
 */
using System;

namespace MinigameEngine.Resources
{
	public interface IButtonEntity : IResourceEntity
	{
		bool Down
		{
			get;
			set;
		}

		event Action Clicked;

		void DoClick();
	}
}
