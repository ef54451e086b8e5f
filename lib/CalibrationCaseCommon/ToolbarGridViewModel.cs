/*
 * The grid's columns and rows, as observable collections that are created once and never replaced,
 * so bindings see each column or row that is added.
 */
namespace CalibrationCaseCommon.ViewModels.ToolbarGridViewModels
{
    using System.Collections.ObjectModel;

    using CalibrationCaseCommon.ViewModels.GridViewModel;

    public class ToolbarGridViewModel
    {
        public ObservableCollection<GridColumnViewModel> Columns { get; } = new ObservableCollection<GridColumnViewModel>();

        public ObservableCollection<GridRowViewModel> Rows { get; } = new ObservableCollection<GridRowViewModel>();
    }
}
