using System.Collections.Generic;
using ValneTix.Model.Db;

namespace ValneTix.Model.Repository
{
    /// <summary>
    /// What a unit of work knows of one tracked object: its state, the row version it read, and
    /// the values it read or last saved (to find what changed).
    /// </summary>
    internal class EntityEntry
    {
        public EntityEntry(object entity, IEntityMapper mapper, EntityState state)
        {
            Entity = entity;
            Mapper = mapper;
            State = state;
            ValueSnapshots = new Dictionary<ValueListMap, List<IDictionary<string, object>>>();
            OwnedSnapshots = new Dictionary<OwnedListMap, List<object>>();
            // A new object's owned lists are whatever the program puts in them.
            OwnedLoaded = state == EntityState.New;
        }

        public object Entity { get; private set; }
        public IEntityMapper Mapper { get; private set; }
        public EntityState State { get; set; }
        public long RowVersion { get; set; }

        public long ID
        {
            get { return Mapper.GetID(Entity); }
        }

        /// <summary>
        /// The column values as read or last saved.
        /// </summary>
        public IDictionary<string, object> Snapshot { get; set; }

        /// <summary>
        /// The value lists' rows as read or last saved.
        /// </summary>
        public Dictionary<ValueListMap, List<IDictionary<string, object>>> ValueSnapshots { get; private set; }

        /// <summary>
        /// The owned lists' stored children as read or last saved: a child missing from its list
        /// at the next save is deleted.
        /// </summary>
        public Dictionary<OwnedListMap, List<object>> OwnedSnapshots { get; private set; }

        /// <summary>
        /// False while the owned lists have not been read (a tournament listed, not opened).
        /// </summary>
        public bool OwnedLoaded { get; set; }

        /// <summary>
        /// The object whose owned list holds this one, and that list.
        /// </summary>
        public EntityEntry Owner { get; set; }
        public OwnedListMap OwnerList { get; set; }
    }
}
