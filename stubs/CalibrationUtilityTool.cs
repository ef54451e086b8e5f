// Stand-ins for the host program's own objects: the connected device (the plug-in calls none of
// its members) and the calibration description that the host makes from the user's choice.
namespace CalibrationUtilityTool.CommonObject
{
    using Calibration.Configuration;

    using CalibrationCaseCommon.Interface;

    public class Device
    {
    }

    public class CalibrationDescription : ICalibrationDescription
    {
        public TypeDirectionIO Direction { get; set; }

        public string CalibrationCase { get; set; }

        public string CalibrationParameterType { get; set; }

        public string CalibrationParameterName { get; set; }

        public string CalibrationAlgorithm { get; set; }
    }
}
