/*
 * Shows or hides a sharing checkbox, reports its state, and signals collect clicks.
 */
using System;

namespace Solrivex.Features.MegaBonusV2
{
   public interface ISharingSupport
   {
      void ShowSharingCheckbox(bool defaultCheckState);
      void HideSharingCheckbox();
      bool SharingChecked { get; }

      event Action CollectBtnClicked;
   }
}
