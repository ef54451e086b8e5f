/*
 * Holds the shared setup and grid layout used by the concrete Mx210 grid builders. The constructor
 * resolves the calibration parameter by name from the first CalibrationService. It then locates
 * the CatalogDevice that owns a matching parameter with the same direction, and groups that
 * device's Parameter nodes by channel number into two ordered sets. The overrides create the grid
 * view model, add the number, signal and status columns, and load a scheme image. Subclasses build
 * rows from the protected fields and from CreateCalibrationParameterInstance. Construction throws
 * when the service parameter, its check points or the device cannot be found.
 */
namespace CalibrationCaseMx210.Builders
{
    using System;
    using System.ComponentModel;

    using CalibrationCalculation.Interfaces;

    using CalibrationCaseCommon.Builders;
    using CalibrationCaseCommon.Interface;
    using CalibrationCaseCommon.Properties;
    using CalibrationCaseCommon.ViewModels.GridViewModel;
    using CalibrationCaseCommon.ViewModels.ToolbarGridViewModels;

    using CalibrationUtilityTool.CommonObject;

    using Calibration.Configuration;
    using Calibration.Configuration.Extensions;
    using Calibration.Configuration.NodeOptions;
    using Calibration.Configuration.NodeParameters;
    using Calibration.Configuration.Services;
    using Calibration.Configuration.TreeNodes;

    using CalibrationCaseMx210.Extensions;
    using CalibrationCaseMx210.ViewModels.RowViewModels;
    using System.Linq;
    using DevExpress.Mvvm.POCO;

    public abstract class Mx210GridBuilder : GridBuilder
    {
        protected readonly ICalibrationDescription _parameter;

        protected readonly Device _device;

        protected readonly ConfigurationCase _config;

        protected readonly IAlgorithmFactory _fAlgorithm;

        protected readonly ICalibrationCaseUi _uiInteraction;

        /// <summary>
        /// This is a deferred LINQ query. Each enumeration scans config.Nodes again and rebuilds
        /// the groups, so changes to the nodes after construction are picked up.
        /// </summary>
        protected readonly IOrderedEnumerable<IGrouping<int, Parameter>> _grGenericParams;

        /// <summary>
        /// These are the parameters of the same device that sit under a CatalogParameter whose name
        /// matches. They are grouped and ordered the same way as _grGenericParams.
        /// </summary>
        protected readonly IOrderedEnumerable<IGrouping<int, Parameter>> _grParams;

        protected readonly CalibrationParameter _calibrAttributes;

        protected Mx210GridBuilder(
            ICalibrationDescription parameter,
            Device device,
            ConfigurationCase config,
            IAlgorithmFactory fAlgorithm,
            ICalibrationCaseUi uiInteraction)
            : base()
        {
            this._parameter = parameter;
            this._device = device;
            this._config = config;
            this._fAlgorithm = fAlgorithm;
            this._uiInteraction = uiInteraction;
            // First throws InvalidOperationException when Services holds no CalibrationService.
            // The name match then searches the parameters of every device in that service and
            // takes the first hit.
            this._calibrAttributes =
                config.Services.OfType<CalibrationService>()
                    .First()
                    .Devices.SelectMany(d => d.Parameters)
                    .FirstOrDefault(c => c.Configuration.Name == parameter.CalibrationParameterName);

            if (this._calibrAttributes == null)
            {
                throw new Exception(
                    string.Format("Not found CalibrationParameterService for argument {0}", parameter));
            }

            // Check points are required, so an empty list is rejected here rather than surfacing
            // later in the builders.
            if (!this._calibrAttributes.CheckPoints.Any())
            {
                throw new ArgumentException("Check points list is empty", nameof(this._calibrAttributes));
            }

            // The match uses two tests on one parameter: its CatalogParameter must have the
            // requested name, and its CatalogDevice must have the requested direction. The device
            // is then taken as that parameter's CatalogDevice ancestor.
            CatalogDevice dev = this._config.Nodes.OfType<Parameter>()
                .FirstOrDefault(
                    e => e.GetParentNodeByType<CatalogParameter>(this._config.Nodes)?.CalibrationParameter
                             .Configuration.Name == parameter.CalibrationParameterName
                         && e.GetParentNodeByType<CatalogDevice>(this._config.Nodes)?.CalibrationDevice.Direction
                         == parameter.Direction)
                .GetParentNodeByType<CatalogDevice>(config.Nodes);
            if (dev == null)
            {
                throw new Exception(
                    string.Format(
                        "Device Not found for argument {0}:{1}",
                        parameter.Direction,
                        parameter.CalibrationParameterName));
            }

            // Параметры этого устройства сгруппированные по каналам
            this._grGenericParams =
                config.Nodes.OfType<Parameter>()
                    .Where(
                        e => 
                            e.GetParentNodeByType<CatalogParameter>(config.Nodes) == null &&
                             e.GetParentNodeByType<CatalogDevice>(config.Nodes) == dev)
                    .GroupBy(e => e.GetParentNodeByType<CatalogChannel>(config.Nodes).Number)
                    .OrderBy(e => e.Key);

            // The Where test needs a CatalogParameter ancestor, while _grGenericParams requires
            // that ancestor to be absent. As a result, the two sets never share a parameter. Both
            // groupings read CatalogChannel.Number without a null check, so every selected
            // parameter must lie under a channel. Ordering by key gives ascending channel numbers,
            // for example keys 3, 1, 2 enumerate as 1, 2, 3.
            this._grParams =
                config.Nodes.OfType<Parameter>()
                    .Where(e =>
                        e.GetParentNodeByType<CatalogParameter>(config.Nodes)?.CalibrationParameter.Configuration.Name ==
                        parameter.CalibrationParameterName && e.GetParentNodeByType<CatalogDevice>(config.Nodes) == dev)
                    .GroupBy(e => e.GetParentNodeByType<CatalogChannel>(config.Nodes).Number)
                    .OrderBy(e => e.Key);
        }

