namespace Pulse.Content;

/// <summary>
/// Content managers arranged in a tree, where each child can be found by its Id.
/// </summary>
public interface IHierarchicContentManager : IContentManager
{
    string Id { get; }

    /// <summary>
    /// Settable, so reparenting a manager changes this link.
    /// </summary>
    IHierarchicContentManager Parent { get; set; }

    void AddChild(IHierarchicContentManager manager);

    void RemoveChild(IHierarchicContentManager manager);

    /// <summary>
    /// Looks up a direct child by its Id string; nested children are reached one level per call.
    /// </summary>
    IHierarchicContentManager GetById(string childId);
}
