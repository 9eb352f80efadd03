using System;
using System.Collections.Generic;

namespace ValneTix.Model.Repository
{
    /// <summary>
    /// The service locator: Resolve&lt;T&gt;() gives the implementation registered for T. The
    /// repositories are registered here; they hold no state and take the unit of work as their
    /// first argument. Other parts register theirs with Register at startup.
    /// </summary>
    public static class IoC
    {
        private static readonly object s_lock = new object();
        private static readonly Dictionary<Type, Func<object>> s_factories = new Dictionary<Type, Func<object>>();

        static IoC()
        {
            Register<ITournamentRepository>(new TournamentRepository());
            Register<IAuthorityRepository>(new AuthorityRepository());
            Register<IDivisionRepository>(new DivisionRepository());
            Register<ICountryRepository>(new CountryRepository());
            Register<IAgeLimitRepository>(new AgeLimitRepository());
            Register<IClubRepository>(new ClubRepository());
            Register<IPersonRepository>(new PersonRepository());
        }

        public static T Resolve<T>()
        {
            Func<object> factory;
            lock (s_lock)
            {
                if (!s_factories.TryGetValue(typeof(T), out factory))
                    throw new InvalidOperationException("Nothing is registered for " + typeof(T).Name + ".");
            }
            return (T)factory();
        }

        /// <summary>
        /// Registers one instance for T, replacing what was registered.
        /// </summary>
        public static void Register<T>(T instance) where T : class
        {
            lock (s_lock)
                s_factories[typeof(T)] = () => instance;
        }

        /// <summary>
        /// Registers a factory called at each Resolve, replacing what was registered.
        /// </summary>
        public static void Register<T>(Func<T> factory) where T : class
        {
            lock (s_lock)
                s_factories[typeof(T)] = () => factory();
        }
    }
}
