/*
 * Holds a configuration's calibration devices; AddDevice adds each device to the first such
 * service.
 */
namespace Calibration.Configuration.Services
{
    using System.Collections.Generic;

    using Calibration.Configuration.NodeParameters;

    public class CalibrationService
    {
        public List<CalibrationDevice> Devices { get; } = new List<CalibrationDevice>();
    }
}
