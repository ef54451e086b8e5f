namespace Calibration.Configuration.NodeOptions
{
    public class CoefOption
    {
        public int Segment { get; set; }
    }

    /// <summary>
    /// Marks a parameter as the K (scale) coefficient of its segment.
    /// </summary>
    public class CoefKOption : CoefOption
    {
    }

    /// <summary>
    /// Marks a parameter as the B (zero offset) coefficient of its segment.
    /// </summary>
    public class CoefBOption : CoefOption
    {
    }
}
