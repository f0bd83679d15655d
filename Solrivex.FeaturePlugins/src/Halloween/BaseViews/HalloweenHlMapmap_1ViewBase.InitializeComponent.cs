/*
 * Binds named scene nodes to fields, throwing on any missing node.
 */
using Solrivex.Common.View;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
  public partial class HalloweenHlMapmap_1ViewBase : Node
  {
    /// <summary>
    /// Child lookups search within their parent, so parents are found first.
    /// </summary>
    private void InitializeComponent(Node root)
    {
      _root = root;

      _challengePositionStates = root.BfSearch<Node>("challengePositionStates");
      if (_challengePositionStates == null) throw new ViewVerificationException("Can not find field _challengePositionStates");

      _chipHolder_8 = _challengePositionStates.BfSearch<Node>("chipHolder_8");
      if (_chipHolder_8 == null) throw new ViewVerificationException("Can not find field _chipHolder_8");

      _chipHolder_7 = _challengePositionStates.BfSearch<Node>("chipHolder_7");
      if (_chipHolder_7 == null) throw new ViewVerificationException("Can not find field _chipHolder_7");

      _chipHolder_6 = _challengePositionStates.BfSearch<Node>("chipHolder_6");
      if (_chipHolder_6 == null) throw new ViewVerificationException("Can not find field _chipHolder_6");

      _chipHolder_5 = _challengePositionStates.BfSearch<Node>("chipHolder_5");
      if (_chipHolder_5 == null) throw new ViewVerificationException("Can not find field _chipHolder_5");

      _chipHolder_4 = _challengePositionStates.BfSearch<Node>("chipHolder_4");
      if (_chipHolder_4 == null) throw new ViewVerificationException("Can not find field _chipHolder_4");

      _chipHolder_3 = _challengePositionStates.BfSearch<Node>("chipHolder_3");
      if (_chipHolder_3 == null) throw new ViewVerificationException("Can not find field _chipHolder_3");

      _chipHolder_2 = _challengePositionStates.BfSearch<Node>("chipHolder_2");
      if (_chipHolder_2 == null) throw new ViewVerificationException("Can not find field _chipHolder_2");

      _challengeChipAnimStates = _challengePositionStates.BfSearch<ButtonNode>("challengeChipAnimStates");
      if (_challengeChipAnimStates == null) throw new ViewVerificationException("Can not find field _challengeChipAnimStates");

      
      _challengeTimerStates = _challengeChipAnimStates.BfSearch<Node>("challengeTimerStates");
      if (_challengeTimerStates == null) throw new ViewVerificationException("Can not find field _challengeTimerStates");

      _chipChallengeTimer = _challengeTimerStates.BfSearch<BitmapTextNode>("chipChallengeTimer");
      if (_chipChallengeTimer == null) throw new ViewVerificationException("Can not find field _chipChallengeTimer");
      _indicatorChallenge = _challengeChipAnimStates.BfSearch<Node>("indicatorChallenge");
      if (_indicatorChallenge == null) throw new ViewVerificationException("Can not find field _indicatorChallenge");
      _indicatorChallengevalue = _indicatorChallenge.BfSearch<BitmapTextNode>("value");
      if (_indicatorChallengevalue == null) throw new ViewVerificationException("Can not find field _indicatorChallengevalue");
      _chip_type = _challengeChipAnimStates.BfSearch<ColorCorrectionNode>("chip_type");
      if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");

      _station_2 = root.BfSearch<Node>("station_2");
      if (_station_2 == null) throw new ViewVerificationException("Can not find field _station_2");

      _station_2value = _station_2.BfSearch<BitmapTextNode>("value");
      if (_station_2value == null) throw new ViewVerificationException("Can not find field _station_2value");
      _station_1 = root.BfSearch<Node>("station_1");
      if (_station_1 == null) throw new ViewVerificationException("Can not find field _station_1");

      _station_1value = _station_1.BfSearch<BitmapTextNode>("value");
      if (_station_1value == null) throw new ViewVerificationException("Can not find field _station_1value");
      _station_0 = root.BfSearch<Node>("station_0");
      if (_station_0 == null) throw new ViewVerificationException("Can not find field _station_0");

      _station_0value = _station_0.BfSearch<BitmapTextNode>("value");
      if (_station_0value == null) throw new ViewVerificationException("Can not find field _station_0value");

      _pumpkin_7 = root.BfSearch<Node>("pumpkin_7");
      if (_pumpkin_7 == null) throw new ViewVerificationException("Can not find field _pumpkin_7");


      _pumpkin_7tooltipHolder = _pumpkin_7.BfSearch<Node>("tooltipHolder");
      if (_pumpkin_7tooltipHolder == null) throw new ViewVerificationException("Can not find field _pumpkin_7tooltipHolder");

      _pumpkin_7ghostTimerStates = _pumpkin_7.BfSearch<Node>("ghostTimerStates");
      if (_pumpkin_7ghostTimerStates == null) throw new ViewVerificationException("Can not find field _pumpkin_7ghostTimerStates");

      _pumpkin_7ghostTimerStatestimerGhost = _pumpkin_7ghostTimerStates.BfSearch<BitmapTextNode>("timerGhost");
      if (_pumpkin_7ghostTimerStatestimerGhost == null) throw new ViewVerificationException("Can not find field _pumpkin_7ghostTimerStatestimerGhost");

      _pumpkin_7btnGhost = _pumpkin_7.BfSearch<ButtonNode>("btnGhost");
      if (_pumpkin_7btnGhost == null) throw new ViewVerificationException("Can not find field _pumpkin_7btnGhost");

      _pumpkin_7ghostLightStates = _pumpkin_7.BfSearch<Node>("ghostLightStates");
      if (_pumpkin_7ghostLightStates == null) throw new ViewVerificationException("Can not find field _pumpkin_7ghostLightStates");
      _pumpkin_6 = root.BfSearch<Node>("pumpkin_6");
      if (_pumpkin_6 == null) throw new ViewVerificationException("Can not find field _pumpkin_6");


      _pumpkin_6tooltipHolder = _pumpkin_6.BfSearch<Node>("tooltipHolder");
      if (_pumpkin_6tooltipHolder == null) throw new ViewVerificationException("Can not find field _pumpkin_6tooltipHolder");

      _pumpkin_6ghostTimerStates = _pumpkin_6.BfSearch<Node>("ghostTimerStates");
      if (_pumpkin_6ghostTimerStates == null) throw new ViewVerificationException("Can not find field _pumpkin_6ghostTimerStates");

      _pumpkin_6ghostTimerStatestimerGhost = _pumpkin_6ghostTimerStates.BfSearch<BitmapTextNode>("timerGhost");
      if (_pumpkin_6ghostTimerStatestimerGhost == null) throw new ViewVerificationException("Can not find field _pumpkin_6ghostTimerStatestimerGhost");

      _pumpkin_6btnGhost = _pumpkin_6.BfSearch<ButtonNode>("btnGhost");
      if (_pumpkin_6btnGhost == null) throw new ViewVerificationException("Can not find field _pumpkin_6btnGhost");

      _pumpkin_6ghostLightStates = _pumpkin_6.BfSearch<Node>("ghostLightStates");
      if (_pumpkin_6ghostLightStates == null) throw new ViewVerificationException("Can not find field _pumpkin_6ghostLightStates");
      _pumpkin_5 = root.BfSearch<Node>("pumpkin_5");
      if (_pumpkin_5 == null) throw new ViewVerificationException("Can not find field _pumpkin_5");


      _pumpkin_5tooltipHolder = _pumpkin_5.BfSearch<Node>("tooltipHolder");
      if (_pumpkin_5tooltipHolder == null) throw new ViewVerificationException("Can not find field _pumpkin_5tooltipHolder");

      _pumpkin_5ghostTimerStates = _pumpkin_5.BfSearch<Node>("ghostTimerStates");
      if (_pumpkin_5ghostTimerStates == null) throw new ViewVerificationException("Can not find field _pumpkin_5ghostTimerStates");

      _pumpkin_5ghostTimerStatestimerGhost = _pumpkin_5ghostTimerStates.BfSearch<BitmapTextNode>("timerGhost");
      if (_pumpkin_5ghostTimerStatestimerGhost == null) throw new ViewVerificationException("Can not find field _pumpkin_5ghostTimerStatestimerGhost");

      _pumpkin_5btnGhost = _pumpkin_5.BfSearch<ButtonNode>("btnGhost");
      if (_pumpkin_5btnGhost == null) throw new ViewVerificationException("Can not find field _pumpkin_5btnGhost");

      _pumpkin_5ghostLightStates = _pumpkin_5.BfSearch<Node>("ghostLightStates");
      if (_pumpkin_5ghostLightStates == null) throw new ViewVerificationException("Can not find field _pumpkin_5ghostLightStates");
      _pumpkin_4 = root.BfSearch<Node>("pumpkin_4");
      if (_pumpkin_4 == null) throw new ViewVerificationException("Can not find field _pumpkin_4");


      _pumpkin_4tooltipHolder = _pumpkin_4.BfSearch<Node>("tooltipHolder");
      if (_pumpkin_4tooltipHolder == null) throw new ViewVerificationException("Can not find field _pumpkin_4tooltipHolder");

      _pumpkin_4ghostTimerStates = _pumpkin_4.BfSearch<Node>("ghostTimerStates");
      if (_pumpkin_4ghostTimerStates == null) throw new ViewVerificationException("Can not find field _pumpkin_4ghostTimerStates");

      _pumpkin_4ghostTimerStatestimerGhost = _pumpkin_4ghostTimerStates.BfSearch<BitmapTextNode>("timerGhost");
      if (_pumpkin_4ghostTimerStatestimerGhost == null) throw new ViewVerificationException("Can not find field _pumpkin_4ghostTimerStatestimerGhost");

      _pumpkin_4btnGhost = _pumpkin_4.BfSearch<ButtonNode>("btnGhost");
      if (_pumpkin_4btnGhost == null) throw new ViewVerificationException("Can not find field _pumpkin_4btnGhost");

      _pumpkin_4ghostLightStates = _pumpkin_4.BfSearch<Node>("ghostLightStates");
      if (_pumpkin_4ghostLightStates == null) throw new ViewVerificationException("Can not find field _pumpkin_4ghostLightStates");
      _pumpkin_3 = root.BfSearch<Node>("pumpkin_3");
      if (_pumpkin_3 == null) throw new ViewVerificationException("Can not find field _pumpkin_3");


      _pumpkin_3tooltipHolder = _pumpkin_3.BfSearch<Node>("tooltipHolder");
      if (_pumpkin_3tooltipHolder == null) throw new ViewVerificationException("Can not find field _pumpkin_3tooltipHolder");

      _pumpkin_3ghostTimerStates = _pumpkin_3.BfSearch<Node>("ghostTimerStates");
      if (_pumpkin_3ghostTimerStates == null) throw new ViewVerificationException("Can not find field _pumpkin_3ghostTimerStates");

      _pumpkin_3ghostTimerStatestimerGhost = _pumpkin_3ghostTimerStates.BfSearch<BitmapTextNode>("timerGhost");
      if (_pumpkin_3ghostTimerStatestimerGhost == null) throw new ViewVerificationException("Can not find field _pumpkin_3ghostTimerStatestimerGhost");

      _pumpkin_3btnGhost = _pumpkin_3.BfSearch<ButtonNode>("btnGhost");
      if (_pumpkin_3btnGhost == null) throw new ViewVerificationException("Can not find field _pumpkin_3btnGhost");

      _pumpkin_3ghostLightStates = _pumpkin_3.BfSearch<Node>("ghostLightStates");
      if (_pumpkin_3ghostLightStates == null) throw new ViewVerificationException("Can not find field _pumpkin_3ghostLightStates");
      _pumpkin_2 = root.BfSearch<Node>("pumpkin_2");
      if (_pumpkin_2 == null) throw new ViewVerificationException("Can not find field _pumpkin_2");


      _pumpkin_2tooltipHolder = _pumpkin_2.BfSearch<Node>("tooltipHolder");
      if (_pumpkin_2tooltipHolder == null) throw new ViewVerificationException("Can not find field _pumpkin_2tooltipHolder");

      _pumpkin_2ghostTimerStates = _pumpkin_2.BfSearch<Node>("ghostTimerStates");
      if (_pumpkin_2ghostTimerStates == null) throw new ViewVerificationException("Can not find field _pumpkin_2ghostTimerStates");

      _pumpkin_2ghostTimerStatestimerGhost = _pumpkin_2ghostTimerStates.BfSearch<BitmapTextNode>("timerGhost");
      if (_pumpkin_2ghostTimerStatestimerGhost == null) throw new ViewVerificationException("Can not find field _pumpkin_2ghostTimerStatestimerGhost");

      _pumpkin_2btnGhost = _pumpkin_2.BfSearch<ButtonNode>("btnGhost");
      if (_pumpkin_2btnGhost == null) throw new ViewVerificationException("Can not find field _pumpkin_2btnGhost");

      _pumpkin_2ghostLightStates = _pumpkin_2.BfSearch<Node>("ghostLightStates");
      if (_pumpkin_2ghostLightStates == null) throw new ViewVerificationException("Can not find field _pumpkin_2ghostLightStates");
      _pumpkin_1 = root.BfSearch<Node>("pumpkin_1");
      if (_pumpkin_1 == null) throw new ViewVerificationException("Can not find field _pumpkin_1");


      _pumpkin_1tooltipHolder = _pumpkin_1.BfSearch<Node>("tooltipHolder");
      if (_pumpkin_1tooltipHolder == null) throw new ViewVerificationException("Can not find field _pumpkin_1tooltipHolder");

      _pumpkin_1ghostTimerStates = _pumpkin_1.BfSearch<Node>("ghostTimerStates");
      if (_pumpkin_1ghostTimerStates == null) throw new ViewVerificationException("Can not find field _pumpkin_1ghostTimerStates");

      _pumpkin_1ghostTimerStatestimerGhost = _pumpkin_1ghostTimerStates.BfSearch<BitmapTextNode>("timerGhost");
      if (_pumpkin_1ghostTimerStatestimerGhost == null) throw new ViewVerificationException("Can not find field _pumpkin_1ghostTimerStatestimerGhost");

      _pumpkin_1btnGhost = _pumpkin_1.BfSearch<ButtonNode>("btnGhost");
      if (_pumpkin_1btnGhost == null) throw new ViewVerificationException("Can not find field _pumpkin_1btnGhost");

      _pumpkin_1ghostLightStates = _pumpkin_1.BfSearch<Node>("ghostLightStates");
      if (_pumpkin_1ghostLightStates == null) throw new ViewVerificationException("Can not find field _pumpkin_1ghostLightStates");
      _pumpkin_0 = root.BfSearch<Node>("pumpkin_0");
      if (_pumpkin_0 == null) throw new ViewVerificationException("Can not find field _pumpkin_0");


      _pumpkin_0tooltipHolder = _pumpkin_0.BfSearch<Node>("tooltipHolder");
      if (_pumpkin_0tooltipHolder == null) throw new ViewVerificationException("Can not find field _pumpkin_0tooltipHolder");

      _pumpkin_0ghostTimerStates = _pumpkin_0.BfSearch<Node>("ghostTimerStates");
      if (_pumpkin_0ghostTimerStates == null) throw new ViewVerificationException("Can not find field _pumpkin_0ghostTimerStates");

      _pumpkin_0ghostTimerStatestimerGhost = _pumpkin_0ghostTimerStates.BfSearch<BitmapTextNode>("timerGhost");
      if (_pumpkin_0ghostTimerStatestimerGhost == null) throw new ViewVerificationException("Can not find field _pumpkin_0ghostTimerStatestimerGhost");

      _pumpkin_0btnGhost = _pumpkin_0.BfSearch<ButtonNode>("btnGhost");
      if (_pumpkin_0btnGhost == null) throw new ViewVerificationException("Can not find field _pumpkin_0btnGhost");

      _pumpkin_0ghostLightStates = _pumpkin_0.BfSearch<Node>("ghostLightStates");
      if (_pumpkin_0ghostLightStates == null) throw new ViewVerificationException("Can not find field _pumpkin_0ghostLightStates");

      _progress_10 = root.BfSearch<ProgressBarNode>("progress_10");
      if (_progress_10 == null) throw new ViewVerificationException("Can not find field _progress_10");


      _progress_10particleProgression = _progress_10.BfSearch<Node>("particleProgression");
      if (_progress_10particleProgression == null) throw new ViewVerificationException("Can not find field _progress_10particleProgression");

      _progress_10progressAnticipation = _progress_10.BfSearch<Node>("progressAnticipation");
      if (_progress_10progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_10progressAnticipation");
      _progress_9 = root.BfSearch<ProgressBarNode>("progress_9");
      if (_progress_9 == null) throw new ViewVerificationException("Can not find field _progress_9");


      _progress_9particleProgression = _progress_9.BfSearch<Node>("particleProgression");
      if (_progress_9particleProgression == null) throw new ViewVerificationException("Can not find field _progress_9particleProgression");

      _progress_9progressAnticipation = _progress_9.BfSearch<Node>("progressAnticipation");
      if (_progress_9progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_9progressAnticipation");
      _progress_8 = root.BfSearch<ProgressBarNode>("progress_8");
      if (_progress_8 == null) throw new ViewVerificationException("Can not find field _progress_8");


      _progress_8particleProgression = _progress_8.BfSearch<Node>("particleProgression");
      if (_progress_8particleProgression == null) throw new ViewVerificationException("Can not find field _progress_8particleProgression");

      _progress_8progressAnticipation = _progress_8.BfSearch<Node>("progressAnticipation");
      if (_progress_8progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_8progressAnticipation");
      _progress_7 = root.BfSearch<ProgressBarNode>("progress_7");
      if (_progress_7 == null) throw new ViewVerificationException("Can not find field _progress_7");


      _progress_7particleProgression = _progress_7.BfSearch<Node>("particleProgression");
      if (_progress_7particleProgression == null) throw new ViewVerificationException("Can not find field _progress_7particleProgression");

      _progress_7progressAnticipation = _progress_7.BfSearch<Node>("progressAnticipation");
      if (_progress_7progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_7progressAnticipation");
      _progress_6 = root.BfSearch<ProgressBarNode>("progress_6");
      if (_progress_6 == null) throw new ViewVerificationException("Can not find field _progress_6");


      _progress_6particleProgression = _progress_6.BfSearch<Node>("particleProgression");
      if (_progress_6particleProgression == null) throw new ViewVerificationException("Can not find field _progress_6particleProgression");

      _progress_6progressAnticipation = _progress_6.BfSearch<Node>("progressAnticipation");
      if (_progress_6progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_6progressAnticipation");
      _progress_5 = root.BfSearch<ProgressBarNode>("progress_5");
      if (_progress_5 == null) throw new ViewVerificationException("Can not find field _progress_5");


      _progress_5particleProgression = _progress_5.BfSearch<Node>("particleProgression");
      if (_progress_5particleProgression == null) throw new ViewVerificationException("Can not find field _progress_5particleProgression");

      _progress_5progressAnticipation = _progress_5.BfSearch<Node>("progressAnticipation");
      if (_progress_5progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_5progressAnticipation");
      _progress_4 = root.BfSearch<ProgressBarNode>("progress_4");
      if (_progress_4 == null) throw new ViewVerificationException("Can not find field _progress_4");


      _progress_4particleProgression = _progress_4.BfSearch<Node>("particleProgression");
      if (_progress_4particleProgression == null) throw new ViewVerificationException("Can not find field _progress_4particleProgression");

      _progress_4progressAnticipation = _progress_4.BfSearch<Node>("progressAnticipation");
      if (_progress_4progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_4progressAnticipation");
      _progress_3 = root.BfSearch<ProgressBarNode>("progress_3");
      if (_progress_3 == null) throw new ViewVerificationException("Can not find field _progress_3");


      _progress_3particleProgression = _progress_3.BfSearch<Node>("particleProgression");
      if (_progress_3particleProgression == null) throw new ViewVerificationException("Can not find field _progress_3particleProgression");

      _progress_3progressAnticipation = _progress_3.BfSearch<Node>("progressAnticipation");
      if (_progress_3progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_3progressAnticipation");
      _progress_2 = root.BfSearch<ProgressBarNode>("progress_2");
      if (_progress_2 == null) throw new ViewVerificationException("Can not find field _progress_2");


      _progress_2particleProgression = _progress_2.BfSearch<Node>("particleProgression");
      if (_progress_2particleProgression == null) throw new ViewVerificationException("Can not find field _progress_2particleProgression");

      _progress_2progressAnticipation = _progress_2.BfSearch<Node>("progressAnticipation");
      if (_progress_2progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_2progressAnticipation");
      _progress_1 = root.BfSearch<ProgressBarNode>("progress_1");
      if (_progress_1 == null) throw new ViewVerificationException("Can not find field _progress_1");


      _progress_1particleProgression = _progress_1.BfSearch<Node>("particleProgression");
      if (_progress_1particleProgression == null) throw new ViewVerificationException("Can not find field _progress_1particleProgression");

      _progress_1progressAnticipation = _progress_1.BfSearch<Node>("progressAnticipation");
      if (_progress_1progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_1progressAnticipation");
      _progress_0 = root.BfSearch<ProgressBarNode>("progress_0");
      if (_progress_0 == null) throw new ViewVerificationException("Can not find field _progress_0");


      _progress_0particleProgression = _progress_0.BfSearch<Node>("particleProgression");
      if (_progress_0particleProgression == null) throw new ViewVerificationException("Can not find field _progress_0particleProgression");

      _progress_0progressAnticipation = _progress_0.BfSearch<Node>("progressAnticipation");
      if (_progress_0progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_0progressAnticipation");

      _progress_0_fill = root.BfSearch<Node>("progress_0_fill");
      if (_progress_0_fill == null) throw new ViewVerificationException("Can not find field _progress_0_fill");


      _progress_0_fillparticleProgression = _progress_0_fill.BfSearch<Node>("particleProgression");
      if (_progress_0_fillparticleProgression == null) throw new ViewVerificationException("Can not find field _progress_0_fillparticleProgression");

      _progress_0_fillprogressAnticipation = _progress_0_fill.BfSearch<Node>("progressAnticipation");
      if (_progress_0_fillprogressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_0_fillprogressAnticipation");
      _challengeChipAnimStates.Clicked += OnchallengeChipAnimStatesClicked;
      _pumpkin_7btnGhost.Clicked += Onpumpkin_7btnGhostClicked;
      _pumpkin_6btnGhost.Clicked += Onpumpkin_6btnGhostClicked;
      _pumpkin_5btnGhost.Clicked += Onpumpkin_5btnGhostClicked;
      _pumpkin_4btnGhost.Clicked += Onpumpkin_4btnGhostClicked;
      _pumpkin_3btnGhost.Clicked += Onpumpkin_3btnGhostClicked;
      _pumpkin_2btnGhost.Clicked += Onpumpkin_2btnGhostClicked;
      _pumpkin_1btnGhost.Clicked += Onpumpkin_1btnGhostClicked;
      _pumpkin_0btnGhost.Clicked += Onpumpkin_0btnGhostClicked;
    }
  }
}
