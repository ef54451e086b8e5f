/*
 * xUnit tests of four things: which builder the factory picks for each direction and case, the
 * errors for a parameter that is unknown, has no check points or has no device, the parent walk
 * over the example node tree, and the XML round trip of a parameter container. Each test builds
 * its own configuration through Program.BuildConfiguration, so the tests share no state.
 */
namespace CalibrationCaseMx210.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;

    using Calibration.Configuration;
    using Calibration.Configuration.Extensions;
    using Calibration.Configuration.Services;
    using Calibration.Configuration.TreeNodes;

    using CalibrationCaseMx210.Builders;
    using CalibrationCaseMx210.Example;
    using CalibrationCaseMx210.Model;

    using CalibrationUtilityTool.CommonObject;

    using Xunit;

    public class GridBuilderTests
    {
        /// <summary>
        /// Sets the parameter's type and name to the same text, as Main does.
        /// </summary>
        private static CalibrationDescription Description(TypeDirectionIO direction, string calibrationCase, string name)
        {
            return new CalibrationDescription { Direction = direction, CalibrationCase = calibrationCase, CalibrationParameterName = name, CalibrationParameterType = name };
        }

        /// <summary>
        /// The expected builder name for each direction, case and parameter. Null means GetInstance
        /// returns null: Output has no ReferenceSignal builder, and "manually" does not match
        /// "Manually".
        /// </summary>
        [Theory]
        [InlineData(TypeDirectionIO.Input, "ReferenceSignal", "U", "GridBuilderRs")]
        [InlineData(TypeDirectionIO.Input, "MeasurementMeans", "U", "GridBuilderMm")]
        [InlineData(TypeDirectionIO.Input, "Manually", "TCJ", "GridBuilderMan")]
        [InlineData(TypeDirectionIO.Output, "MeasurementMeans", "I", "GridBuilderOutMm")]
        [InlineData(TypeDirectionIO.Output, "Manually", "I", "GridBuilderOutMan")]
        [InlineData(TypeDirectionIO.Output, "ReferenceSignal", "I", null)]
        [InlineData(TypeDirectionIO.Input, "manually", "U", null)]
        public void FactoryPicksTheBuilderOfDirectionAndCase(TypeDirectionIO direction, string calibrationCase, string name, string builder)
        {
            var factory = new GridBuilderFactory(new Device(), Program.BuildConfiguration(), null);

            // The ?. operator turns a null builder into a null name, so the null cases compare
            // equal.
            Assert.Equal(builder, factory.GetInstance(Description(direction, calibrationCase, name))?.GetType().Name);
        }

        [Fact]
        public void BuilderRefusesAConfigurationWithoutTheCalibrationParameter()
        {
            var config = Program.BuildConfiguration();
            // A second configuration whose U check points are cleared, so the first keeps them for
            // the other two cases.
            var noPoints = Program.BuildConfiguration();
            noPoints.Services.OfType<CalibrationService>().First().Devices.SelectMany(d => d.Parameters).First(p => p.Configuration.Name == "U").CheckPoints.Clear();

            // R belongs to no device, so the error message is expected to start with the not-found
            // text.
            var unknown = Assert.Throws<Exception>(() => new GridBuilderFactory(new Device(), config, null).GetInstance(Description(TypeDirectionIO.Input, "Manually", "R")));
            Assert.StartsWith("Not found CalibrationParameterService", unknown.Message);
            // U without check points is expected to throw ArgumentException.
            Assert.Throws<ArgumentException>(() => new GridBuilderFactory(new Device(), noPoints, null).GetInstance(Description(TypeDirectionIO.Input, "Manually", "U")));
            // U exists only on the input device, so Output with U is expected to give the
            // device-not-found message.
            var noDevice = Assert.Throws<Exception>(() => new GridBuilderFactory(new Device(), config, null).GetInstance(Description(TypeDirectionIO.Output, "Manually", "U")));
            Assert.Equal("Device Not found for argument Output:U", noDevice.Message);
        }

        [Fact]
        public void ParentNodeIsTheNearestAncestorOfTheType()
        {
            var nodes = Program.BuildConfiguration().Nodes;
            // Traced on the example tree: the last Parameter under the input device is node 19. It
            // sits under the TCJ catalog (18), which sits under channel 1 (11).
            var parameter = nodes.OfType<Parameter>().Last(p => p.GetParentNodeByType<CatalogDevice>(nodes).CalibrationDevice.Direction == TypeDirectionIO.Input);
            var catalog = parameter.GetParentNodeByType<CatalogParameter>(nodes);

            // The nearest ancestor of type Node is always the direct parent.
            Assert.Same(catalog, parameter.GetParentNodeByType<Node>(nodes));
            Assert.Equal("TCJ", catalog.CalibrationParameter.Configuration.Name);
            Assert.Equal(1, parameter.GetParentNodeByType<CatalogChannel>(nodes).Number);
            // The device node's ParentId is null and matches no Id, so the walk finds no parent
            // and the null check ends it with null.
            Assert.Null(parameter.GetParentNodeByType<CatalogDevice>(nodes).GetParentNodeByType<Node>(nodes));
            Assert.Null(((Node)null).GetParentNodeByType<CatalogDevice>(nodes));
        }

        [Fact]
        public void ParameterContainerReadsBackFromXml()
        {
            // Two parameters, K1 and B1, must read back in the same order with the same values.
            var container = new CalibrationParameterContainer { DeviceName = "MX210", DeviceSerialNumber = "0042" };
            container.Parameters.Add(new CalibrationParameter { Name = "K1", Value = 1.25 });
            container.Parameters.Add(new CalibrationParameter { Name = "B1", Value = -0.5 });
            var serializer = new XmlSerializer(typeof(CalibrationParameterContainer));
            var xml = new StringWriter();

            // Writes to a string and reads back from the same text, so the test needs no file.
            serializer.Serialize(xml, container);
            var read = (CalibrationParameterContainer)serializer.Deserialize(new StringReader(xml.ToString()));

            Assert.Equal("MX210", read.DeviceName);
            Assert.Equal("0042", read.DeviceSerialNumber);
            Assert.Equal(new[] { "K1", "B1" }, read.Parameters.Select(p => p.Name));
            Assert.Equal(new[] { 1.25, -0.5 }, read.Parameters.Select(p => p.Value));
        }
    }
}
