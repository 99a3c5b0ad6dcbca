/// <summary>
/// Languages the game has text tables for; a table's asset name is the code, e.g. Languages/EN.
/// </summary>
public enum LanguageCode
{
    EN,
    RU,
    DE,
    FR,
}
