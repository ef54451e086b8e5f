namespace CalibrationCaseMx210.Extensions
{
    using Calibration.Configuration.NodeParameters;

    public static class ConfigurationExtensions
    {
        /// <summary>
        /// The unit of the calibration parameter, empty when it has none.
        /// </summary>
        public static string GetUnit(this CalibrationParameterConfiguration configuration)
        {
            return configuration.Unit ?? string.Empty;
        }
    }
}
