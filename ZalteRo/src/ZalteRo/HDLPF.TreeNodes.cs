using System.Windows.Forms;

namespace ZalteRo
{
    public static partial class HDLPF
    {
        /// <summary>
        /// Checks or clears every node under node, at every depth.
        /// </summary>
        public static void setChildNodeCheckedState(TreeNode node, bool isChecked)
        {
            foreach (TreeNode child in node.Nodes)
            {
                child.Checked = isChecked;
                setChildNodeCheckedState(child, isChecked);
            }
        }

        /// <summary>
        /// Checks or clears the nodes above node, up to the root.
        /// </summary>
        public static void setParentNodeCheckedState(TreeNode node, bool isChecked)
        {
            for (TreeNode parent = node.Parent; parent != null; parent = parent.Parent)
                parent.Checked = isChecked;
        }
    }
}
