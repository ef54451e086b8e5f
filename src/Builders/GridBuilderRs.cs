/*
 * Builds the grid for calibration by a reference signal source. It keeps GridBuilderMm's rows with
 * their check points and replaces only the instruction texts.
 */
using CalibrationCalculation.Interfaces;
using Calibration.Configuration;
using CalibrationCaseCommon.Interface;
using CalibrationCaseCommon.ViewModels.GridViewModel;
using CalibrationCaseMx210.Properties;
using CalibrationUtilityTool.CommonObject;

namespace CalibrationCaseMx210.Builders
{
    /// <summary>
    /// Calibration by a reference signal source: as by a measuring instrument, with its own instructions.
    /// </summary>
    public class GridBuilderRs : GridBuilderMm
    {
        public GridBuilderRs(ICalibrationDescription parameter, Device device, ConfigurationCase config, IAlgorithmFactory fAlgorithm, ICalibrationCaseUi uiInteraction)
            : base(parameter, device, config, fAlgorithm, uiInteraction)
        {
        }

        /// <summary>
        /// This does not call base, so both texts come from the reference-signal resources and the
        /// measuring-instrument texts are never set. The cast throws if Grid is not a
        /// GridViewModel.
        /// </summary>
        public override void SetInstruction()
        {
            ((GridViewModel)Grid).BeginCalibrationInstructionText = InstructionResources.BeginCalibrationMessageRs;
            ((GridViewModel)Grid).EndCalibrationInstructionText = InstructionResources.EndCalibrationMessageRs;
        }
    }
}
