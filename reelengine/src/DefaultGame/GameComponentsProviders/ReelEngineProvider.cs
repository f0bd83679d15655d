/*
 * Builds a plain ReelsEngine from services already in the container and exposes that one instance
 * through Engine, ReelsEngine and GameEngine. The virtual RegisterEngine, called from the
 * constructor, reads the game, icon nodes, icon model, reels config and icon enumerator, creates a
 * Pulse entity engine, and passes them on with only the sound flag. Deinitialize disposes only the
 * entity engine.
 */
using Pulse;
using Pulse.Entities;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
  ///<inheritdoc cref="ISlotGameEngineProvider"/>
  public class ReelEngineProvider : GameComponentProvider, ISlotGameEngineProvider
  {
    /// <summary>
    /// Entity engine owned by this provider; it is protected so an overriding RegisterEngine can
    /// set it.
    /// </summary>
    protected Pulse.Entities.Engine _entityEngine;

    public ReelEngineProvider(ServiceContainer c, bool useSounds) : base(c)
    {
      // An override runs here, before a subclass's constructor body, so it cannot use fields that
      // body assigns.
      RegisterEngine(useSounds);
    }

    protected virtual void RegisterEngine(bool useSounds)
    {
      Game game = Container.GetService<ISlotGame>().Game;
      IIconsNodeProvider iconsNodeProvider = Container.GetService<IIconsNodeProvider>();
      IIconModel iconModel = Container.GetService<IIconModelProvider>().IconModel;
      IReelsConfig config = Container.GetService<IReelsConfigProvider>().ReelsConfig;
      IIconEnumerator iconEnumerator = Container.GetService<IIconsEnumeratorProvider>().IconEnumerator;

      _entityEngine = new Pulse.Entities.Engine(game, ComponentNames.Count);

      Engine = new ReelsEngine(Container, _entityEngine, iconsNodeProvider.StaticIconsNode, iconsNodeProvider.AnimIconsNode, iconModel, config, iconEnumerator, useSounds);
    }

    #region ISlotGameEngineProvider

    ///<inheritdoc cref="ISlotGameEngineProvider(p)"/>
    public ReelsEngine Engine { get; protected set; }

    ///<inheritdoc cref="ISlotGameEngineProvider(p)"/>
    public ReelsEngine ReelsEngine
    {
      get { return Engine; }
    }

    ///<inheritdoc cref="ISlotGameEngineProvider(p)"/>
    public ISlotGameEngine GameEngine
    {
      get { return ReelsEngine; }
    }

    #endregion
    
    #region GameComponentProvider

    protected override void Deinitialize()
    {

      // Disposing once and clearing the field makes a repeated Deinitialize a no-op.
      if (_entityEngine != null)
      {
        _entityEngine.Dispose();
        _entityEngine = null;
      }
    }

    #endregion
  }
}
