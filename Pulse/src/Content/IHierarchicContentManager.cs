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
    /// Looks up a direct or nested child by its Id string.
    /// </summary>
    IHierarchicContentManager GetById(string childId);
}
