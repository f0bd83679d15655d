namespace Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces
{
    /// <summary>
    /// Should be implemented by every HeadlinePiggyManager server's plugin
    /// </summary>
    public interface IHeadlinePiggyResourceLoader<TManager> where TManager: IHeadlineManagerWithPiggy
    {
        /// <summary>
        /// Sets headlinePiggy resources as managers customItems to use them in popup, 
        /// should be called when product is purchased,
        /// resourceLoader implementator is responsible for the right configuration check
        /// </summary>
        void StartLoading();

        /// <summary>
        /// Tells whether custom piggy scene resources are available; CreateCustomScene returns null
        /// when a named scene does not exist.
        /// </summary>
        bool CustomSceneExists();

        /// <summary>
        /// Gets the headlinePiggy specific scene node by itemName
        /// </summary>
        /// <param name="itemName">Name of the scene from CustomItems</param>
        /// <returns>Scene node or null if it doesn't exist</returns>
        TNode CreateCustomScene<TNode>(string itemName) where TNode : Pulse.Scene.Node;
    }
}
