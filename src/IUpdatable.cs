namespace Core
{
    /// <summary>
    /// An object that UpdateManager runs: Initialize once before its first Tick, Tick and LateTick
    /// every frame its layer runs, Cleanup once after removal.
    /// </summary>
    public interface IUpdatable
    {
        /// <summary>
        /// Lower values tick first within a frame.
        /// </summary>
        int UpdateOrder { get; }

        /// <summary>
        /// Lower values initialize first among the items added in the same frame.
        /// </summary>
        int StartOrder { get; }

        void Initialize();

        void Cleanup();

        void Tick();

        void LateTick();
    }
}
