namespace CalibrationCaseCommon.ViewModels.GridViewModel
{
    using System.Windows;
    using System.Windows.Media;

    using CalibrationCaseCommon.Interface;
    using CalibrationCaseCommon.ViewModels.ToolbarGridViewModels;

    public class GridViewModel : ToolbarGridViewModel
    {
        public GridViewModel(ICalibrationCaseUi uiInteraction)
        {
        }

        public string CalibrationCaseType { get; set; }

        /// <summary>
        /// The wiring scheme shown beside the grid.
        /// </summary>
        public ImageSource Scheme { get; set; }

        public string BeginCalibrationInstructionText { get; set; }

        public string EndCalibrationInstructionText { get; set; }
    }

    public enum SettingsType
    {
        All,
        ComboBox,
        Signal,
        CheckBox
    }

    public class GridColumnViewModel
    {
        public double Width { get; set; }

        public HorizontalAlignment HContentAligment { get; set; }

        public HorizontalAlignment HHeaderContentAligment { get; set; }

        public SettingsType Settings { get; set; }

        public bool ReadOnly { get; set; }

        public bool BestFit { get; set; }

        public string Header { get; set; }

        /// <summary>
        /// The binding path of the cells, from the grid row (RowData.Row is the row view model).
        /// </summary>
        public string FieldBinding { get; set; }
    }

    public class CoefficientViewModel
    {
        public double Value { get; set; }

        public bool IsVisible { get; set; }
    }

    /// <summary>
    /// The K and B coefficients of one calibration segment.
    /// </summary>
    public class CalibrationViewModel
    {
        public int Index { get; set; }

        public CoefficientViewModel K { get; } = new CoefficientViewModel();

        public CoefficientViewModel B { get; } = new CoefficientViewModel();
    }
}
