using System.Runtime.Serialization;

namespace CustomPayloadMonitor.Settings.SettingsType
{
    [DataContract]
    /// <summary>
    ///     Class stores settings for window size.
    /// </summary>
    /// <remarks>
    ///     Default size, width = 364, height = 640
    /// </remarks>
    public class WindowSize
    {
        /// <summary>
        /// Both values start at the defaults, so a new instance equals Default().
        /// </summary>
        [DataMember] public double Height { get; private set; } = DEFAULT_HEIGHT;

        [DataMember] public double Width { get; private set; } = DEFAULT_WIDTH;


        private const double DEFAULT_HEIGHT = 640;

        private const double DEFAULT_WIDTH = 364;

        /// <summary>
        /// Returns window size with default values
        /// </summary>
        /// <returns>Returns window size with default values</returns>
        public static WindowSize Default()
        {
            return new WindowSize {Height = DEFAULT_HEIGHT, Width = DEFAULT_WIDTH};
        }

        /// <summary>
        /// Saves new size
        /// </summary>
        /// <param name="height">New height</param>
        /// <param name="width">New width</param>
        public void Save(double height, double width)
        {
            // No validation, so zero or negative sizes are stored unchanged.
            Height = height;
            Width = width;
        }
    }
}
