/*
 * View models for one channel row of the calibration grid: the row itself, its check points and
 * its current signal. GridRowViewModel takes everything in its constructor and keeps the lists by
 * reference. A builder can therefore fill CheckPoints or CalibrationParameters after the row
 * exists, as GridBuilderMm does with check points.
 */
namespace CalibrationCaseCommon.ViewModels
{
    using System.Collections.Generic;

    using Calibration.Configuration.TreeNodes;

    using CalibrationCalculation.Interfaces;

    using CalibrationCaseCommon.Interface;
    using CalibrationCaseCommon.ViewModels.GridViewModel;

    using CalibrationUtilityTool.CommonObject;

    public class CheckPointViewModel
    {
        public double Value { get; set; }
    }

    /// <summary>
    /// The channel's current signal; the host fills it from the device.
    /// </summary>
    public class SignalViewModel
    {
        public string SignalGui { get; set; }
    }

    /// <summary>
    /// A row of the calibration grid: one channel.
    /// </summary>
    public class GridRowViewModel
    {
        /// <summary>
        /// The lists are stored as given, without copying, so whoever built them and the row share
        /// the same objects.
        /// </summary>
        public GridRowViewModel(
            int number,
            List<Parameter> genericParameters,
            List<Parameter> parameters,
            List<CalibrationViewModel> calibrationParameters,
            List<CheckPointViewModel> checkPoints,
            Device device,
            ICalibrationCaseUi uiInteraction,
            ICalibrationCalculation algorithm)
        {
            Number = number;
            GenericParameters = genericParameters;
            Parameters = parameters;
            CalibrationParameters = calibrationParameters;
            CheckPoints = checkPoints;
            Device = device;
            UiInteraction = uiInteraction;
            Algorithm = algorithm;
        }

        public int Number { get; }

        public List<Parameter> GenericParameters { get; }

        public List<Parameter> Parameters { get; }

        /// <summary>
        /// The coefficients, one per segment in ascending segment order.
        /// </summary>
        public List<CalibrationViewModel> CalibrationParameters { get; }

        public List<CheckPointViewModel> CheckPoints { get; }

        public Device Device { get; }

        public ICalibrationCaseUi UiInteraction { get; }

        public ICalibrationCalculation Algorithm { get; }

        /// <summary>
        /// Signal is created with the row and never replaced; only its SignalGui text changes.
        /// </summary>
        public SignalViewModel Signal { get; } = new SignalViewModel();

        /// <summary>
        /// CalibrationStatus starts false until something sets it.
        /// </summary>
        public bool CalibrationStatus { get; set; }

        public object ParentViewModel { get; set; }
    }
}
