namespace Calibration.Configuration
{
    using System.Collections.Generic;

    using Calibration.Configuration.TreeNodes;

    public enum TypeDirectionIO
    {
        Input,
        Output
    }

    /// <summary>
    /// A calibration configuration: the node tree (devices, channels, parameters) and the services.
    /// </summary>
    public class ConfigurationCase
    {
        public List<Node> Nodes { get; } = new List<Node>();

        public List<object> Services { get; } = new List<object>();
    }
}
