namespace CalibrationCaseCommon.Interface
{
    using Calibration.Configuration;

    /// <summary>
    /// The host's user interaction; handed in by the host.
    /// </summary>
    public interface ICalibrationCaseUi
    {
    }

    /// <summary>
    /// What is calibrated: direction, case (ReferenceSignal, MeasurementMeans or Manually),
    /// calibration parameter and, optionally, the algorithm's name.
    /// </summary>
    public interface ICalibrationDescription
    {
        TypeDirectionIO Direction { get; }

        string CalibrationCase { get; }

        string CalibrationParameterType { get; }

        string CalibrationParameterName { get; }

        string CalibrationAlgorithm { get; }
    }
}
