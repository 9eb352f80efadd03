/*
 * Tracks the objects read and created during one piece of work and writes their changes back
 * together. Reads go through Load, ReadRows and Materialize. Materialize turns rows into objects
 * through the identity map, reads what they refer to, fills the objects, reads their value lists
 * and takes a snapshot. Owned lists are read only when asked for, through EnsureOwnedLoaded. A
 * change is only a state on an EntityEntry or a difference from its snapshot until Save runs
 * Cascade, then inserts, updates and deletes in one transaction, and then brings ids, versions and
 * snapshots up to date. After Dispose, all tracking state is gone and calls raise
 * ObjectDisposedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using ValneTix.Common;
using ValneTix.Model.Db;

namespace ValneTix.Model.Repository
{
    /// <summary>
    /// The unit of work on a Database: an identity map (one object per row and type, kept for the
    /// unit's life), the state of every object it tracks, and a Save that writes all changes in one
    /// transaction with parameterized SQL through Dapper. Ids come from the IdSequence table;
    /// every update and delete checks the row's RowVersion, so a row changed or deleted by another
    /// unit of work since it was read fails the save with DbOptimisticConcurrency. A connection is
    /// opened for each read and for each save, and closed at once.
    /// The repositories read through Query, GetByID and GetAll.
    /// </summary>
    public class UnitOfWork : IUnitOfWork
    {
        /// <summary>
        /// The most ids put in one "ID IN (...)" query.
        /// </summary>
        private const int kMaxIdsPerQuery = 500;

        private readonly Database m_db;
        /// <summary>
        /// Holds every tracked object, new ones included, keyed by object identity. Two distinct
        /// objects that compare equal are still tracked apart.
        /// </summary>
        private readonly Dictionary<object, EntityEntry> m_entries = new Dictionary<object, EntityEntry>(ReferenceComparer.Instance);
        /// <summary>
        /// Per type, maps id to entry, for objects that have a stored row. A new object enters it
        /// only once its save has committed.
        /// </summary>
        private readonly Dictionary<Type, Dictionary<long, EntityEntry>> m_identityMap = new Dictionary<Type, Dictionary<long, EntityEntry>>();
        /// <summary>
        /// The entries of each type read whole by Preload, in the mapper's order. A type's key
        /// being present means its table has been read.
        /// </summary>
        private readonly Dictionary<Type, List<EntityEntry>> m_preloaded = new Dictionary<Type, List<EntityEntry>>();
        private bool m_disposed;

        private UnitOfWork(Database db)
        {
            m_db = db;
        }

        /// <summary>
        /// A unit of work on the current database.
        /// </summary>
        public static IUnitOfWork Create()
        {
            // Database.Current may be null. Create then raises DbNotInitialized.
            return Create(Database.Current);
        }

        /// <summary>
        /// A unit of work on the given database.
        /// </summary>
        public static IUnitOfWork Create(Database db)
        {
            if (db == null)
                throw new FTDatabaseException(FTErrorCode.DbNotInitialized);
            return new UnitOfWork(db);
        }

        public Database Database
        {
            get { return m_db; }
        }

        #region Reading

        /// <summary>
        /// The object of type T with the id, with its owned lists, or null when there is no such row.
        /// </summary>
        public T GetByID<T>(long id) where T : class
        {
            CheckDisposed();
            IEntityMapper mapper = MapperRegistry.Get(typeof(T));
            EntityEntry entry = Lookup(mapper, id);
            // A type read whole is loaded on the first miss. Later lookups of that type need no
            // query, and an id still missing afterwards falls through to a single-row read.
            if (entry == null && mapper.PreloadAll)
            {
                Preload(mapper);
                entry = Lookup(mapper, id);
            }
            if (entry != null)
            {
                // An object marked deleted reads as absent while it stays tracked, until Save
                // removes it.
                if (entry.State == EntityState.Deleted)
                    return null;
                EnsureOwnedLoaded(new List<EntityEntry> { entry });
                return entry.Entity as T;
            }
            // The object is not tracked, so its row is read alone together with its owned lists.
            // An empty result means no such row.
            List<EntityEntry> loaded = Load(mapper, "ID = @id", new { id }, null, true);
            return loaded.Count > 0 && loaded[0] != null ? loaded[0].Entity as T : null;
        }

        /// <summary>
        /// Every object of type T (for a small list such as countries, read once and kept), in the
        /// mapper's order, without their owned lists.
        /// </summary>
        public IList<T> GetAll<T>() where T : class
        {
            CheckDisposed();
            IEntityMapper mapper = MapperRegistry.Get(typeof(T));
            if (!mapper.PreloadAll)
                return Query<T>(null, null, false, null);

            Preload(mapper);
            List<object> result = new List<object>();
            HashSet<object> seen = new HashSet<object>(ReferenceComparer.Instance);
            foreach (EntityEntry e in m_preloaded[mapper.EntityType])
            {
                // The m_entries check leaves out objects untracked since the table was read, for
                // example ones deleted and saved, or dropped by Refresh. The seen set keeps each
                // object once.
                if (e.State != EntityState.Deleted && m_entries.ContainsKey(e.Entity) && seen.Add(e.Entity))
                    result.Add(e.Entity);
            }
            // Objects added in this unit of work since the list was read.
            foreach (EntityEntry e in m_entries.Values)
            {
                // Only entries of this very mapper are taken. Objects created in this unit of work
                // come after the stored ones.
                if (e.Mapper == mapper && e.State != EntityState.Deleted && seen.Add(e.Entity))
                    result.Add(e.Entity);
            }
            return result.OfType<T>().ToList();
        }

        /// <summary>
        /// The objects of type T whose rows match the SQL condition (with @name parameters taken from
        /// param; null for all rows), in the order given (the mapper's when null). Objects already
        /// tracked are returned as they are, unsaved changes included; objects marked deleted are left
        /// out. withOwned also reads their owned lists.
        /// </summary>
        public IList<T> Query<T>(string where, object param, bool withOwned, string orderBy) where T : class
        {
            CheckDisposed();
            IEntityMapper mapper = MapperRegistry.Get(typeof(T));
            // A null entry stands for a row whose object is marked deleted here, so it is left out
            // of the result.
            return Load(mapper, where, param, orderBy, withOwned)
                .Where(e => e != null)
                .Select(e => e.Entity)
                .OfType<T>()
                .ToList();
        }

        /// <summary>
        /// Reads the object's row again, with its value lists and its owned lists (when they were
        /// read), and drops the unsaved changes. Raises FTDatabaseException with ConcurrencyError when
        /// another unit of work has deleted the row.
        /// </summary>
        public void Refresh(object entity)
        {
            CheckDisposed();
            EntityEntry entry = GetEntry(entity);
            if (entry == null)
                throw new ArgumentException("The object is not tracked by this unit of work.", "entity");
            // A new object has no row yet, so there is nothing to read and its values stay as they
            // are.
            if (entry.State == EntityState.New)
                return;

            // Only the object's own row is read here. Its value lists and owned children are read
            // again inside Reload.
            List<IDictionary<string, object>> rows = ReadRows("SELECT * FROM " + entry.Mapper.TableName + " WHERE ID = @id", new { id = entry.ID });
            if (rows.Count == 0)
            {
                // The row is gone, so the object and its owned children stop being tracked before
                // the error is raised, and Save no longer writes them.
                UntrackTree(entry);
                throw new FTDatabaseException(FTErrorCode.ConcurrencyError);
            }
            Reload(entry.Mapper, new List<EntityEntry> { entry }, rows);
        }

        /// <summary>
        /// True when the object is tracked by this unit of work and not marked deleted.
        /// </summary>
        public bool Contains(object entity)
        {
            EntityEntry entry = GetEntry(entity);
            // Contains does not check for disposal. After Dispose, m_entries is empty, so it
            // returns false.
            return entry != null && entry.State != EntityState.Deleted;
        }

        /// <summary>
        /// Reads the owned lists of a tracked object if they have not been read yet.
        /// </summary>
        public void LoadOwned(object entity)
        {
            CheckDisposed();
            EntityEntry entry = GetEntry(entity);
            if (entry != null)
                EnsureOwnedLoaded(new List<EntityEntry> { entry });
        }

        private List<EntityEntry> Load(IEntityMapper mapper, string where, object param, string orderBy, bool withOwned)
        {
            // where and orderBy go into the SQL text as given, while values go in only through
            // param. For example, "ID = @id" with id 5 becomes "SELECT * FROM T WHERE ID = @id
            // ORDER BY" the default order, with @id bound to 5.
            string sql = "SELECT * FROM " + mapper.TableName
                         + (string.IsNullOrEmpty(where) ? "" : " WHERE " + where)
                         + " ORDER BY " + (orderBy ?? mapper.DefaultOrder);
            return Materialize(mapper, ReadRows(sql, param), withOwned);
        }

        private void LoadByIds(IEntityMapper mapper, List<long> ids, bool withOwned)
        {
            // Ids are read in chunks of kMaxIdsPerQuery. For example, 1200 ids take three queries
            // of 500, 500 and 200.
            for (int i = 0; i < ids.Count; i += kMaxIdsPerQuery)
            {
                long[] chunk = ids.Skip(i).Take(kMaxIdsPerQuery).ToArray();
                // The result is not used: this runs only to put the rows into the identity map, so
                // that Resolve and Lookup find them afterwards.
                Load(mapper, InIds("ID"), new { ids = chunk }, null, withOwned);
            }
        }

        /// <summary>
        /// The condition that the column holds one of the ids of the parameter @ids: Dapper
        /// spreads the list into "IN (...)" for a file, but gives a server's provider one array.
        /// </summary>
        private string InIds(string column)
        {
            return column + (m_db.IsServer ? " = ANY(@ids)" : " IN @ids");
        }

        private void Preload(IEntityMapper mapper)
        {
            // Each type's table is read at most once per unit of work. Rows added by other units
            // after that are not seen here.
            if (m_preloaded.ContainsKey(mapper.EntityType))
                return;
            List<EntityEntry> entries = Load(mapper, null, null, null, false);
            // Null entries, the rows of objects this unit has marked deleted, are left out of the
            // preloaded list.
            m_preloaded[mapper.EntityType] = entries.Where(e => e != null).ToList();
        }

        private List<IDictionary<string, object>> ReadRows(string sql, object param)
        {
            try
            {
                // Each read opens its own connection and closes it when the using block ends, so
                // no connection stays open between calls.
                using (IDbConnection conn = m_db.CreateConnection())
                {
                    IEnumerable<object> rows = conn.Query(sql, param);
                    // Each Dapper row is copied into a plain dictionary by DbValue.CopyRow, so the
                    // rest of the class deals only with column-name-to-value maps.
                    return rows.Select(r => DbValue.CopyRow((IDictionary<string, object>)r)).ToList();
                }
            }
            catch (Exception ex) when (!IsProgramError(ex))
            {
                throw Database.TranslateException(ex);
            }
        }

        /// <summary>
        /// The entries of the rows, in their order: a row already in the identity map gives the
        /// tracked object unchanged, a row of a deleted object gives null, other rows give new
        /// objects, with their references and value lists read too.
        /// </summary>
        private List<EntityEntry> Materialize(IEntityMapper mapper, List<IDictionary<string, object>> rows, bool withOwned)
        {
            List<EntityEntry> result = new List<EntityEntry>(rows.Count);
            List<EntityEntry> fresh = new List<EntityEntry>();
            List<IDictionary<string, object>> freshRows = new List<IDictionary<string, object>>();
            Dictionary<long, EntityEntry> map = MapFor(mapper);

            foreach (IDictionary<string, object> row in rows)
            {
                // Every row must carry an ID column, and one with RowVersion must be present for
                // new objects.
                long id = DbValue.ToLong(row["ID"]);
                EntityEntry entry;
                if (map.TryGetValue(id, out entry))
                {
                    // A null keeps the result in step with rows. EnsureOwnedLoaded pairs
                    // children[i] with rows[i] and relies on that.
                    result.Add(entry.State == EntityState.Deleted ? null : entry);
                    continue;
                }
                // The object goes into m_entries and the identity map before it is filled. A
                // reference back to it, met while filling other rows, then resolves to this same
                // object instead of reading it again.
                object entity = mapper.CreateItem(row);
                mapper.SetID(entity, id);
                entry = new EntityEntry(entity, mapper, EntityState.Loaded);
                // The row's version at read time, checked by UpdateRow and DeleteRow at save.
                entry.RowVersion = DbValue.ToLong(row["RowVersion"]);
                m_entries[entity] = entry;
                map[id] = entry;
                fresh.Add(entry);
                freshRows.Add(row);
                result.Add(entry);
            }

            if (fresh.Count > 0)
            {
                // Rows first, then what they refer to, so that references between them resolve.
                LoadReferences(mapper, freshRows);
                // Fill gets Resolve, so a reference that LoadReferences did not bring in is read
                // one row at a time.
                for (int i = 0; i < fresh.Count; i++)
                    mapper.Fill(fresh[i].Entity, freshRows[i], Resolve);
                // Value lists are read for the fresh entries only. Objects that were already
                // tracked keep their in-memory lists.
                LoadValueLists(mapper, fresh);
                // The snapshot is taken after filling and after the value lists, so it matches
                // what Save will compute. Taking it earlier would make every fresh object look
                // changed.
                foreach (EntityEntry e in fresh)
                    TakeSnapshot(e);
            }

            if (withOwned)
                EnsureOwnedLoaded(result.Where(e => e != null).ToList());
            return result;
        }

        /// <summary>
        /// Reads, in as few queries as it can, the objects the rows' reference columns refer to.
        /// </summary>
        private void LoadReferences(IRowMapper rowMapper, List<IDictionary<string, object>> rows)
        {
            foreach (ReferenceMap r in rowMapper.References)
            {
                IEntityMapper target = MapperRegistry.Get(r.TargetType);
                // For a type that is read whole, the entire table is read once instead of
                // collecting ids.
                if (target.PreloadAll)
                {
                    Preload(target);
                    continue;
                }
                List<long> ids = new List<long>();
                foreach (IDictionary<string, object> row in rows)
                {
                    object raw;
                    // A missing column or a database null means no reference, so nothing is read
                    // for that row.
                    if (!row.TryGetValue(r.Column, out raw) || raw == null)
                        continue;
                    long id = DbValue.ToLong(raw);
                    // Ids already tracked, or already collected, are skipped, so each target row
                    // is read at most once here.
                    if (Lookup(target, id) == null && !ids.Contains(id))
                        ids.Add(id);
                }
                if (ids.Count > 0)
                    LoadByIds(target, ids, false);
            }
        }

        /// <summary>
        /// The object of the type with the id: from the identity map, else read alone.
        /// </summary>
        private object Resolve(Type type, long id)
        {
            IEntityMapper mapper = MapperRegistry.Get(type);
            EntityEntry entry = Lookup(mapper, id);
            if (entry == null)
            {
                // One query for the single row. Used for references that LoadReferences did not
                // cover beforehand.
                List<EntityEntry> loaded = Load(mapper, "ID = @id", new { id }, null, false);
                entry = loaded.Count > 0 ? loaded[0] : null;
            }
            return entry == null ? null : entry.Entity;
        }

        /// <summary>
        /// Fills the value lists of the entries from their tables.
        /// </summary>
        private void LoadValueLists(IEntityMapper mapper, List<EntityEntry> entries)
        {
            foreach (ValueListMap vl in mapper.ValueLists)
            {
                List<long> ids = entries.Select(e => e.ID).ToList();
                List<IDictionary<string, object>> rows = new List<IDictionary<string, object>>();
                for (int i = 0; i < ids.Count; i += kMaxIdsPerQuery)
                {
                    long[] chunk = ids.Skip(i).Take(kMaxIdsPerQuery).ToArray();
                    // Ordered by owner and then by the index column, so each owner's items come
                    // back in the order InsertValueRows wrote them: 0, 1, 2 and so on.
                    rows.AddRange(ReadRows("SELECT * FROM " + vl.TableName + " WHERE " + InIds(vl.ForeignKey) + " ORDER BY "
                                           + vl.ForeignKey + ", " + ValueListMap.kIndexColumn, new { ids = chunk }));
                }
                // The items' references are read in batches before any item is filled, so Resolve
                // seldom has to read one row alone.
                LoadReferences(vl.ItemMapper, rows);

                Dictionary<long, List<IDictionary<string, object>>> byOwner = new Dictionary<long, List<IDictionary<string, object>>>();
                foreach (IDictionary<string, object> row in rows)
                {
                    long owner = DbValue.ToLong(row[vl.ForeignKey]);
                    List<IDictionary<string, object>> list;
                    if (!byOwner.TryGetValue(owner, out list))
                        byOwner[owner] = list = new List<IDictionary<string, object>>();
                    list.Add(row);
                }

                foreach (EntityEntry e in entries)
                {
                    IList items = vl.GetList(e.Entity);
                    // The list is cleared even when the owner has no rows, so reading again after
                    // every item was removed leaves the list empty.
                    items.Clear();
                    List<IDictionary<string, object>> itemRows;
                    if (!byOwner.TryGetValue(e.ID, out itemRows))
                        continue;
                    foreach (IDictionary<string, object> row in itemRows)
                    {
                        object item = vl.ItemMapper.CreateItem(row);
                        vl.ItemMapper.Fill(item, row, Resolve);
                        items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the owned lists of the entries that have not read them yet, and of their children.
        /// </summary>
        private void EnsureOwnedLoaded(List<EntityEntry> entries)
        {
            // New entries have no stored children. Entries whose lists were already read are
            // skipped, so a second call costs nothing.
            List<EntityEntry> pending = entries.Where(e => e != null && !e.OwnedLoaded && e.State != EntityState.New).ToList();
            foreach (IGrouping<IEntityMapper, EntityEntry> group in pending.GroupBy(e => e.Mapper))
            {
                List<EntityEntry> parents = group.ToList();
                foreach (EntityEntry p in parents)
                    p.OwnedLoaded = true;

                foreach (OwnedListMap om in group.Key.OwnedLists)
                {
                    IEntityMapper childMapper = MapperRegistry.Find(om.ChildType);
                    // An owned list whose child type has no registered mapper is skipped. Cascade,
                    // MarkDeleted, UntrackTree and TakeOwnedSnapshot skip it the same way.
                    if (childMapper == null)
                        continue;

                    Dictionary<long, EntityEntry> byId = parents.ToDictionary(p => p.ID);
                    List<IDictionary<string, object>> rows = ReadChildRows(childMapper, om, byId.Keys.ToList());
                    // true makes the children read their own owned lists too, so the whole tree
                    // below these parents is read.
                    List<EntityEntry> children = Materialize(childMapper, rows, true);
                    for (int i = 0; i < rows.Count; i++)
                    {
                        EntityEntry child = children[i];
                        // A null child is a tracked object marked deleted, so it stays out of its
                        // parent's list.
                        if (child == null)
                            continue;
                        EntityEntry parent;
                        if (!byId.TryGetValue(DbValue.ToLong(rows[i][om.ForeignKey]), out parent))
                            continue;
                        IList list = om.GetList(parent.Entity);
                        // An object already in the list, for example one placed there before the
                        // read, is not added twice.
                        if (!ContainsReference(list, child.Entity))
                            list.Add(child.Entity);
                        om.SetParent(child.Entity, parent.Entity);
                        child.Owner = parent;
                        child.OwnerList = om;
                    }
                }

                // This snapshot records the stored children. Cascade compares the list with it to
                // find children that were taken out.
                foreach (EntityEntry p in parents)
                    TakeOwnedSnapshot(p);
            }
        }

        private List<IDictionary<string, object>> ReadChildRows(IEntityMapper childMapper, OwnedListMap om, List<long> parentIds)
        {
            List<IDictionary<string, object>> rows = new List<IDictionary<string, object>>();
            for (int i = 0; i < parentIds.Count; i += kMaxIdsPerQuery)
            {
                long[] chunk = parentIds.Skip(i).Take(kMaxIdsPerQuery).ToArray();
                rows.AddRange(ReadRows("SELECT * FROM " + childMapper.TableName + " WHERE " + InIds(om.ForeignKey) + " ORDER BY "
                                       + childMapper.DefaultOrder, new { ids = chunk }));
            }
            return rows;
        }

        /// <summary>
        /// Sets tracked objects from their rows read again, and reads their owned lists again.
        /// </summary>
        private void Reload(IEntityMapper mapper, List<EntityEntry> entries, List<IDictionary<string, object>> rows)
        {
            LoadReferences(mapper, rows);
            for (int i = 0; i < entries.Count; i++)
            {
                EntityEntry e = entries[i];
                mapper.Fill(e.Entity, rows[i], Resolve);
                e.RowVersion = DbValue.ToLong(rows[i]["RowVersion"]);
                // Fill overwrites unsaved field values, and the state returns to Loaded, which
                // also drops a pending delete.
                e.State = EntityState.Loaded;
            }
            LoadValueLists(mapper, entries);
            foreach (EntityEntry e in entries)
                TakeSnapshot(e);

            // Only parents whose owned lists had been read get them again. The others read them
            // the first time they are needed.
            List<EntityEntry> withOwned = entries.Where(e => e.OwnedLoaded).ToList();
            if (withOwned.Count == 0)
                return;

            Dictionary<long, EntityEntry> byId = withOwned.ToDictionary(p => p.ID);
            foreach (OwnedListMap om in mapper.OwnedLists)
            {
                IEntityMapper childMapper = MapperRegistry.Find(om.ChildType);
                if (childMapper == null)
                    continue;

                List<IDictionary<string, object>> childRows = ReadChildRows(childMapper, om, byId.Keys.ToList());
                List<EntityEntry> known = new List<EntityEntry>();
                List<IDictionary<string, object>> knownRows = new List<IDictionary<string, object>>();
                List<IDictionary<string, object>> freshRows = new List<IDictionary<string, object>>();
                foreach (IDictionary<string, object> row in childRows)
                {
                    EntityEntry child = Lookup(childMapper, DbValue.ToLong(row["ID"]));
                    if (child != null)
                    {
                        known.Add(child);
                        knownRows.Add(row);
                    }
                    else
                    {
                        freshRows.Add(row);
                    }
                }
                if (known.Count > 0)
                    Reload(childMapper, known, knownRows);
                EnsureOwnedLoaded(known);
                // Children that were not tracked are read with their subtrees. The result is not
                // used, because Lookup finds them below.
                Materialize(childMapper, freshRows, true);

                // The stored children of each parent, in the order read.
                Dictionary<long, List<object>> stored = byId.Keys.ToDictionary(id => id, id => new List<object>());
                foreach (IDictionary<string, object> row in childRows)
                {
                    EntityEntry child = Lookup(childMapper, DbValue.ToLong(row["ID"]));
                    List<object> list;
                    // A child whose foreign key names none of these parents is not placed in any
                    // list.
                    if (child != null && stored.TryGetValue(DbValue.ToLong(row[om.ForeignKey]), out list))
                    {
                        list.Add(child.Entity);
                        child.Owner = byId[DbValue.ToLong(row[om.ForeignKey])];
                        child.OwnerList = om;
                    }
                }

                foreach (EntityEntry parent in withOwned)
                {
                    IList list = om.GetList(parent.Entity);
                    List<object> now = stored[parent.ID];
                    List<object> before = list.Cast<object>().ToList();
                    List<object> old;
                    // The previous snapshot is added so that a child already removed in memory,
                    // but also deleted in the database, is found and untracked.
                    if (parent.OwnedSnapshots.TryGetValue(om, out old))
                        before.AddRange(old);

                    List<object> unsaved = new List<object>();
                    // For example, list [A, B, N] with N new, snapshot [A, B, C] and stored rows
                    // now [A, C]. B is untracked, N is kept as unsaved, and the list becomes [A,
                    // C, N].
                    foreach (object child in before)
                    {
                        if (ContainsReference(now, child))
                            continue;
                        EntityEntry ce = GetEntry(child);
                        if (ce == null || ce.State == EntityState.New)
                        {
                            if (ContainsReference(list, child) && !ContainsReference(unsaved, child))
                                unsaved.Add(child);
                        }
                        else
                        {
                            // Deleted by another unit of work.
                            UntrackTree(ce);
                        }
                    }

                    // The list is rebuilt from the stored rows. This undoes unsaved removals and
                    // reorderings, as Refresh drops unsaved changes.
                    list.Clear();
                    foreach (object child in now)
                    {
                        list.Add(child);
                        om.SetParent(child, parent.Entity);
                    }
                    foreach (object child in unsaved)
                        list.Add(child);
                    // The new snapshot holds only the stored children, so the unsaved ones kept in
                    // the list count as added at the next Save.
                    parent.OwnedSnapshots[om] = now.ToList();
                }
            }
        }

        #endregion

        #region Changes

        public void Add(object entity)
        {
            CheckDisposed();
            if (entity == null)
                throw new ArgumentNullException("entity");
            EntityEntry entry = GetEntry(entity);
            if (entry != null)
            {
                // Adding an object that is marked deleted withdraws the delete. Any other tracked
                // object is left as it is.
                if (entry.State == EntityState.Deleted)
                    entry.State = EntityState.Loaded;
                return;
            }
            IEntityMapper mapper = MapperRegistry.Get(entity.GetType());
            // A non-zero id means the row already exists. Such an object has to be read through
            // this unit of work to be tracked.
            if (mapper.GetID(entity) != 0)
                throw new ArgumentException("The object is already stored (its ID is set); read it through this unit of work instead.", "entity");
            // Only the object itself is tracked now. Cascade picks up what it refers to and owns
            // when Save runs.
            TrackNew(entity);
        }

        public void Delete(object entity)
        {
            CheckDisposed();
            if (entity == null)
                throw new ArgumentNullException("entity");
            EntityEntry entry = GetEntry(entity);
            if (entry == null)
            {
                // An object of another unit of work: delete this unit's own object of that row.
                IEntityMapper mapper = MapperRegistry.Get(entity.GetType());
                long id = mapper.GetID(entity);
                if (id == 0)
                    return;
                // Resolve reads the row when this unit does not track it yet. No row means there
                // is nothing to delete.
                if (Resolve(mapper.EntityType, id) == null)
                    return;
                entry = Lookup(mapper, id);
            }
            // true also takes the object out of its owner's list, so Cascade does not see it as a
            // member any more.
            MarkDeleted(entry, true);
        }

        /// <summary>
        /// Writes every change in one transaction (see IUnitOfWork.Save).
        /// </summary>
        public void Save()
        {
            CheckDisposed();
            // Cascade runs first, so objects reached only through references or owned lists are
            // tracked and included in this save.
            Cascade();

            List<EntityEntry> all = m_entries.Values.ToList();
            List<EntityEntry> inserts = all.Where(e => e.State == EntityState.New)
                                           .OrderBy(e => MapperRegistry.IndexOf(e.Mapper)).ToList();
            List<EntityEntry> deletes = all.Where(e => e.State == EntityState.Deleted)
                                           .OrderByDescending(e => MapperRegistry.IndexOf(e.Mapper)).ToList();
            List<EntityEntry> loaded = all.Where(e => e.State == EntityState.Loaded).ToList();

            // Entries given an id during this attempt. A failure resets their ids to 0.
            List<EntityEntry> assigned = new List<EntityEntry>();
            List<EntityEntry> updated = new List<EntityEntry>();
            // New rows and value rows are set aside and become snapshots only after commit. A
            // failed save leaves the snapshots untouched and the changes still pending.
            Dictionary<EntityEntry, IDictionary<string, object>> newRows = new Dictionary<EntityEntry, IDictionary<string, object>>();
            Dictionary<EntityEntry, Dictionary<ValueListMap, List<IDictionary<string, object>>>> newValues =
                new Dictionary<EntityEntry, Dictionary<ValueListMap, List<IDictionary<string, object>>>>();

            try
            {
                // One connection and one transaction carry every statement. An exception before
                // Commit leaves the transaction uncommitted, and disposing it rolls it back.
                using (IDbConnection conn = m_db.CreateConnection())
                using (IDbTransaction tx = conn.BeginTransaction())
                {
                    foreach (IGrouping<IEntityMapper, EntityEntry> group in inserts.GroupBy(e => e.Mapper))
                    {
                        // One reservation per table, handing out consecutive ids. For example,
                        // three new rows and a return of 41 give 41, 42 and 43.
                        long next = AllocateIds(conn, tx, group.Key.TableName, group.Count());
                        foreach (EntityEntry e in group)
                        {
                            e.Mapper.SetID(e.Entity, next++);
                            assigned.Add(e);
                        }
                    }

                    // Rows are made once every new object has its id. A reference to a new row
                    // not made yet (a pool bout's team match) is set once it is; value lists
                    // come after all rows, as their items may refer to rows of later tables (a
                    // round's results to its event's competitors).
                    HashSet<object> notMade = new HashSet<object>(inserts.Select(e => e.Entity), ReferenceComparer.Instance);
                    List<Tuple<EntityEntry, string, object>> later = new List<Tuple<EntityEntry, string, object>>();
                    foreach (EntityEntry e in inserts)
                    {
                        IDictionary<string, object> row = e.Mapper.ToRow(e.Entity);
                        IDictionary<string, object> first = DbValue.CopyRow(row);
                        // The entry is removed first, so a row that refers to itself is written
                        // with its own id directly.
                        notMade.Remove(e.Entity);
                        foreach (ReferenceMap r in e.Mapper.References.Where(r => r.GetTarget(e.Entity) != null && notMade.Contains(r.GetTarget(e.Entity))))
                        {
                            // The real value is kept aside. The first insert writes null in that
                            // column, and the UPDATE below sets it.
                            later.Add(Tuple.Create(e, r.Column, row[r.Column]));
                            first[r.Column] = null;
                        }
                        InsertRow(conn, tx, e, first);
                        newRows[e] = row;
                        // Value rows are taken now but inserted only after every row exists.
                        newValues[e] = GetValueRows(e);
                    }
                    // Every deferred reference is set now that all new rows exist.
                    foreach (Tuple<EntityEntry, string, object> l in later)
                        conn.Execute("UPDATE " + l.Item1.Mapper.TableName + " SET " + l.Item2 + " = @value WHERE ID = @id", new { value = l.Item3, id = l.Item1.ID }, tx);
                    foreach (EntityEntry e in inserts)
                    {
                        foreach (KeyValuePair<ValueListMap, List<IDictionary<string, object>>> vl in newValues[e])
                            InsertValueRows(conn, tx, vl.Key, e.ID, vl.Value);
                    }

                    foreach (EntityEntry e in loaded)
                    {
                        IDictionary<string, object> row = e.Mapper.ToRow(e.Entity);
                        Dictionary<ValueListMap, List<IDictionary<string, object>>> values = GetValueRows(e);
                        // A value list counts as changed when its rows differ from the snapshot
                        // taken at read or at the last save.
                        List<ValueListMap> changedLists = values.Where(vl => !DbValue.RowListsEqual(vl.Value, GetValueSnapshot(e, vl.Key)))
                                                                .Select(vl => vl.Key).ToList();
                        // An unchanged row with unchanged lists gets no statement, and its
                        // RowVersion stays the same.
                        if (DbValue.RowsEqual(row, e.Snapshot) && changedLists.Count == 0)
                            continue;

                        // UpdateRow throws when the RowVersion no longer matches, and that aborts
                        // the whole transaction.
                        UpdateRow(conn, tx, e, row);
                        foreach (ValueListMap vl in changedLists)
                        {
                            // A changed value list is rewritten whole: all its rows are deleted
                            // and the current items are inserted with fresh indexes.
                            DeleteValueRows(conn, tx, vl, e.ID);
                            InsertValueRows(conn, tx, vl, e.ID, values[vl]);
                        }
                        updated.Add(e);
                        newRows[e] = row;
                        newValues[e] = values;
                    }

                    // Value rows go before the row that owns them. Deletes run in reverse mapper
                    // order.
                    foreach (EntityEntry e in deletes)
                    {
                        foreach (ValueListMap vl in e.Mapper.ValueLists)
                            DeleteValueRows(conn, tx, vl, e.ID);
                        DeleteRow(conn, tx, e);
                    }

                    tx.Commit();
                }
            }
            catch (Exception ex)
            {
                // The ids are reset to 0 so the objects count as new again and a retry reserves
                // fresh ids.
                foreach (EntityEntry e in assigned)
                    e.Mapper.SetID(e.Entity, 0);
                // Errors of the program are rethrown unchanged, and database errors are
                // translated.
                if (IsProgramError(ex))
                    throw;
                throw Database.TranslateException(ex);
            }

            // Committed: the tracked state now matches the database.
            foreach (EntityEntry e in inserts)
            {
                e.State = EntityState.Loaded;
                // Matches the RowVersion 1 written by InsertRow.
                e.RowVersion = 1;
                // New objects enter the identity map only now that their rows are committed.
                MapFor(e.Mapper)[e.ID] = e;
            }
            foreach (EntityEntry e in updated)
                e.RowVersion++;
            foreach (KeyValuePair<EntityEntry, IDictionary<string, object>> kv in newRows)
            {
                kv.Key.Snapshot = kv.Value;
                foreach (KeyValuePair<ValueListMap, List<IDictionary<string, object>>> vl in newValues[kv.Key])
                    kv.Key.ValueSnapshots[vl.Key] = vl.Value;
            }
            // Deleted objects are forgotten. A later Add of such an object fails because its id is
            // still set.
            foreach (EntityEntry e in deletes)
                Untrack(e);
            // Owned snapshots are taken again for every parent, so the removals just saved are not
            // found again at the next Save.
            foreach (EntityEntry e in m_entries.Values)
            {
                if (e.OwnedLoaded)
                    TakeOwnedSnapshot(e);
            }
        }

        /// <summary>
        /// Tracks what the saved objects newly refer to or own, and deletes what was taken out of
        /// owned lists.
        /// </summary>
        private void Cascade()
        {
            // The walk starts from every entry not marked deleted. Objects tracked during the walk
            // are queued too, so a whole graph of new objects is reached.
            Queue<EntityEntry> queue = new Queue<EntityEntry>(m_entries.Values.Where(e => e.State != EntityState.Deleted).ToList());
            while (queue.Count > 0)
            {
                EntityEntry e = queue.Dequeue();
                // The entry may have been marked deleted while it waited in the queue.
                if (e.State == EntityState.Deleted)
                    continue;

                foreach (ReferenceMap r in e.Mapper.References)
                    CascadeReference(r.GetTarget(e.Entity), queue);
                foreach (ValueListMap vl in e.Mapper.ValueLists)
                {
                    foreach (object item in vl.GetList(e.Entity))
                    {
                        foreach (ReferenceMap r in vl.ItemMapper.References)
                            CascadeReference(r.GetTarget(item), queue);
                    }
                }

                // Owned lists that were never read are skipped, since their children could not
                // have been changed through this unit.
                if (!e.OwnedLoaded)
                    continue;
                foreach (OwnedListMap om in e.Mapper.OwnedLists)
                {
                    if (MapperRegistry.Find(om.ChildType) == null)
                        continue;
                    IList list = om.GetList(e.Entity);
                    foreach (object child in list)
                    {
                        // Every child gets its parent set, whether it is new or stored, so its
                        // foreign key is right when it is written.
                        om.SetParent(child, e.Entity);
                        EntityEntry ce = GetEntry(child);
                        if (ce == null)
                        {
                            ce = TrackNew(child);
                            queue.Enqueue(ce);
                        }
                        ce.Owner = e;
                        ce.OwnerList = om;
                    }
                    List<object> old;
                    // Without a snapshot there is no earlier content to compare, so nothing is
                    // deleted for this list.
                    if (!e.OwnedSnapshots.TryGetValue(om, out old))
                        continue;
                    foreach (object child in old)
                    {
                        if (ContainsReference(list, child))
                            continue;
                        EntityEntry ce = GetEntry(child);
                        // A stored child missing from the list is deleted, along with its own
                        // children. false is passed because the child is already out of the list.
                        if (ce != null && ce.State == EntityState.Loaded)
                            MarkDeleted(ce, false);
                    }
                }
            }
        }

        /// <summary>
        /// A new object referred to by a saved one is inserted with it. An object with an id that
        /// this unit of work does not track (read by another unit) is only referred to by its id.
        /// </summary>
        private void CascadeReference(object target, Queue<EntityEntry> queue)
        {
            if (target == null || GetEntry(target) != null)
                return;
            IEntityMapper mapper = MapperRegistry.Get(target.GetType());
            // A non-zero id on an untracked object means its row exists elsewhere, so only its id
            // is written.
            if (mapper.GetID(target) != 0)
                return;
            queue.Enqueue(TrackNew(target));
        }

        private void MarkDeleted(EntityEntry entry, bool removeFromOwner)
        {
            if (entry.State == EntityState.Deleted)
                return;

            // Only a direct Delete takes the object out of its owner's list. Cascade calls this
            // for children already out of their lists, and owners that are being deleted
            // themselves are left alone.
            if (removeFromOwner && entry.Owner != null && entry.Owner.State != EntityState.Deleted)
            {
                IList list = entry.OwnerList.GetList(entry.Owner.Entity);
                RemoveReference(list, entry.Entity);
            }

            // A new object has no row, so it and its subtree simply stop being tracked.
            if (entry.State == EntityState.New)
            {
                UntrackTree(entry);
                return;
            }

            // The owned lists are read first, so every stored child is known and marked deleted
            // with its parent. Save then deletes them before the parent.
            EnsureOwnedLoaded(new List<EntityEntry> { entry });
            entry.State = EntityState.Deleted;
            foreach (OwnedListMap om in entry.Mapper.OwnedLists)
            {
                if (MapperRegistry.Find(om.ChildType) == null)
                    continue;
                foreach (object child in om.GetList(entry.Entity).Cast<object>().ToList())
                {
                    EntityEntry ce = GetEntry(child);
                    if (ce != null)
                        MarkDeleted(ce, false);
                }
            }
        }

        private static long AllocateIds(IDbConnection conn, IDbTransaction tx, string table, int count)
        {
            // Moves NextID forward by count. NextID stays the first id after the reservation. For
            // example, NextID 41 and count 3 becomes 44, and the function returns 44 − 3 = 41.
            int updated = conn.Execute("UPDATE IdSequence SET NextID = NextID + @count WHERE TableName = @table",
                                       new { count = (long)count, table }, tx);
            if (updated == 0)
            {
                // The table's first ids. On a server another program may make the same row at
                // once: its insert then waits for that one and leaves it, and the update takes the
                // ids after the other program's.
                long? max = conn.ExecuteScalar<long?>("SELECT MAX(ID) FROM " + table, null, tx);
                long first = (max ?? 0) + 1;
                // The insert reports 0 rows when another program has already made the row. Then
                // the update below reserves ids after that program's ids, and the read at the end
                // gives the first of them.
                if (conn.Execute("INSERT INTO IdSequence (TableName, NextID) VALUES (@table, @next) ON CONFLICT (TableName) DO NOTHING",
                                 new { table, next = first + count }, tx) == 1)
                    return first;
                conn.Execute("UPDATE IdSequence SET NextID = NextID + @count WHERE TableName = @table",
                             new { count = (long)count, table }, tx);
            }
            // Read back in the same transaction, after this transaction's own update.
            long nextFree = conn.ExecuteScalar<long>("SELECT NextID FROM IdSequence WHERE TableName = @table", new { table }, tx);
            return nextFree - count;
        }

        private static void InsertRow(IDbConnection conn, IDbTransaction tx, EntityEntry e, IDictionary<string, object> row)
        {
            DynamicParameters p = new DynamicParameters();
            // ID and RowVersion always come from the unit of work, never from the mapper's row.
            List<string> cols = new List<string> { "ID", "RowVersion" };
            p.Add("ID", e.ID);
            p.Add("RowVersion", 1L);
            foreach (KeyValuePair<string, object> kv in row)
            {
                cols.Add(kv.Key);
                p.Add(kv.Key, kv.Value);
            }
            string sql = "INSERT INTO " + e.Mapper.TableName + " (" + string.Join(", ", cols) + ") VALUES ("
                         + string.Join(", ", cols.Select(c => "@" + c)) + ")";
            conn.Execute(sql, p, tx);
        }

        private static void UpdateRow(IDbConnection conn, IDbTransaction tx, EntityEntry e, IDictionary<string, object> row)
        {
            DynamicParameters p = new DynamicParameters();
            List<string> sets = new List<string>();
            foreach (KeyValuePair<string, object> kv in row)
            {
                sets.Add(kv.Key + " = @" + kv.Key);
                p.Add(kv.Key, kv.Value);
            }
            sets.Add("RowVersion = @NewRowVersion");
            // The row is written with the version it was read with plus one.
            p.Add("NewRowVersion", e.RowVersion + 1);
            p.Add("ID", e.ID);
            p.Add("RowVersion", e.RowVersion);
            // RowVersion in the WHERE clause means a row changed or deleted by someone else
            // matches nothing. The update then affects 0 rows and throws.
            string sql = "UPDATE " + e.Mapper.TableName + " SET " + string.Join(", ", sets) + " WHERE ID = @ID AND RowVersion = @RowVersion";
            if (conn.Execute(sql, p, tx) != 1)
                throw new FTDatabaseException(FTErrorCode.DbOptimisticConcurrency);
        }

        private static void DeleteRow(IDbConnection conn, IDbTransaction tx, EntityEntry e)
        {
            string sql = "DELETE FROM " + e.Mapper.TableName + " WHERE ID = @ID AND RowVersion = @RowVersion";
            // The same version check as for updates.
            if (conn.Execute(sql, new { ID = e.ID, RowVersion = e.RowVersion }, tx) != 1)
                throw new FTDatabaseException(FTErrorCode.DbOptimisticConcurrency);
        }

        private static void InsertValueRows(IDbConnection conn, IDbTransaction tx, ValueListMap vl, long ownerId, List<IDictionary<string, object>> rows)
        {
            for (int i = 0; i < rows.Count; i++)
            {
                DynamicParameters p = new DynamicParameters();
                List<string> cols = new List<string> { vl.ForeignKey, ValueListMap.kIndexColumn };
                p.Add(vl.ForeignKey, ownerId);
                // Indexes 0, 1, 2 and so on follow the list order, and LoadValueLists orders by
                // them when reading back.
                p.Add(ValueListMap.kIndexColumn, i);
                foreach (KeyValuePair<string, object> kv in rows[i])
                {
                    cols.Add(kv.Key);
                    p.Add(kv.Key, kv.Value);
                }
                string sql = "INSERT INTO " + vl.TableName + " (" + string.Join(", ", cols) + ") VALUES ("
                             + string.Join(", ", cols.Select(c => "@" + c)) + ")";
                conn.Execute(sql, p, tx);
            }
        }

        private static void DeleteValueRows(IDbConnection conn, IDbTransaction tx, ValueListMap vl, long ownerId)
        {
            // Deletes every value row of the owner, whatever their indexes.
            conn.Execute("DELETE FROM " + vl.TableName + " WHERE " + vl.ForeignKey + " = @owner", new { owner = ownerId }, tx);
        }

        #endregion

        #region Tracking

        private EntityEntry GetEntry(object entity)
        {
            EntityEntry entry;
            return entity != null && m_entries.TryGetValue(entity, out entry) ? entry : null;
        }

        private Dictionary<long, EntityEntry> MapFor(IEntityMapper mapper)
        {
            Dictionary<long, EntityEntry> map;
            if (!m_identityMap.TryGetValue(mapper.EntityType, out map))
                m_identityMap[mapper.EntityType] = map = new Dictionary<long, EntityEntry>();
            return map;
        }

        private EntityEntry Lookup(IEntityMapper mapper, long id)
        {
            EntityEntry entry;
            return MapFor(mapper).TryGetValue(id, out entry) ? entry : null;
        }

        private EntityEntry TrackNew(object entity)
        {
            EntityEntry entry = new EntityEntry(entity, MapperRegistry.Get(entity.GetType()), EntityState.New);
            m_entries[entity] = entry;
            return entry;
        }

        private void Untrack(EntityEntry entry)
        {
            m_entries.Remove(entry.Entity);
            Dictionary<long, EntityEntry> map = MapFor(entry.Mapper);
            EntityEntry mapped;
            // The map entry is removed only when it belongs to this entry, so untracking an object
            // never removes another object's mapping for the same id.
            if (map.TryGetValue(entry.ID, out mapped) && mapped == entry)
                map.Remove(entry.ID);
        }

        /// <summary>
        /// Stops tracking the object and the objects its owned lists hold.
        /// </summary>
        private void UntrackTree(EntityEntry entry)
        {
            Untrack(entry);
            // The object's owned children are untracked recursively, each with its own subtree.
            foreach (OwnedListMap om in entry.Mapper.OwnedLists)
            {
                if (MapperRegistry.Find(om.ChildType) == null)
                    continue;
                foreach (object child in om.GetList(entry.Entity))
                {
                    EntityEntry ce = GetEntry(child);
                    if (ce != null)
                        UntrackTree(ce);
                }
            }
        }

        private void TakeSnapshot(EntityEntry e)
        {
            // The snapshot is the mapper's row of the current values. Save compares it with a
            // fresh row to decide on an UPDATE.
            e.Snapshot = e.Mapper.ToRow(e.Entity);
            foreach (KeyValuePair<ValueListMap, List<IDictionary<string, object>>> vl in GetValueRows(e))
                e.ValueSnapshots[vl.Key] = vl.Value;
        }

        private static void TakeOwnedSnapshot(EntityEntry e)
        {
            foreach (OwnedListMap om in e.Mapper.OwnedLists)
            {
                if (MapperRegistry.Find(om.ChildType) != null)
                    e.OwnedSnapshots[om] = om.GetList(e.Entity).Cast<object>().ToList();
            }
        }

        private static Dictionary<ValueListMap, List<IDictionary<string, object>>> GetValueRows(EntityEntry e)
        {
            Dictionary<ValueListMap, List<IDictionary<string, object>>> result = new Dictionary<ValueListMap, List<IDictionary<string, object>>>();
            foreach (ValueListMap vl in e.Mapper.ValueLists)
                result[vl] = vl.GetList(e.Entity).Cast<object>().Select(item => vl.ItemMapper.ToRow(item)).ToList();
            return result;
        }

        private static List<IDictionary<string, object>> GetValueSnapshot(EntityEntry e, ValueListMap vl)
        {
            List<IDictionary<string, object>> rows;
            // An owner with no value snapshot compares as having no rows.
            return e.ValueSnapshots.TryGetValue(vl, out rows) ? rows : new List<IDictionary<string, object>>();
        }

        private static bool ContainsReference(IEnumerable list, object item)
        {
            foreach (object o in list)
            {
                // Identity, not Equals, so two objects that compare equal still count as different
                // members.
                if (ReferenceEquals(o, item))
                    return true;
            }
            return false;
        }

        private static void RemoveReference(IList list, object item)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (ReferenceEquals(list[i], item))
                {
                    // Only the first occurrence is removed.
                    list.RemoveAt(i);
                    return;
                }
            }
        }

        #endregion

        /// <summary>
        /// An error of the program (a mapper, a parameter type) rather than of the database: it is
        /// not turned into an FTDatabaseException.
        /// </summary>
        private static bool IsProgramError(Exception ex)
        {
            // Errors of these kinds pass through ReadRows and Save unchanged, so faults of a
            // mapper or a parameter type are not reported as database errors.
            return ex is NullReferenceException || ex is InvalidCastException || ex is NotSupportedException;
        }

        private void CheckDisposed()
        {
            if (m_disposed)
                throw new ObjectDisposedException("UnitOfWork");
        }

        public void Dispose()
        {
            // Dispose holds no connection to close, since every read and save closes its own.
            // Afterwards every public member except Database and Contains throws
            // ObjectDisposedException.
            m_disposed = true;
            m_entries.Clear();
            m_identityMap.Clear();
            m_preloaded.Clear();
        }
    }
}
