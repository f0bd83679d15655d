namespace MinigameEngine.Enums
{
    public enum RoundMessageType
    {
        Start,

        Restore,

        Finish,

        Init,

        Win,

        None,

        Lose,

        Click,

        Hide,

        Show,

        AfterWin
    }
}
