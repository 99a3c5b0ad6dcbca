namespace AppModel
{
    /// <summary>
    /// Passed to the model layer unchanged.
    /// </summary>
    public static class DefsDigest
    {
        public static MILELOR.EntityDefConstants get()
        {
            return new MILELOR.EntityDefConstants( "852BEE19F8EDD68810C14E06BF70298E", 15U, 12U, 5U );
        }
    }
}
