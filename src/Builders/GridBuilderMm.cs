/*
 * Builds the grid for calibration by a measuring instrument. It lays out rows as GridBuilderMan
 * does, gives each row the calibration parameter's check points, and sets its own begin and end
 * instruction texts. GridBuilderRs and GridBuilderOutMm build on it.
 */
using System.Linq;
using CalibrationCalculation.Interfaces;
using Calibration.Configuration;
using CalibrationCaseCommon.Interface;
using CalibrationCaseCommon.ViewModels;
using CalibrationCaseCommon.ViewModels.GridViewModel;
using CalibrationCaseMx210.Properties;
using CalibrationUtilityTool.CommonObject;

namespace CalibrationCaseMx210.Builders
{
    /// <summary>
    /// Calibration by a measuring instrument: the rows carry the calibration parameter's check points.
    /// </summary>
    public class GridBuilderMm : GridBuilderMan
    {
        public GridBuilderMm(ICalibrationDescription parameter, Device device, ConfigurationCase config, IAlgorithmFactory fAlgorithm, ICalibrationCaseUi uiInteraction)
            : base(parameter, device, config, fAlgorithm, uiInteraction)
        {
        }

        public override void SetRows()
        {
            // base.SetRows must run first, because the loop below only adds to rows that already
            // exist; with no rows it does nothing.
            base.SetRows();
            foreach (var row in Grid.Rows)
            {
                // Each row gets its own new CheckPointViewModel objects in configuration order;
                // for U in the example these are 0, 50 and 100.
                row.CheckPoints.AddRange(_calibrAttributes.CheckPoints.Select(value => new CheckPointViewModel { Value = value }));
            }
        }

        public override void SetInstruction()
        {
            ((GridViewModel)Grid).BeginCalibrationInstructionText = InstructionResources.BeginCalibrationMessageMm;
            ((GridViewModel)Grid).EndCalibrationInstructionText = InstructionResources.EndCalibrationMessageMm;
        }
    }
}
