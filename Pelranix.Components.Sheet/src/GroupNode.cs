/*
 * Group header nodes for grouped sheets: each holds a grouping value, its depth, its open state
 * and a link to its parent. Nodes are ordered by their group method's comparer.
 * GroupNodeCollection is a plain list of nodes that share one method.
 */
using System;
using System.Collections;

namespace Pelranix.Components.Sheet
{
	public class GroupNode : IComparable
	{
		internal IGroupMethod m_Method;
		internal object m_Value;
		int m_Level;
		bool m_Open;
		GroupNode m_ParentNode;
		GridLine m_GridLine;

		internal GroupNode(IGroupMethod method, object nodevalue, GroupNode parent, int level, bool open)
		{
			m_Method = method;
			m_Value = nodevalue;
			m_ParentNode = parent;
			m_Level = level;
			m_Open = open;
		}

		/// <summary>
		/// Anything but a GroupNode, null included, throws. Both values are ordered by this node's
		/// method, not the other node's.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (!(obj is GroupNode)) throw new Exception();

			GroupNode node = obj as GroupNode;
			return m_Method.GetComparer().Compare(m_Value, node.m_Value);
		}

		/// <summary>
		/// Fills the array from its last slot back to slot 0 with this node and its ancestors, e.g.
		/// for length 3: [grandparent, parent, this]. If the parent chain ends before slot 0 is
		/// filled, it throws.
		/// </summary>
		internal void GetNodes(ref GroupNode[] nodes)
		{
			int level = nodes.Length - 1;
			GroupNode current = this;

			while (level >= 0)
			{
				nodes[level] = current;
				if (current != null) current = current.ParentNode;
				else throw new Exception();
				level--;
			}
		}

		public IGroupMethod GroupMethod
		{
			get
			{
				return m_Method;
			}
		}

		public object Value
		{
			get
			{
				return m_Value;
			}
		}

		public int Level
		{
			get
			{
				return m_Level;
			}
		}

		public bool Open
		{
			get
			{
				return m_Open;
			}
			set
			{
				m_Open = value;
			}
		}

		internal GroupNode ParentNode
		{
			get
			{
				return m_ParentNode;
			}
			set
			{
				m_ParentNode = value;
			}
		}

		internal GridLine GridLine
		{
			get
			{
				return m_GridLine;
			}
			set
			{
				m_GridLine = value;
			}
		}
	}

	public class GroupNodeCollection : IEnumerable
	{
		public const int DefaultCapacity = 51;

		IGroupMethod m_GroupMethod;
		ArrayList m_List = new ArrayList(DefaultCapacity);

		internal GroupNodeCollection(IGroupMethod method)
		{
			m_GroupMethod = method;
		}

		public IGroupMethod GroupMethod
		{
			get
			{
				return m_GroupMethod;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return m_List.GetEnumerator();
		}

		internal int Add(GroupNode gn)
		{
			return m_List.Add(gn);
		}
	}
}
