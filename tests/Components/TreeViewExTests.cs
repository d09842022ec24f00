/*
 * Checks TreeViewEx's node helpers: listing ancestors, testing descent, moving a node and refusing
 * moves that would make a cycle.
 */
using System;
using System.Windows.Forms;
using Pelranix.Components;
using Xunit;

namespace T2EX.Tests.Components
{
    public class TreeViewExTests
    {
        [Fact]
        public void NodeHelpersFollowTheHierarchyAndRefuseCycles()
        {
            var tree = new TreeViewEx();
            TreeNode root = tree.Nodes.Add("root");
            TreeNode a = root.Nodes.Add("a");
            TreeNode a1 = a.Nodes.Add("a1");
            TreeNode b = root.Nodes.Add("b");

            // Ancestors are listed from the root down, without the node itself, so the root has
            // none.
            Assert.Equal(new[] { root, a }, tree.GetParentNodes(a1));
            Assert.Empty(tree.GetParentNodes(root));
            Assert.True(tree.IsChildNode(root, a1));
            Assert.False(tree.IsChildNode(a1, a1));

            tree.MoveNode(a, b);
            Assert.Same(b, a.Parent);
            Assert.Equal(new[] { root, b, a }, tree.GetParentNodes(a1));
            // Moving a node below its own descendant or below itself must throw.
            Assert.Throws<ArgumentException>(() => tree.MoveNode(b, a1));
            Assert.Throws<ArgumentException>(() => tree.MoveNode(b, b));
        }
    }
}
