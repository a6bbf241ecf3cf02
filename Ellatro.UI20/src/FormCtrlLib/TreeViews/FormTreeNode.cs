/*
 * A tree node typed by its own subclass through NodeType, so parent and sibling lookups return
 * that subclass without casts at the call site. It also carries a Data object and an
 * IsSubNodeLoaded flag.
 */
namespace Ellatro.UI20.FormCtrlLib.TreeViews
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class FormTreeNode<NodeType> : TreeNode where NodeType: Ellatro.UI20.FormCtrlLib.TreeViews.FormTreeNode<NodeType>
    {
        public bool DataIs<T>()
        {
            return (this.Data is T);
        }

        public T GetData<T>() where T: class
        {
            return (this.Data as T);
        }

        public NodeType GetParent()
        {
            return (this.Parent as NodeType);
        }

        /// <summary>
        /// Tests this node first and then each ancestor up to the root, returning the first match
        /// or null; a node that is not a NodeType reaches the predicate as null.
        /// </summary>
        public NodeType GetParent(Predicate<NodeType> predicate)
        {
            for (TreeNode node = this; node != null; node = node.Parent)
            {
                if (predicate(node as NodeType))
                {
                    return (node as NodeType);
                }
            }
            return default(NodeType);
        }

        /// <summary>
        /// Moves from selectedNode to this node's level: down through first children when it is
        /// shallower, and up through parents when it is deeper. For example, with this at level 2
        /// and selectedNode at level 0, it returns the first child of the first child. A shallower
        /// node with no children gives null.
        /// </summary>
        public NodeType GetSibling(NodeType selectedNode)
        {
            NodeType type = selectedNode;
            while ((type != null) && (base.Level != type.Level))
            {
                if (type.Level < base.Level)
                {
                    if (0 >= type.Nodes.Count)
                    {
                        return default(NodeType);
                    }
                    type = type.Nodes[0] as NodeType;
                }
                else
                {
                    type = type.Parent as NodeType;
                }
            }
            return type;
        }

        /// <summary>
        /// True only when childNode is a strict descendant, because GetParent also tests the start
        /// node itself.
        /// </summary>
        public bool ContainsNode(NodeType childNode)
        {
            return ((this != childNode) && (childNode.GetParent(treeNode => treeNode == this) != null));
        }

        public bool IsSubNodeLoaded { get; set; }

        [Browsable(false)]
        public object Data { get; set; }
    }

    public class FormTreeNode : FormTreeNode<FormTreeNode>
    {
    }
}