        public override void CreateGrid()
        {
            // ViewModelSource creates the DevExpress POCO proxy for the grid view model. The cast
            // that follows works only while Mx210GridViewModel is a GridViewModel.
            this.Grid = ViewModelSource.Create(() => new Mx210GridViewModel(this._uiInteraction));
            ((GridViewModel)this.Grid).CalibrationCaseType = this._parameter.CalibrationCase;
        }

        public override void SetNumberColumn()
        {
            // The column is read-only and bound to the row's channel number, with its width fitted
            // to content.
            var numCol = new GridColumnViewModel
                             {
                                 HContentAligment = System.Windows.HorizontalAlignment.Center,
                                 BestFit = true,
                                 Settings = SettingsType.ComboBox,
                                 ReadOnly = true,
                                 Header = Resources.CalibrationGridColumnNumChannel_Txt,
                                 FieldBinding = "RowData.Row.Number"
                             };
            this.Grid.Columns.Add(numCol);
        }

        public override void SetSignalColumn()
        {
            // The header resource depends on direction. The calibration parameter's unit fills
            // that resource's format placeholder.
            var sigCol = new GridColumnViewModel
                             {
                                 BestFit = true,
                                 Settings = SettingsType.Signal,
                                 ReadOnly = true,
                                 Header =
                                     string.Format(
                                         this._parameter.Direction == TypeDirectionIO.Input
                                             ? Resources.CalibrationGridColumnCurSignal_Txt
                                             : Resources.CalibrationGridColumnCurSignal_Out_Txt,
                                         this._calibrAttributes.Configuration.GetUnit()),
                                 FieldBinding = "RowData.Row.Signal.SignalGui"
                             };
            this.Grid.Columns.Add(sigCol);
        }

        /// <summary>
        /// The check box is read-only and shows the row's calibration status.
        /// </summary>
        public override void SetStatusColumn()
        {
            var statusCol = new GridColumnViewModel
                                {
                                    Settings = SettingsType.CheckBox,
                                    ReadOnly = true,
                                    Header = Resources.CalibrationGridColumnStatus_Txt,
                                    FieldBinding = "RowData.Row.CalibrationStatus"
                                };
            this.Grid.Columns.Add(statusCol);
        }

        public override void SetSchema()
        {
            // The ?? "" fallback keeps the path segment defined, so the language part of the URI
            // is never null.
            var lang = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName ?? "";
            // Direction, language and parameter type build a pack URI into this assembly's
            // resources. For example, Input, "en" and type T give
            // ".../Images/Scheme/Input/en/T.png".
            var name = this._parameter.CalibrationParameterType + ".png";
            ((GridViewModel)this.Grid).Scheme =
                new System.Windows.Media.Imaging.BitmapImage(
                    new Uri(
                        "pack://application:,,,/CalibrationCaseMx210;component/Images/Scheme/"
                        + this._parameter.Direction + "/" + lang + "/" + name));
        }

        /// <summary>
        /// Builds a row view model for channel idx. K is shown only when some parameter in prms
        /// carries a CoefKOption, and B only when some parameter carries a CoefBOption. For
        /// example, a group where one parameter has only a CoefKOption shows K and hides B. An
        /// empty prms hides both.
        /// </summary>
        protected static CalibrationViewModel CreateCalibrationParameterInstance(int idx, System.Collections.Generic.IEnumerable<Parameter> prms)
        {
            CalibrationViewModel r = ViewModelSource.Create(() => new CalibrationViewModel());
            r.Index = idx;
            r.K.IsVisible = prms.Any(e => e.Options.OfType<CoefKOption>().Any());
            r.B.IsVisible = prms.Any(e => e.Options.OfType<CoefBOption>().Any());
            return r;
        }
    }
}
