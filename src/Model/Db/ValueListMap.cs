using System;
using System.Collections;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// A list of plain values that belongs to one object (a person's memberships): rows of their
    /// own table with the owner's id in ForeignKey and the list order in ItemIndex, no id and no
    /// row version. A changed list is written again whole, and counts as a change of its owner.
    /// </summary>
    public class ValueListMap
    {
        /// <summary>
        /// The column holding an item's place in the list.
        /// </summary>
        public const string kIndexColumn = "ItemIndex";

        private readonly Func<object, IList> m_getList;

        public ValueListMap(string tableName, string foreignKey, Func<object, IList> getList, IRowMapper itemMapper)
        {
            TableName = tableName;
            ForeignKey = foreignKey;
            m_getList = getList;
            ItemMapper = itemMapper;
        }

        public string TableName { get; private set; }
        public string ForeignKey { get; private set; }
        public IRowMapper ItemMapper { get; private set; }

        public IList GetList(object owner)
        {
            return m_getList(owner);
        }
    }
}
