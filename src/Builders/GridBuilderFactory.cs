/*
 * Chooses and builds the grid builder for a calibration description, based on its input/output
 * direction and its calibration case string. Each builder gets the device, the configuration and
 * the UI interaction that this factory stored when it was constructed. Each builder also gets its
 * own new AlgorithmFactory.
 */
namespace CalibrationCaseMx210.Builders
{
    using CalibrationCalculation.Factories;

    using CalibrationCaseCommon.Builders;
    using CalibrationCaseCommon.Factories;
    using CalibrationCaseCommon.Interface;
    using CalibrationCaseCommon.ViewModels.ToolbarGridViewModels;

    using CalibrationUtilityTool.CommonObject;

    using Calibration.Configuration;
    using Calibration.Configuration.TreeNodes;
    using CalibrationCaseCommon;

    public class GridBuilderFactory : IGridBuilderFactory
    {
        private readonly Device _device;

        private readonly ConfigurationCase _config;
        public GridBuilderFactory(Device device, ConfigurationCase config, ICalibrationCaseUi uiInteraction)
        {
            _device = device;
            _config = config;
            this.UiInteraction = uiInteraction;
        }

        public GridBuilder GetInstance(ICalibrationDescription parameter)
        {
            // Any direction other than Input takes the else branch. Input accepts three case
            // strings, and the other branch accepts only two.
            if (parameter.Direction == TypeDirectionIO.Input)
            {
                switch (parameter.CalibrationCase)
                {
                    case "ReferenceSignal":
                        // Builders never share an AlgorithmFactory, because each call constructs a
                        // fresh one.
                        return new GridBuilderRs(parameter, _device, _config, new AlgorithmFactory(), this.UiInteraction);

                    case "MeasurementMeans":
                        return new GridBuilderMm(parameter, _device, _config, new AlgorithmFactory(), this.UiInteraction);

                    case "Manually":
                        return new GridBuilderMan(parameter, _device, _config, new AlgorithmFactory(), this.UiInteraction);
                }
            }
            else
            {
                switch (parameter.CalibrationCase)
                {
                    case "MeasurementMeans":
                        return new GridBuilderOutMm(parameter, _device, _config, new AlgorithmFactory(), this.UiInteraction);

                    case "Manually":
                        return new GridBuilderOutMan(parameter, _device, _config, new AlgorithmFactory(), this.UiInteraction);
                }
            }

            // Callers must handle null. It is returned for an unknown case string, or for a pair
            // the switches lack, such as a non-input "ReferenceSignal".
            return null;
        }

        public ICalibrationCaseUi UiInteraction { get; }
    }
}
