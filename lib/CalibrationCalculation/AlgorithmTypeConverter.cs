namespace CalibrationCalculation.Converters
{
    using System;

    public static class AlgorithmTypeConverter
    {
        /// <summary>
        /// The algorithm's name, as in the calibration description, to its type; an unknown name throws.
        /// </summary>
        public static TypeAlgorithm Convert(string name)
        {
            return (TypeAlgorithm)Enum.Parse(typeof(TypeAlgorithm), name);
        }
    }
}
