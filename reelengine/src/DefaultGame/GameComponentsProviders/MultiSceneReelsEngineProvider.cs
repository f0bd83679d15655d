/*
 * Builds a MultiSceneReelsEngine from services already registered in the container and exposes
 * that one instance through Engine, ReelsEngine and GameEngine. The constructor calls the virtual
 * RegisterEngine. RegisterEngine reads the game, the static and animated icon nodes, the icon
 * model, the reels config and the icon enumerator. It creates a Pulse entity engine and passes all
 * of these, together with the sound flag, icon limits, animated icons and animation name, to the
 * reels engine. Deinitialize disposes only the entity engine.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Entities;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
  ///<inheritdoc cref="ISlotGameEngineProvider"/>
  public class MultiSceneReelsEngineProvider : GameComponentProvider, ISlotGameEngineProvider
  {
    /// <summary>
    /// Entity engine created by RegisterEngine and owned by this provider; it is protected so an
    /// override can create and store it.
    /// </summary>
    protected Pulse.Entities.Engine _entityEngine;

    public MultiSceneReelsEngineProvider(ServiceContainer c, bool useSounds, Dictionary<int, int> iconsLimits = null,
                                         List<int> animatedIcons = null, string animName = "") : base(c)
    {
      // RegisterEngine is virtual and is called from this constructor, so an override runs before
      // a subclass's own constructor body and cannot rely on fields that body assigns.
      RegisterEngine(useSounds, iconsLimits, animatedIcons, animName);
    }

    protected virtual void RegisterEngine(bool useSounds, Dictionary<int, int> iconsLimits = null, List<int> animatedIcons = null, string animName = "")
    {
      Game game = Container.GetService<ISlotGame>().Game;
      IIconsNodeProvider iconsNodeProvider = Container.GetService<IIconsNodeProvider>();
      IIconModel iconModel = Container.GetService<IIconModelProvider>().IconModel;
      IReelsConfig config = Container.GetService<IReelsConfigProvider>().ReelsConfig;
      IIconEnumerator iconEnumerator = Container.GetService<IIconsEnumeratorProvider>().IconEnumerator;

      _entityEngine = new Pulse.Entities.Engine(game, ComponentNames.Count);

      Engine = new MultiSceneReelsEngine(Container, _entityEngine, iconsNodeProvider.StaticIconsNode,
                                         iconsNodeProvider.AnimIconsNode, iconModel, config, iconEnumerator,
                                         useSounds, iconsLimits, animatedIcons, animName);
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

      // Disposing once and clearing the field turns a repeated Deinitialize into a no-op.
      if (_entityEngine != null)
      {
        _entityEngine.Dispose();
        _entityEngine = null;
      }
    }

    #endregion
  }
}
