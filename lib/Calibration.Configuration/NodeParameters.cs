/*
 * Plain data for calibration: a device has a direction and its calibration parameters, and each
 * parameter has a name, a unit and check point values. The lists are created with each object and
 * have no setter, so callers add to them.
 */
namespace Calibration.Configuration.NodeParameters
{
    using System.Collections.Generic;

    public class CalibrationDevice
    {
        public TypeDirectionIO Direction { get; set; }

        public List<CalibrationParameter> Parameters { get; } = new List<CalibrationParameter>();
    }

    public class CalibrationParameter
    {
        public CalibrationParameterConfiguration Configuration { get; set; }

        public List<double> CheckPoints { get; } = new List<double>();
    }

    public class CalibrationParameterConfiguration
    {
        public string Name { get; set; }

        public string Unit { get; set; }
    }
}
