/*
 * Keeps a node's children in one list and finds them by index, by title or by object. ListNodeAdd
 * is the only method here that adds a child: it refuses a title already held by a sibling, and it
 * points the child's NodeParent at this node before storing it. Lookups go through the list in
 * order and return the first match, or null. NodeType stays ROOT_TYPE unless a derived class
 * changes m_NodeType.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Code.DataInfo
{
    /// <summary>
    /// 节点基类：根节点(RootNodeSingle)与会议节点(MeetNode)共用的子节点管理。
    /// 页面(BDigForm)继承自DockContent，无法继承本类，故在BDigForm中保留了同样的一份实现。
    /// </summary>
    public class BaseNode : IBaseNode
    {
        //----------------------------------------------------------
        //IBaseNode接口 属性
        //----------------------------------------------------------
        private string m_TitleName = string.Empty;
        public string TitleName
        {
            get { return m_TitleName; }
            set { m_TitleName = value; }
        }

        /// <summary>
        /// 派生类在构造函数中设定自己的节点类型
        /// </summary>
        protected EnumNoteType m_NodeType = EnumNoteType.ROOT_TYPE;

        public EnumNoteType NodeType
        {
            get { return m_NodeType; }
        }

        private bool m_IsLock = false;
        public bool IsLock
        {
            get { return m_IsLock; }
            set { m_IsLock = value; }
        }

        /// <summary>
        /// 子节点列表；ListNodeAdd 保证同级标题不重复
        /// </summary>
        private List<IBaseNode> m_ListNodes = new List<IBaseNode>();
        public List<IBaseNode> ListNodes
        {
            get { return m_ListNodes; }
        }

        private IBaseNode m_NodeParent = null;
        public IBaseNode NodeParent
        {
            get { return m_NodeParent; }
            set { m_NodeParent = value; }
        }

        public IEnumerable DictValueEnumes
        {
            get
            {
                // Yields the children lazily from the live list, so adding or removing a child
                // while a caller is still enumerating makes the List enumerator throw
                // InvalidOperationException.
                foreach (IBaseNode bh in m_ListNodes)
                {
                    yield return bh;
                }
            }
        }

        //----------------------------------------------------------
        //IBaseNode接口 方法
        //----------------------------------------------------------
        public virtual TreeNode TreeNodeClone
        {
            get
            {
                // Builds a new TreeNode on every call that carries only the title and none of the
                // children; derived nodes can override it to build a richer node.
                TreeNode node = new TreeNode(TitleName);
                return node;
            }
        }

        /// <summary>
        /// 节点个数
        /// </summary>
        public int DectNodeCount
        {
            get { return m_ListNodes.Count; }
        }

        /// <summary>
        /// 根据序号获得节点
        /// </summary>
        public IBaseNode ListNodeAt(int index)
        {
            // On a List, ElementAt uses the indexer, so an index below 0 or at or past
            // DectNodeCount throws ArgumentOutOfRangeException.
            return m_ListNodes.ElementAt<IBaseNode>(index);
        }

        /// <summary>
        /// 添加节点
        /// </summary>
        public bool ListNodeAdd(IBaseNode node)
        {
            // A duplicate title returns false and leaves both the list and the node's NodeParent
            // unchanged. For example, with a child "A" already present, adding another "A" is
            // refused.
            if (null != this.ListNodeFindChirdByName(node.TitleName))
            {
                return false;
            }

            // The parent is set before the Add, so the child is already linked to this node by the
            // time it appears in ListNodes.
            node.NodeParent = this;
            m_ListNodes.Add(node);
            return true;
        }

        /// <summary>
        /// 根据名字获得节点
        /// </summary>
        public IBaseNode ListNodeFindChirdByName(string name)
        {
            foreach (IBaseNode item in m_ListNodes)
            {
                // string.Equals is ordinal and case-sensitive, so "Meet" and "meet" count as
                // different siblings.
                if (item.TitleName.Equals(name))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 根据对象获得节点
        /// </summary>
        public IBaseNode ListNodeFindChirdByObj(IBaseNode bNode)
        {
            foreach (IBaseNode item in m_ListNodes)
            {
                // Uses the node's own Equals, which is reference identity unless a node type
                // overrides it; the stored instance is returned.
                if (item.Equals(bNode))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 根据名字删除节点
        /// </summary>
        public IBaseNode ListNodeRemove(string name)
        {
            IBaseNode node = this.ListNodeFindChirdByName(name);
            if (null != node)
            {
                // Removes only the first child that has this title; the method returns that node,
                // or null when no child matched.
                m_ListNodes.Remove(node);
            }
            return node;
        }
    }
}
