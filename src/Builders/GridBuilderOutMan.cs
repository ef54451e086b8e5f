using CalibrationCalculation.Interfaces;
using Calibration.Configuration;
using CalibrationCaseCommon.Interface;
using CalibrationUtilityTool.CommonObject;

namespace CalibrationCaseMx210.Builders
{
    /// <summary>
    /// An output calibrated by hand: laid out as GridBuilderMan does.
    /// </summary>
    public class GridBuilderOutMan : GridBuilderMan
    {
        public GridBuilderOutMan(ICalibrationDescription parameter, Device device, ConfigurationCase config, IAlgorithmFactory fAlgorithm, ICalibrationCaseUi uiInteraction)
            : base(parameter, device, config, fAlgorithm, uiInteraction)
        {
        }
    }
}
