/*
 * Describes a node in a tree of scene entities that has an Id, touch and draw-order settings, its
 * own state machine, synchronization context and frame pulse, and raises touch gesture events. The
 * tree is built through the child methods, and lookups take an Id string, with FindAllById
 * returning a list alongside the single-result FindById.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using MinigameEngine.Enums;
using Pulse;

namespace MinigameEngine.Resources
{
	public interface IResourceEntity
	{
		string Id
		{
			get;
			set;
		}

		bool IsTouchable
		{
			get;
			set;
		}

		int DrawOrder
		{
			get;
			set;
		}

		/// <summary>
		/// Parent is get-only here, so the tree changes through AddChild and RemoveChild rather
		/// than through a setter.
		/// </summary>
		IResourceEntity Parent
		{
			get;
		}

		IStateMachine StateMachine
		{
			get;
		}

		SynchronizationContext SynchronizationContext
		{
			get;
		}

		bool ContainsInChildren(IResourceEntity item);

		void AddChild(IResourceEntity child);

		void RemoveChild(IResourceEntity child, ComponentRemoveMode mode);

		void RemoveAllChildren(ComponentRemoveMode mode);

		void SetValue(string property, object value);

		List<IResourceEntity> FindAllById(string id);

		IResourceEntity FindById(string id);

		List<IResourceEntity> FindByType();

		IResourceEntity GetListener(string id);

		IFramePulse FramePulse
		{
			get;
		}

		event Action<GestureType> TouchEvent;
	}
}
