namespace AppModel
{
    /// <summary>
    /// Passed to the model layer unchanged.
    /// </summary>
    public static class DefsDigest
    {
        public static BW.EntityDefConstants get()
        {
            return new BW.EntityDefConstants( "852BEE19F8EDD68810C14E06BF70298E", 15U, 12U, 5U );
        }
    }
}
