namespace ServerClientCommon
{
    /// <summary>
    /// Config packages by their GameConfigurator.Configs key. Initial is the player's initial data,
    /// the PDATA config (ConfigInitialData.InitialDataID.Pdata).
    /// </summary>
    public enum ConfigurationPackage
    {
        Initial = 1,
    }
}
