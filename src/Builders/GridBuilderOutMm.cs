using CalibrationCalculation.Interfaces;
using Calibration.Configuration;
using CalibrationCaseCommon.Interface;
using CalibrationUtilityTool.CommonObject;

namespace CalibrationCaseMx210.Builders
{
    /// <summary>
    /// An output calibrated by a measuring instrument: laid out as GridBuilderMm does.
    /// </summary>
    public class GridBuilderOutMm : GridBuilderMm
    {
        public GridBuilderOutMm(ICalibrationDescription parameter, Device device, ConfigurationCase config, IAlgorithmFactory fAlgorithm, ICalibrationCaseUi uiInteraction)
            : base(parameter, device, config, fAlgorithm, uiInteraction)
        {
        }
    }
}
