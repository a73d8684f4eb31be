namespace TalroDor.Boing
{
    public enum GameState
    {
        lobby, ingame, end
    }
}
