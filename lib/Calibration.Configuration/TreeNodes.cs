/*
 * The nodes form a tree by id: each node names its parent through ParentId, which is null for a
 * root. Catalog nodes link a tree node to its device, channel number or calibration parameter, and
 * Options holds coefficient options.
 */
namespace Calibration.Configuration.TreeNodes
{
    using System.Collections.Generic;

    using Calibration.Configuration.NodeParameters;

    public class Node
    {
        public int Id { get; set; }

        /// <summary>
        /// The id of the parent node; null for a root node.
        /// </summary>
        public int? ParentId { get; set; }

        public List<object> Options { get; } = new List<object>();
    }

    public class Parameter : Node
    {
    }

    public class CatalogChannel : Node
    {
        public int Number { get; set; }
    }

    public class CatalogDevice : Node
    {
        public CalibrationDevice CalibrationDevice { get; set; }
    }

    public class CatalogParameter : Node
    {
        public CalibrationParameter CalibrationParameter { get; set; }
    }
}
