// Stand-in for the UniClipboard plugin (not the plugin): there is no system clipboard here, so the text
// is kept in memory.
public class UniClipboard
{
    static string text = string.Empty;
    public static void SetText(string str) { text = str ?? string.Empty; }
}
