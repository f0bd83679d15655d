/*
 * Resolves the content managers that hold slot assets, each found by path or id under a root
 * manager, which by default is the slot game's SlotContentManager. Every path and id getter goes
 * through GetRootContentManager, so overriding that one method moves them all.
 * GetSlotContentManager returns the same manager but can be overridden separately.
 */
using System.IO;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using reelengine.pcl;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
  public class SlotContentManagerProvider : GameComponentProvider, ISlotContentManagerProvider
  {
    public SlotContentManagerProvider(ServiceContainer c) : base(c)
    {
    }

    public IHierarchicContentManager GetContentManagerByPath(string path)
    {
      return GetRootContentManager().GetByPath(path);
    }

    #region ISlotContentManagerProvider

    public virtual IHierarchicContentManager GetSlotContentManager()
    {
      return Container.GetService<ISlotGame>().SlotContentManager;
    }

    public IHierarchicContentManager GetIconsContentManager()
    {
      return GetRootContentManager().GetByPath("slot/icons.zip");
    }

    public IHierarchicContentManager GetModuleContentManager(string moduleId)
    {
      // Module archives are found by id: a moduleId of "2" gives slot/module_2.zip here,
      // config/config_m2.zip in the config getter and slot/additional_m2.zip in the additional
      // getter.
      return GetRootContentManager().GetByPath(string.Format("slot/module_{0}.zip", moduleId));
    }

    public virtual IHierarchicContentManager GetRootContentManager()
    {
      return Container.GetService<ISlotGame>().SlotContentManager;
    }

    public IHierarchicContentManager GetConfigContentManager()
    {
      return GetRootContentManager().GetByPath("config/config.zip");
    }

    public IHierarchicContentManager GetModuleConfigContentManager(string moduleId)
    {
      return GetRootContentManager().GetByPath(string.Format("config/config_m{0}.zip", moduleId));
    }

    public IHierarchicContentManager GetLogoContentManager()
    {
      return GetRootContentManager().GetByPath("slot/logo.zip");
    }

    public IHierarchicContentManager GetStartFreeSpinContentManager()
    {
      return GetRootContentManager().GetByPath("slot/start_freespins.zip");
    }

    public IHierarchicContentManager GetEndFreeSpinContentManager()
    {
      return GetRootContentManager().GetByPath("slot/end_freespins.zip");
    }

    public IHierarchicContentManager GetPaytableContentManager()
    {
      return GetRootContentManager().GetByPath("slot/paytable.zip");
    }

    public virtual Node LoadNodeFromContentManagerByAspect(IHierarchicContentManager contentManager, string sceneName)
    {
      // Loads the named scene as a Node from the given manager, passing null as the second
      // argument. It is virtual so subclasses can change how scenes are loaded.
      return contentManager.Load<Node>(sceneName, null);
    }

    public IHierarchicContentManager GetAdditionalContentManager()
    {
      return GetRootContentManager().GetByPath("slot/additional.zip");
    }

    public IHierarchicContentManager GetModuleAdditionalContentManager(string moduleId)
    {
      return GetRootContentManager().GetByPath(string.Format("slot/additional_m{0}.zip", moduleId));
    }

    public IHierarchicContentManager GetBonusContentManager(string bonusId = "")
    {
      // An empty bonusId selects the manager with id bonus. Any other value is appended, so "2"
      // gives bonus_2, and a null bonusId gives bonus_ because concatenating null adds nothing.
      return bonusId == "" ? GetRootContentManager().GetById("bonus") : GetRootContentManager().GetById("bonus_" + bonusId);
    }

    #endregion
  }
}
