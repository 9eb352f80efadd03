using System;
using System.Collections.Generic;

namespace ValneTix.Model.Db
{
    /// <summary>
    /// The mappers of every persisted model type, in the order their rows are inserted: a type
    /// comes after the types it refers to (and rows are deleted in the reverse order).
    /// </summary>
    public static class MapperRegistry
    {
        private static readonly object s_lock = new object();
        private static readonly List<IEntityMapper> s_mappers = new List<IEntityMapper>();
        private static readonly Dictionary<Type, IEntityMapper> s_byType = new Dictionary<Type, IEntityMapper>();

        static MapperRegistry()
        {
            Register(new CountryMapper());
            Register(new AuthorityMapper());
            Register(new DivisionMapper());
            Register(new AgeLimitMapper());
            Register(new FencingClubMapper());
            Register(new PersonMapper());
            Register(new TournamentMapper());
            Register(new RefereeMapper());
            // Point lists, events and what they own, each after the mappers it refers to.
            Register(new PointListMapper());
            Register(new RankValueMapper());
            Register(new FencingEventMapper());
            Register(new RoundMapper());
            Register(new CompetitorMapper());
            Register(new EventFencerMapper());
            // Direct elimination: trees, tables, bouts, after rounds and competitors.
            Register(new EliminationTreeMapper());
            Register(new TreeTableMapper());
            Register(new EliminationBoutMapper());
            // Dual meets.
            Register(new DualMeetMatchMapper());
            Register(new DualMeetEncounterMapper());
            // Pools: after rounds and competitors.
            Register(new PoolDataMapper());
            Register(new PoolBoutMapper());
            // Team matches, owned by the DE and pool bouts.
            Register(new TeamMatchMapper());
            // Live results feeds: after tournaments and the events they publish.
            Register(new FeedMapper());
        }

        /// <summary>
        /// The mappers, parents first.
        /// </summary>
        public static IList<IEntityMapper> All
        {
            get
            {
                lock (s_lock)
                    return s_mappers.ToArray();
            }
        }

        /// <summary>
        /// Adds a mapper after those already registered.
        /// </summary>
        public static void Register(IEntityMapper mapper)
        {
            lock (s_lock)
            {
                if (s_byType.ContainsKey(mapper.EntityType))
                    throw new InvalidOperationException("A mapper for " + mapper.EntityType.Name + " is already registered.");
                s_mappers.Add(mapper);
                s_byType[mapper.EntityType] = mapper;
            }
        }

        /// <summary>
        /// The mapper of the type or of its nearest mapped base type, or null when there is none.
        /// </summary>
        public static IEntityMapper Find(Type type)
        {
            lock (s_lock)
            {
                for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                {
                    IEntityMapper mapper;
                    if (s_byType.TryGetValue(t, out mapper))
                        return mapper;
                }
                return null;
            }
        }

        /// <summary>
        /// The mapper of the type or of its nearest mapped base type.
        /// </summary>
        public static IEntityMapper Get(Type type)
        {
            IEntityMapper mapper = Find(type);
            if (mapper == null)
                throw new InvalidOperationException("No database mapping for " + type.Name + ".");
            return mapper;
        }

        /// <summary>
        /// The place of the mapper in the insert order.
        /// </summary>
        public static int IndexOf(IEntityMapper mapper)
        {
            lock (s_lock)
                return s_mappers.IndexOf(mapper);
        }

        /// <summary>
        /// The id of a mapped object.
        /// </summary>
        public static long GetID(object entity)
        {
            return Get(entity.GetType()).GetID(entity);
        }
    }
}
