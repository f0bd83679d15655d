/*
 * Gives the pawn's move duration: the duration of the move state's enter action minus a fixed
 * DRAW_MOVE_DELAY of 50.
 */
using Pulse.Actions.Interval;
using Pulse.Scene;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Dice.BaseViews;


namespace Solrivex.FeaturePlugins.Dice.UI
{
  public class DicePawnView : DiceMainPageplayingFigureSceneViewBase
  {
    private const int DRAW_MOVE_DELAY = 50;
    public DicePawnView(Node root) : base(root)
    {
    }

    public int GetMoveDuration()
    {
      var moveState = Modes.StateMachine.GetChildState(FigureMoveState);
      // The enter action is cast to AbstractIntervalAction, so any other action type throws
      // InvalidCastException here.
      return ((AbstractIntervalAction)moveState.EnterAction).Duration - DRAW_MOVE_DELAY;
    }
  }
}
