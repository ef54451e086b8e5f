/*
 * Builds an example MX210 configuration, picks a grid builder for a calibration description taken
 * from the command line, and prints the grid that builder lays out. Main fills the description
 * from up to four arguments and asks a GridBuilderFactory, built over a new Device and
 * BuildConfiguration, for a builder. It prints the builder's type name, or "not supported" when
 * the factory returns null. When there is a builder, Show runs every layout step and prints the
 * columns, rows and instruction texts. BuildConfiguration registers each device twice: once in the
 * CalibrationService and once as the root of its part of the node tree.
 */
namespace CalibrationCaseMx210.Example
{
    using System;
    using System.Linq;
    using System.Windows;

    using Calibration.Configuration;
    using Calibration.Configuration.NodeOptions;
    using Calibration.Configuration.NodeParameters;
    using Calibration.Configuration.Services;
    using Calibration.Configuration.TreeNodes;

    using CalibrationCaseCommon.Builders;
    using CalibrationCaseCommon.ViewModels.GridViewModel;

    using CalibrationCaseMx210.Builders;

    using CalibrationUtilityTool.CommonObject;

    /// <summary>
    /// Does the host's part: picks a builder for the description in the arguments
    /// (direction, case, calibration parameter, algorithm), runs its steps and prints the grid.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            // The defaults are Input, Manually, U and no algorithm. Enum.Parse is case-sensitive
            // and throws ArgumentException for a direction it does not know.
            var description = new CalibrationDescription
            {
                Direction = (TypeDirectionIO)Enum.Parse(typeof(TypeDirectionIO), args.Length > 0 ? args[0] : "Input"),
                CalibrationCase = args.Length > 1 ? args[1] : "Manually",
                CalibrationParameterName = args.Length > 2 ? args[2] : "U",
                CalibrationAlgorithm = args.Length > 3 ? args[3] : null
            };
            // The same text goes into both members, so the type and the name of the calibration
            // parameter always agree.
            description.CalibrationParameterType = description.CalibrationParameterName;

            // GetInstance returns null when there is no builder for the direction and case. The
            // tests expect this for Output with ReferenceSignal, and for a case whose text differs
            // only in letter case.
            var builder = new GridBuilderFactory(new Device(), BuildConfiguration(), null).GetInstance(description);
            Console.WriteLine(builder == null ? "not supported" : builder.GetType().Name);
            if (builder != null)
            {
                Show(builder);
            }
        }

        /// <summary>
        /// An MX210 configuration: an input device (U in two segments, TCJ) and an output device (I),
        /// two channels each.
        /// </summary>
        public static ConfigurationCase BuildConfiguration()
        {
            // The service must be in Services before AddDevice runs, because AddDevice takes the
            // first CalibrationService and First throws when there is none.
            var config = new ConfigurationCase();
            config.Services.Add(new CalibrationService());
            // The input device has U, with check points 0, 50 and 100 and K and B for segments 1
            // and 2, and TCJ, with one check point 25 and only a B for segment 1.
            AddDevice(
                config,
                TypeDirectionIO.Input,
                Calibrated("U", "mV", new double[] { 0, 50, 100 }, new CoefKOption { Segment = 1 }, new CoefBOption { Segment = 1 }, new CoefKOption { Segment = 2 }, new CoefBOption { Segment = 2 }),
                Calibrated("TCJ", "°C", new double[] { 25 }, new CoefBOption { Segment = 1 }));
            // The output device has I, with check points 4 and 20 and K and B for a single
            // segment.
            AddDevice(config, TypeDirectionIO.Output, Calibrated("I", "mA", new double[] { 4, 20 }, new CoefKOption { Segment = 1 }, new CoefBOption { Segment = 1 }));
            return config;
        }

        /// <summary>
        /// Options are only carried in the tuple here; AddDevice attaches them to nodes.
        /// </summary>
        private static Tuple<CalibrationParameter, CoefOption[]> Calibrated(string name, string unit, double[] checkPoints, params CoefOption[] options)
        {
            var parameter = new CalibrationParameter { Configuration = new CalibrationParameterConfiguration { Name = name, Unit = unit } };
            parameter.CheckPoints.AddRange(checkPoints);
            return Tuple.Create(parameter, options);
        }

        /// <summary>
        /// A device with channels 0 and 1; under each, an input's generic parameter and, per calibration
        /// parameter, a catalog parameter holding one parameter per coefficient option.
        /// </summary>
        private static void AddDevice(ConfigurationCase config, TypeDirectionIO direction, params Tuple<CalibrationParameter, CoefOption[]>[] parameters)
        {
            var device = new CalibrationDevice { Direction = direction };
            // The device and the catalog nodes refer to the same CalibrationParameter objects, so
            // a change to one is seen through the other.
            device.Parameters.AddRange(parameters.Select(p => p.Item1));
            config.Services.OfType<CalibrationService>().First().Devices.Add(device);
            // The device node has no parent, so it is a root.
            var deviceNode = Add(config, new CatalogDevice { CalibrationDevice = device }, null);
            for (int number = 0; number < 2; number++)
            {
                var channel = Add(config, new CatalogChannel { Number = number }, deviceNode);
                if (direction == TypeDirectionIO.Input)
                {
                    // Only input channels get a generic Parameter directly under the channel;
                    // output channels have none.
                    Add(config, new Parameter(), channel);
                }

                foreach (var parameter in parameters)
                {
                    // Traced for the input device: device 1, channel 0 is 2, generic 3, U catalog
                    // 4, its options 5 to 8, TCJ catalog 9, its option 10, then channel 1 starts
                    // at 11. The output device then starts at 20, and the configuration ends with
                    // 28 nodes.
                    var catalog = Add(config, new CatalogParameter { CalibrationParameter = parameter.Item1 }, channel);
                    foreach (var option in parameter.Item2)
                    {
                        Add(config, new Parameter(), catalog).Options.Add(option);
                    }
                }
            }
        }

        private static Node Add(ConfigurationCase config, Node node, Node parent)
        {
            // Ids are unique only while nodes are added solely through this method and none is
            // removed.
            node.Id = config.Nodes.Count + 1;
            // The parent must already have been added, so that its Id is set.
            node.ParentId = parent?.Id;
            config.Nodes.Add(node);
            return node;
        }

        /// <summary>
        /// The WPF host's part, kept apart so that Main prints the builder before any WPF type is loaded.
        /// </summary>
        private static void Show(GridBuilder builder)
        {
            // Creates the WPF Application before any step runs. WPF allows one per AppDomain, so
            // Show can run only once per process.
            new Application();
            // The steps run in the order GridBuilder declares them; CreateGrid comes first because
            // the later steps fill Grid.
            builder.CreateGrid();
            builder.SetNumberColumn();
            builder.SetSignalColumn();
            builder.SetStatusColumn();
            builder.SetCoefficientColumn();
            builder.SetRows();
            builder.SetSchema();
            builder.SetInstruction();

            foreach (var column in builder.Grid.Columns)
            {
                Console.WriteLine("column \"{0}\": {1}", column.Header, column.FieldBinding);
            }

            foreach (var row in builder.Grid.Rows)
            {
                Console.WriteLine("row {0}: {1}, {2} coefficients, {3} check points", row.Number, row.GetType().Name, row.CalibrationParameters.Count, row.CheckPoints.Count);
            }

            // The cast throws InvalidCastException if the builder's Grid is not a GridViewModel.
            Console.WriteLine(((GridViewModel)builder.Grid).BeginCalibrationInstructionText);
            Console.WriteLine(((GridViewModel)builder.Grid).EndCalibrationInstructionText);
        }
    }
}
