using System.Windows.Forms;

namespace TorlaRix
{
    /// <summary>
    /// Tree node for one mbox file, with its file and its message count.
    /// </summary>
    public class MboxTreeNode : TreeNode
    {
        public string File { get; set; }
        public int Count { get; set; }

        // TreeNode.Clone creates the copy through this constructor.
        public MboxTreeNode()
        {
        }

        public MboxTreeNode(string text) : base(text)
        {
        }
    }
}
