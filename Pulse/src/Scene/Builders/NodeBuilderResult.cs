/*
 * Node build output: the root hierarchy, all items, and the subsets having actions, state
 * machines, outputs or bone indices.
 */
using System.Collections.Generic;

namespace Pulse.Scene.Builders;

public struct NodeBuilderResult
{
	public BaseNode Hierarchy;

	public IReadOnlyList<BuilderItem> AllNodes;

	public IReadOnlyList<BuilderItem> NodeWithActions;

	public IReadOnlyList<BuilderItem> NodeWithStateMachine;

	public IReadOnlyList<BuilderItem> NodeWithOutputs;

	public IReadOnlyList<BuilderItem> NodeWithBoneIndices;
}
