/*
 * The calculation contract, and a factory that picks one calculation per algorithm type.
 */
namespace CalibrationCalculation.Interfaces
{
    public interface ICalibrationCalculation
    {
    }

    public interface IAlgorithmFactory
    {
        ICalibrationCalculation GetInstance(TypeAlgorithm type);
    }
}
