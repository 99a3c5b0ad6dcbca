namespace App
{
    /// <summary>
    /// Time between two calls of one update loop. A struct, so AppEntry's fields work without being
    /// created; the first Update gives a delta of 0.
    /// </summary>
    public struct Timer
    {
        private float last;
        private bool started;

        public float Delta { get; private set; }

        public void Update(float time)
        {
            Delta = started ? time - last : 0f;
            last = time;
            started = true;
        }
    }
}
