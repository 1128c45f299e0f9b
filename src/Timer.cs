namespace Core
{
    /// <summary>
    /// Counts seconds on one layer's clock from its creation, so it stands still while the layer is
    /// paused.
    /// </summary>
    public class Timer
    {
        readonly float time;
        readonly UpdateLayer layer;
        readonly long startTicks;
        bool destroyed;

        public Timer(float time, UpdateLayer layer)
        {
            this.time = time;
            this.layer = layer;
            startTicks = UpdateManager.GetLayerTime(layer);
        }

        float Elapsed
        {
            get { return (float)(UpdateManager.GetLayerTime(layer) - startTicks) / UpdateManager.GetLayerTimeFrequency(); }
        }

        public bool Done
        {
            get { return destroyed || Elapsed >= time; }
        }

        /// <summary>
        /// The part of the time that has run, from 0 to 1.
        /// </summary>
        public float Percent
        {
            get { return System.Math.Min(1f, Elapsed / time); }
        }

        public void Destroy()
        {
            destroyed = true;
        }
    }
}
