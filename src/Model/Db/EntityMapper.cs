using System;
using System.Collections;
using System.Collections.Generic;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// Maps a model type T to its table. A subclass names the table, and in its constructor
    /// declares the columns (Column, Reference), the lists the object owns (OwnedList) and its
    /// value lists (ValueList); it is then registered in MapperRegistry after the mappers of the
    /// types it refers to. Example, abridged from FencingEventMapper:
    /// <code>
    /// internal class FencingEventMapper : EntityMapper&lt;FencingEvent&gt;
    /// {
    ///     public FencingEventMapper() : base("FencingEvent", e => e.ID, (e, id) => e.ID = id)
    ///     {
    ///         Reference&lt;Tournament&gt;("TournamentID", e => e.ParentTournament, (e, t) => e.ParentTournament = t);
    ///         Column("AltName", e => e.AltName, (e, v) => e.AltName = v);
    ///         Column("Weapon", e => e.Weapon, (e, v) => e.Weapon = v);
    ///         OwnedList&lt;Round&gt;("FencingEventID", e => e.Rounds, (r, e) => r.ParentEvent = e);
    ///     }
    /// }
    /// </code>
    /// </summary>
    public abstract class EntityMapper<T> : RowMapper<T>, IEntityMapper where T : class
    {
        private readonly string m_tableName;
        private readonly Func<T, long> m_getId;
        private readonly Action<T, long> m_setId;
        private readonly List<OwnedListMap> m_ownedLists = new List<OwnedListMap>();
        private readonly List<ValueListMap> m_valueLists = new List<ValueListMap>();

        protected EntityMapper(string tableName, Func<T, long> getId, Action<T, long> setId)
        {
            m_tableName = tableName;
            m_getId = getId;
            m_setId = setId;
        }

        public Type EntityType
        {
            get { return typeof(T); }
        }

        public string TableName
        {
            get { return m_tableName; }
        }

        public IList<OwnedListMap> OwnedLists
        {
            get { return m_ownedLists; }
        }

        public IList<ValueListMap> ValueLists
        {
            get { return m_valueLists; }
        }

        public virtual bool PreloadAll
        {
            get { return false; }
        }

        public virtual string DefaultOrder
        {
            get { return "ID"; }
        }

        public long GetID(object entity)
        {
            return m_getId((T)entity);
        }

        public void SetID(object entity, long id)
        {
            m_setId((T)entity, id);
        }

        /// <summary>
        /// Declares a list of objects owned by T, whose table holds T's id in childForeignKey;
        /// setParent points a child at its parent.
        /// </summary>
        protected void OwnedList<TChild>(string childForeignKey, Func<T, List<TChild>> list, Action<TChild, T> setParent) where TChild : class
        {
            m_ownedLists.Add(new OwnedListMap(typeof(TChild), childForeignKey, o => (IList)list((T)o),
                (c, p) => { if (setParent != null) setParent((TChild)c, (T)p); }));
        }

        /// <summary>
        /// Declares a list of plain values kept in their own table, with T's id in foreignKey.
        /// </summary>
        protected void ValueList<TItem>(string tableName, string foreignKey, Func<T, List<TItem>> list, RowMapper<TItem> items) where TItem : class
        {
            m_valueLists.Add(new ValueListMap(tableName, foreignKey, o => (IList)list((T)o), items));
        }
    }
}
