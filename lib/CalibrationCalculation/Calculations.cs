namespace CalibrationCalculation
{
    using CalibrationCalculation.Interfaces;

    public enum TypeAlgorithm
    {
        Simple,
        Multi
    }

    /// <summary>
    /// One correction for the whole channel.
    /// </summary>
    public class SimpleCalibrationCalculation : ICalibrationCalculation
    {
    }

    /// <summary>
    /// K and B coefficients per calibration segment.
    /// </summary>
    public class MultiCalibrationCalculation : ICalibrationCalculation
    {
    }
}
