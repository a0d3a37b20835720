using System.Runtime.Serialization;

namespace CustomPayloadMonitor.Settings.SettingsType
{
    [DataContract]
    /// <summary>
    ///     Class stores settings for window position
    /// </summary>
    /// <remarks>
    ///     Default position, x = -100, y = -100
    /// </remarks>
    public class WindowPosition
    {
        /// <summary>
        /// Only Save and Default change these after construction. A fresh instance already holds
        /// the same values that Default returns.
        /// </summary>
        [DataMember] public int PositionX { get; private set; } = DEFAULT_POSITION_X;

        [DataMember] public int PositionY { get; private set; } = DEFAULT_POSITION_Y;

        public const int DEFAULT_POSITION_X = -100;

        public const int DEFAULT_POSITION_Y = -100;

        /// <summary>
        /// Returns position with default values
        /// </summary>
        /// <returns>Position with default values</returns>
        public static WindowPosition Default()
        {
            return new WindowPosition {PositionX = DEFAULT_POSITION_X, PositionY = DEFAULT_POSITION_Y};
        }
        
        /// <summary>
        /// Saves new position 
        /// </summary>
        /// <param name="positionX">New x position</param>
        /// <param name="positionY">New y position</param>
        public void Save(int positionX, int positionY)
        {
            // Stored as given, with no range check; negative coordinates such as the -100 default
            // are valid values.
            PositionX = positionX;
            PositionY = positionY;
        }
    }
}
