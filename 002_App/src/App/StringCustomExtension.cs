namespace App
{
    /// <summary>
    /// Wraps a string so AppEnumEx can offer extensions (ToRegion, ToRegionsTexture) that plain
    /// strings don't get.
    /// </summary>
    public struct StringCustomExtension
    {
        public string text;

        public StringCustomExtension(string text)
        {
            this.text = text;
        }
    }
}
