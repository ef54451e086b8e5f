namespace CalibrationCaseCommon.Builders
{
    using CalibrationCaseCommon.ViewModels.ToolbarGridViewModels;

    /// <summary>
    /// Lays out a calibration grid; the host runs the steps in the order they stand here, then shows Grid.
    /// </summary>
    public abstract class GridBuilder
    {
        public ToolbarGridViewModel Grid { get; protected set; }

        public abstract void CreateGrid();

        public abstract void SetNumberColumn();

        public abstract void SetSignalColumn();

        public abstract void SetStatusColumn();

        public abstract void SetCoefficientColumn();

        public abstract void SetRows();

        public abstract void SetSchema();

        public abstract void SetInstruction();
    }
}
