/*
 * Simple gives SimpleCalibrationCalculation; every other value, Multi included, gives
 * MultiCalibrationCalculation. Each call returns a new instance.
 */
namespace CalibrationCalculation.Factories
{
    using CalibrationCalculation.Interfaces;

    public class AlgorithmFactory : IAlgorithmFactory
    {
        public ICalibrationCalculation GetInstance(TypeAlgorithm type)
        {
            if (type == TypeAlgorithm.Simple)
            {
                return new SimpleCalibrationCalculation();
            }

            return new MultiCalibrationCalculation();
        }
    }
}
