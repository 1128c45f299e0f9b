using Core.ConstantTypes;

namespace Core
{
    /// <summary>
    /// Values shared by the whole game.
    /// </summary>
    public static class Constants
    {
        static Constants()
        {
            UpdateOrder = new UpdateOrder();
        }

        /// <summary>
        /// The frame time in seconds, set by UpdateManager each frame.
        /// </summary>
        public static float Elapsed { get; internal set; }

        public static UpdateOrder UpdateOrder { get; private set; }
    }
}
