namespace Calibration.Configuration.Extensions
{
    using System.Collections.Generic;
    using System.Linq;

    using Calibration.Configuration.TreeNodes;

    public static class NodeExtensions
    {
        /// <summary>
        /// Walks up the parent ids through nodes and returns the nearest ancestor of type T, or null
        /// when there is none or the node itself is null.
        /// </summary>
        public static T GetParentNodeByType<T>(this Node node, IEnumerable<Node> nodes) where T : Node
        {
            if (node == null)
            {
                return null;
            }

            var parent = nodes.FirstOrDefault(n => n.Id == node.ParentId);
            return parent as T ?? parent.GetParentNodeByType<T>(nodes);
        }
    }
}
