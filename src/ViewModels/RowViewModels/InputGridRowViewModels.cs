using System.Collections.Generic;
using Calibration.Configuration.TreeNodes;
using CalibrationCalculation.Interfaces;
using CalibrationCaseCommon.Interface;
using CalibrationCaseCommon.ViewModels;
using CalibrationCaseCommon.ViewModels.GridViewModel;
using CalibrationUtilityTool.CommonObject;

namespace CalibrationCaseMx210.ViewModels.RowViewModels
{
    /// <summary>
    /// A channel row with K/B coefficients per segment (voltage, current, resistance inputs and outputs).
    /// </summary>
    public class InputUIRGridRowViewModel : GridRowViewModel
    {
        public InputUIRGridRowViewModel(int number, List<Parameter> genericParameters, List<Parameter> parameters, List<CalibrationViewModel> calibrationParameters,
            List<CheckPointViewModel> checkPoints, Device device, ICalibrationCaseUi uiInteraction, ICalibrationCalculation algorithm)
            : base(number, genericParameters, parameters, calibrationParameters, checkPoints, device, uiInteraction, algorithm)
        {
        }
    }

    /// <summary>
    /// A cold-junction row: its one correction is the B of its own single coefficient, K hidden.
    /// </summary>
    public class InputTCJGridRowViewModel : GridRowViewModel
    {
        public InputTCJGridRowViewModel(int number, List<Parameter> genericParameters, List<Parameter> parameters,
            List<CheckPointViewModel> checkPoints, Device device, ICalibrationCaseUi uiInteraction, ICalibrationCalculation algorithm)
            : base(number, genericParameters, parameters, new List<CalibrationViewModel> { new CalibrationViewModel() }, checkPoints, device, uiInteraction, algorithm)
        {
            CalibrationParameters[0].B.IsVisible = true;
        }
    }
}
