/*
 * Fills the base builder's Grid with coefficient columns, data rows and instruction texts for one
 * calibration parameter, using the parameter groups (_grParams), generic parameters and algorithm
 * factory supplied by the base class. SetCoefficientColumn and SetRows must agree on segment
 * order: a column bound to CalibrationParameters[j] shows the j-th coefficient view model that
 * SetRows creates for each row. Parameters of type "TCJ" are a special case in both methods, with
 * a single delta column and rows that carry no segment coefficients.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CalibrationCalculation;
using CalibrationCalculation.Converters;
using CalibrationCalculation.Interfaces;
using Calibration.Configuration;
using Calibration.Configuration.NodeOptions;
using Calibration.Configuration.TreeNodes;
using CalibrationCaseCommon.Interface;
using CalibrationCaseCommon.ViewModels;
using CalibrationCaseCommon.ViewModels.GridViewModel;
using CalibrationCaseCommon.ViewModels.ToolbarGridViewModels;
using CalibrationCaseMx210.Common;
using CalibrationCaseMx210.Extensions;
using CalibrationCaseMx210.Properties;
using CalibrationCaseMx210.ViewModels.RowViewModels;
using CalibrationUtilityTool.CommonObject;
using DevExpress.Mvvm.POCO;

namespace CalibrationCaseMx210.Builders
{
    public class GridBuilderMan : Mx210GridBuilder
    {
        public GridBuilderMan(ICalibrationDescription parameter, Device device, ConfigurationCase config, IAlgorithmFactory fAlgorithm, ICalibrationCaseUi uiInteraction)
            : base(parameter, device, config, fAlgorithm, uiInteraction)
        {
        }

        /// <summary>
        /// Методы реализации интерфейса IGridBuilder
        /// </summary>
        public override void SetCoefficientColumn()
        {
            // A "TCJ" parameter gets a single editable delta column bound to the B value of
            // CalibrationParameters[0], and the method returns before any segment columns are
            // built.
            if (_parameter.CalibrationParameterType == "TCJ")
            {
                Grid.Columns.Add(new GridColumnViewModel()
                {
                    Width = Default.CoefWidthColumn,
                    HContentAligment = HorizontalAlignment.Center,
                    HHeaderContentAligment = HorizontalAlignment.Center,
                    Settings = SettingsType.All,
                    ReadOnly = false,
                    Header = CalibrationCaseCommon.Properties.Resources.CalibrationGridColumnDelta_Txt,
                    FieldBinding = "RowData.Row.CalibrationParameters[0].B"
                });
                return;
            }

            // Получаем количество сегментов в калибровке. Также получаем информацию, возможно,
            // необходимо создавать столбцы коэффициентов масштабирования K, b - смещения нуля
            var lstGroupingByRows = _grParams.First().Where(e => e.Options.OfType<CoefOption>().Any()).GroupBy(gr => gr.Options.OfType<CoefOption>().First().Segment).OrderBy(z => z.Key).ToList();
            // Columns come only from the first group, and First() throws if _grParams is empty. j
            // is the position in the ascending segment list, not the segment key. For example,
            // segments 2 and 5 bind to indexes 0 and 1, while their headers show 2 and 5. This
            // matches the order in which SetRows adds coefficients, provided every group has the
            // same segments.
            for (int j = 0; j < lstGroupingByRows.Count(); j++)
            {
                // A K column is added only when some parameter in the segment carries a
                // CoefKOption. A segment with neither a K nor a B option adds no column but still
                // takes up index j.
                if (lstGroupingByRows[j].FirstOrDefault(p => p.Options.OfType<CoefKOption>().Any()) != null)
                {
                    Grid.Columns.Add(new GridColumnViewModel()
                    {
                        Width = Default.CoefWidthColumn,
                        HContentAligment = HorizontalAlignment.Center,
                        HHeaderContentAligment = HorizontalAlignment.Center,
                        Settings = SettingsType.All,
                        ReadOnly = false,
                        Header = string.Format(CalibrationCaseCommon.Properties.Resources.CalibrationGridColumnR_Txt, lstGroupingByRows[j].Key, _calibrAttributes.Configuration.GetUnit()),
                        FieldBinding = string.Format("RowData.Row.{0}[{1}].{2}", "CalibrationParameters", j, "K")
                    });
                }

                // A B column is added independently of K, so a segment can produce K only, B only,
                // or both, in that order.
                if (lstGroupingByRows[j].FirstOrDefault(p => p.Options.OfType<CoefBOption>().Any()) != null)
                {
                    Grid.Columns.Add(new GridColumnViewModel()
                    {
                        Width = Default.CoefWidthColumn,
                        HContentAligment = HorizontalAlignment.Center,
                        HHeaderContentAligment = HorizontalAlignment.Center,
                        Settings = SettingsType.All,
                        ReadOnly = false,
                        Header = string.Format(CalibrationCaseCommon.Properties.Resources.CalibrationGridColumnB_Txt, lstGroupingByRows[j].Key, _calibrAttributes.Configuration.GetUnit()),
                        FieldBinding = string.Format("RowData.Row.{0}[{1}].{2}", "CalibrationParameters", j, "B")
                    });
                }
            }
        }

        /// <summary>
        /// Builds one row per parameter group, and the row number is the group key plus one. For
        /// example, key 0 is shown as row 1.
        /// </summary>
        public override void SetRows()
        {
            // Для вывода в ячейках с уставками значения по диапазонам, необходимо создать строки, 
            // содержащие группы для всех коэффициентов, которые имеют диапазоны,
            // и одну строку для всех коэффициентов без исключений.
            foreach (var grParam in _grParams)
            {
                // The segments are grouped and sorted here in the same way as in
                // SetCoefficientColumn, but for this row's own group.
                var lstGroupingByRows = grParam.Where(e => e.Options.OfType<CoefOption>().Any()).GroupBy(gr => gr.Options.OfType<CoefOption>().First().Segment).OrderBy(z => z.Key).ToList();

                // строка-выражение алгоритма вывода результата 
                ICalibrationCalculation calcAlgorithm = null;
                // коэффициенты, выражения для строки сегментов (строки-выражения алгоритмов вывода сегментов калибровки)
                var coefficients = new List<CalibrationViewModel>();
                // сама строка с данными
                GridRowViewModel row = null;

                // An algorithm named in the description takes precedence. Otherwise a default is
                // chosen below according to the parameter type.
                if (_parameter.CalibrationAlgorithm != null)
                {
                    calcAlgorithm = _fAlgorithm.GetInstance(AlgorithmTypeConverter.Convert(_parameter.CalibrationAlgorithm));
                }

                // "TCJ" rows fall back to the Simple algorithm and get an empty coefficient list.
                // All other rows fall back to Multi and get one coefficient view model per
                // segment.
                if (_parameter.CalibrationParameterType == "TCJ")
                {
                    // либо создаем алгоритм для поканальной игры, если алгоритм не указан
                    calcAlgorithm = calcAlgorithm ?? _fAlgorithm.GetInstance(TypeAlgorithm.Simple);

                    // If no generic group has a matching key, FirstOrDefault yields null, the
                    // as-cast stays null, and an empty list is passed instead.
                    row = ViewModelSource.Create(() => new InputTCJGridRowViewModel(grParam.Key + 1,
                        (_grGenericParams.FirstOrDefault(e => e.Key == grParam.Key) as IEnumerable<Parameter> ?? new List<Parameter>()).ToList(), grParam.ToList(),
                        new List<CheckPointViewModel>(), _device, _uiInteraction, calcAlgorithm));
                }
                else
                {
                    // либо создаем алгоритм для поканальной игры, если алгоритм не указан
                    calcAlgorithm = calcAlgorithm ?? _fAlgorithm.GetInstance(TypeAlgorithm.Multi);

                    // создаем все выражения для ячеек, связанных с сегментами калибровки
                    foreach (var grParams in lstGroupingByRows)
                    {
                        // Coefficients are added in ascending segment order, which is the order
                        // the column bindings index into.
                        coefficients.Add(CreateCalibrationParameterInstance(grParams.Key, grParams.ToList()));
                    }
                    row = ViewModelSource.Create(() => new InputUIRGridRowViewModel(grParam.Key + 1,
                    (_grGenericParams.FirstOrDefault(e => e.Key == grParam.Key) as IEnumerable<Parameter> ?? new List<Parameter>()).ToList(), grParam.ToList(),
                    coefficients.ToList(), new List<CheckPointViewModel>(), _device, _uiInteraction, calcAlgorithm));
                }

                // The parent grid is assigned before the row is added, so the row is linked to its
                // grid as soon as it appears in Rows.
                row.ParentViewModel = Grid;
                Grid.Rows.Add(row);
            }
        }

        /// <summary>
        /// The cast requires Grid to be a GridViewModel, and any other IGrid implementation throws
        /// InvalidCastException here.
        /// </summary>
        public override void SetInstruction()
        {
            ((GridViewModel)Grid).BeginCalibrationInstructionText = InstructionResources.BeginCalibrationMessageMan;
            ((GridViewModel)Grid).EndCalibrationInstructionText = InstructionResources.EndCalibrationMessageMan;
        }
    }
}
