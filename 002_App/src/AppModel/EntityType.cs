namespace AppModel
{
    /// <summary>
    /// Entity type ids the server sends with basePlayerCreate and entityCreate (network.md 3.1).
    /// </summary>
    public enum EntityType : short
    {
        Account = 0,
        Avatar = 1,
        Blob = 2,
        Bullet = 3,
        Login = 4,
        Mine = 5,
        MovingBody = 6,
        Portal = 7,
        SeedController = 8,
        Vortex = 9,
        Wall = 10,
        Wave = 11
    }
}
