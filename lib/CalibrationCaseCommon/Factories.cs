/*
 * Contract for choosing a grid builder from a calibration description; it also exposes the host's
 * user interaction.
 */
namespace CalibrationCaseCommon.Factories
{
    using CalibrationCaseCommon.Builders;
    using CalibrationCaseCommon.Interface;

    public interface IGridBuilderFactory
    {
        GridBuilder GetInstance(ICalibrationDescription parameter);

        ICalibrationCaseUi UiInteraction { get; }
    }
}
