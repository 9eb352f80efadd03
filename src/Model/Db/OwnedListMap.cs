using System;
using System.Collections;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// A list of objects that a parent owns (a tournament's events): each child's table has the
    /// parent's id in ForeignKey. The unit of work adds the children put in the list, deletes the
    /// ones taken out of it, and deletes all of them with the parent. The list is used only once
    /// the child type has a mapper of its own.
    /// </summary>
    public class OwnedListMap
    {
        private readonly Func<object, IList> m_getList;
        private readonly Action<object, object> m_setParent;

        public OwnedListMap(Type childType, string foreignKey, Func<object, IList> getList, Action<object, object> setParent)
        {
            ChildType = childType;
            ForeignKey = foreignKey;
            m_getList = getList;
            m_setParent = setParent;
        }

        public Type ChildType { get; private set; }

        /// <summary>
        /// The column of the child's table that holds the parent's id; the child's mapper maps it
        /// as a reference to the parent.
        /// </summary>
        public string ForeignKey { get; private set; }

        public IList GetList(object parent)
        {
            return m_getList(parent);
        }

        /// <summary>
        /// Points a child at its parent (ParentTournament...), as saving and loading do.
        /// </summary>
        public void SetParent(object child, object parent)
        {
            if (m_setParent != null)
                m_setParent(child, parent);
        }
    }
}
