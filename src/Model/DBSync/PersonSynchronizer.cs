/*
 * Compares one person with one member record and copies chosen fields from the record to the
 * person. The constructor takes the person's ratings for the given authority apart into four
 * dictionaries that the caller can show side by side. GetDifferences checks each field and lists
 * the ones whose record value should be offered. AcceptExternal then writes the chosen fields to
 * the person. It uses the same club lookup, repository lookups and rating factory as
 * GetDifferences, so a field reported as differing is applied the same way. Nothing is saved here:
 * the changes stay on the Person until the caller's unit of work saves them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Model.DBSync
{
    /// <summary>
    /// Compares a person of the database with the member record an authority's membership
    /// service gives for it, and brings chosen fields of the record over to the person. A field
    /// takes part only where the service knows it; the service's clubs are read through clubMap
    /// (its club ids to clubs of the database). Ratings are those of the service's authority,
    /// kept by authority for both sides with the same keys.
    /// </summary>
    public class PersonSynchronizer
    {
        /// <summary>
        /// These are the weapons whose weapon and referee ratings are compared and applied. Each is
        /// looked at on its own.
        /// </summary>
        private static readonly Weapon[] s_weapons = { Weapon.Foil, Weapon.Epee, Weapon.Saber };

        private readonly IUnitOfWork m_uow;
        private readonly Person m_per;
        private readonly ExternalPerson m_ext;
        private readonly Authority m_auth;
        private readonly IDictionary<long, FencingClub> m_clubMap;

        public PersonSynchronizer(IUnitOfWork uow, Person per, ExternalPerson ext, Authority auth, IDictionary<long, FencingClub> clubMap)
        {
            m_uow = uow;
            m_per = per;
            m_ext = ext;
            m_auth = auth;
            m_clubMap = clubMap;

            // Each dictionary ends up with at most one key, m_auth.
            InternalWeapRatings = new Dictionary<Authority, IList<WeaponRating>>();
            ExternalWeapRatings = new Dictionary<Authority, IList<ExternalRating>>();
            InternalRefRatings = new Dictionary<Authority, IList<RefRating>>();
            ExternalRefRatings = new Dictionary<Authority, IList<ExternalRating>>();
            // Only the person's ratings whose authority IsSameAs m_auth are taken, so ratings of
            // other authorities are never compared or changed.
            List<WeaponRating> weap = per.WeaponRatings.Where(r => auth.IsSameAs(r.Authority)).ToList();
            // The entry is made only when at least one side has a weapon rating. An authority with
            // none on either side has no key, so there is nothing to show.
            if (weap.Count > 0 || ext.WeaponRatings.Count > 0)
            {
                InternalWeapRatings[auth] = weap;
                ExternalWeapRatings[auth] = ext.WeaponRatings;
            }
            List<RefRating> refs = per.RefRatings.Where(r => auth.IsSameAs(r.Authority)).ToList();
            // Same rule for referee ratings: no key when neither side has one.
            if (refs.Count > 0 || ext.RefRatings.Count > 0)
            {
                InternalRefRatings[auth] = refs;
                ExternalRefRatings[auth] = ext.RefRatings;
            }
        }

        public IDictionary<Authority, IList<WeaponRating>> InternalWeapRatings { get; }
        public IDictionary<Authority, IList<ExternalRating>> ExternalWeapRatings { get; }
        public IDictionary<Authority, IList<RefRating>> InternalRefRatings { get; }
        public IDictionary<Authority, IList<ExternalRating>> ExternalRefRatings { get; }

        /// <summary>
        /// The fields where the service's record says something else than the person.
        /// </summary>
        public IList<PersonSyncFields> GetDifferences()
        {
            List<PersonSyncFields> diffs = new List<PersonSyncFields>();
            // Differs ignores an empty value in the record. For example, a record with no middle
            // name never offers to blank the person's.
            AddIf(diffs, PersonSyncFields.FirstName, Differs(m_ext.FirstName, m_per.FirstName));
            AddIf(diffs, PersonSyncFields.LastName, Differs(m_ext.LastName, m_per.LastName));
            AddIf(diffs, PersonSyncFields.MiddleName, Differs(m_ext.MiddleName, m_per.MiddleName));
            AddIf(diffs, PersonSyncFields.Suffix, Differs(m_ext.Suffix, m_per.Suffix));
            AddIf(diffs, PersonSyncFields.NickName, Differs(m_ext.NickName, m_per.NickName));
            // An unknown gender or handedness in the record (null) never counts as a difference.
            AddIf(diffs, PersonSyncFields.Gender, m_ext.IsMale.HasValue && m_ext.IsMale.Value != m_per.IsMale);
            AddIf(diffs, PersonSyncFields.Handedness, m_ext.IsLeftHanded.HasValue && m_ext.IsLeftHanded.Value != m_per.IsLeftHanded);
            // Only the date part is compared, so a time of day never counts. A person with no
            // birth date differs from any date the record gives, because the null on the right
            // never equals a date.
            AddIf(diffs, PersonSyncFields.BirthDate, m_ext.BirthDate.HasValue && m_ext.BirthDate.Value.Date != m_per.BirthDate?.Date);
            // A club id of 0, or one missing from clubMap, gives null, and then that club is not
            // compared at all.
            FencingClub club1 = ClubForExternalId(m_ext.Club1ID), club2 = ClubForExternalId(m_ext.Club2ID);
            AddIf(diffs, PersonSyncFields.Club1, club1 != null && club1 != m_per.Club1);
            AddIf(diffs, PersonSyncFields.Club2, club2 != null && club2 != m_per.Club2);
            // The division is found from the record's division string. When the repository finds
            // none, the field is not offered.
            Division div = IoC.Resolve<IDivisionRepository>().GetByAuthDivStr(m_uow, m_ext.AuthDivAbbr);
            AddIf(diffs, PersonSyncFields.Division, div != null && div != m_per.Division);
            // An empty country abbreviation skips the lookup, so no country is offered.
            Country country = string.IsNullOrEmpty(m_ext.CountryAbbr) ? null : IoC.Resolve<ICountryRepository>().GetByAbbr(m_uow, m_ext.CountryAbbr);
            AddIf(diffs, PersonSyncFields.Country, country != null && country != m_per.Country);
            // One entry covers all three weapons: it is added once if any weapon's rating differs.
            AddIf(diffs, PersonSyncFields.WeaponRating, s_weapons.Any(w => WeaponRatingDiffers(w)));
            AddIf(diffs, PersonSyncFields.RefRating, s_weapons.Any(w => RefRatingDiffers(w)));
            return diffs;
        }

        /// <summary>
        /// Brings the service's values of the fields over to the person, as SyncPersonForm does
        /// for the rows where the service's value is chosen. Does not save.
        /// </summary>
        public void AcceptExternal(IEnumerable<PersonSyncFields> fields)
        {
            foreach (PersonSyncFields field in fields)
            {
                switch (field)
                {
                    // Each case copies the record's value just as GetDifferences read it, so the
                    // field ends up with the value that was compared.
                    case PersonSyncFields.FirstName: m_per.FirstName = m_ext.FirstName; break;
                    case PersonSyncFields.LastName: m_per.LastName = m_ext.LastName; break;
                    case PersonSyncFields.MiddleName: m_per.MiddleName = m_ext.MiddleName; break;
                    case PersonSyncFields.Suffix: m_per.Suffix = m_ext.Suffix; break;
                    case PersonSyncFields.NickName: m_per.NickName = m_ext.NickName; break;
                    // When the record does not know the value (null), the person keeps the one it
                    // has.
                    case PersonSyncFields.Gender: m_per.IsMale = m_ext.IsMale ?? m_per.IsMale; break;
                    case PersonSyncFields.Handedness: m_per.IsLeftHanded = m_ext.IsLeftHanded ?? m_per.IsLeftHanded; break;
                    case PersonSyncFields.BirthDate: m_per.BirthDate = m_ext.BirthDate; break;
                    // The club is looked up again through ClubForExternalId, so an id of 0 or an
                    // unmapped id sets the club to null.
                    case PersonSyncFields.Club1: m_per.Club1 = ClubForExternalId(m_ext.Club1ID); break;
                    case PersonSyncFields.Club2: m_per.Club2 = ClubForExternalId(m_ext.Club2ID); break;
                    case PersonSyncFields.Division:
                        m_per.Division = IoC.Resolve<IDivisionRepository>().GetByAuthDivStr(m_uow, m_ext.AuthDivAbbr);
                        break;
                    case PersonSyncFields.Country:
                        m_per.Country = IoC.Resolve<ICountryRepository>().GetByAbbr(m_uow, m_ext.CountryAbbr);
                        break;
                    case PersonSyncFields.WeaponRating:
                        // Only weapons that still differ are changed. ToList runs all three tests
                        // before any rating changes, so every test sees the person as it was.
                        // Values the factory rejects were already filtered out by
                        // WeaponRatingDiffers.
                        foreach (Weapon w in s_weapons.Where(WeaponRatingDiffers).ToList())
                        {
                            ExternalRating ext = Find(m_ext.WeaponRatings, w);
                            IWeaponRatingFactory factory = AuthDataFactory.GetAuthData(m_auth).WeaponRatingFactory;
                            // Tracing the cases: with no outside rating, rating is null and the
                            // weapon's rating is cleared. With an outside rating and a factory, a
                            // created rating replaces the old one, and a null from Create clears
                            // it. With an outside rating but no factory, nothing is done.
                            WeaponRating rating = ext == null || factory == null ? null : factory.Create(w, ext.Value, m_auth);
                            if (rating != null)
                                m_per.SetWeaponRating(rating);
                            else if (ext == null || factory != null)
                                m_per.ClearWeaponRating(w, m_auth);
                        }
                        break;
                    case PersonSyncFields.RefRating:
                        foreach (Weapon w in s_weapons.Where(RefRatingDiffers).ToList())
                        {
                            ExternalRating ext = Find(m_ext.RefRatings, w);
                            IRefRatingFactory factory = AuthDataFactory.GetAuthData(m_auth).RefRatingFactory;
                            // A missing outside referee rating clears the person's. Without a
                            // factory, the person's referee rating is left as it is.
                            if (ext == null)
                                m_per.ClearRefRating(w, m_auth);
                            else if (factory != null)
                                m_per.SetRefRating(factory.Create(w, ext.Value, m_auth));
                        }
                        break;
                }
            }
        }

        private FencingClub ClubForExternalId(long id)
        {
            FencingClub club;
            // Id 0 stands for "no club" in the record, so it is never looked up in clubMap.
            return id != 0 && m_clubMap.TryGetValue(id, out club) ? club : null;
        }

        /// <summary>
        /// True when the service's weapon rating reads otherwise than the person's; a rating the
        /// authority's factory can't read is left alone.
        /// </summary>
        private bool WeaponRatingDiffers(Weapon w)
        {
            ExternalRating ext = Find(m_ext.WeaponRatings, w);
            WeaponRating own = m_per.GetWeaponRating(w, m_auth);
            IWeaponRatingFactory factory = AuthDataFactory.GetAuthData(m_auth).WeaponRatingFactory;
            // Without an outside rating or a factory, the weapon differs only when the record has
            // no rating and the person has one. For example, own "C" and no outside rating gives
            // true, and accepting then clears it.
            if (ext == null || factory == null)
                return ext == null && own != null;
            try
            {
                WeaponRating theirs = factory.Create(w, ext.Value, m_auth);
                // Both sides are compared as text. A null from Create reads as "", just like a
                // person with no rating.
                return (theirs == null ? "" : theirs.ToString()) != (own == null ? "" : own.ToString());
            }
            catch (FTValidationException)
            {
                // A value the factory rejects counts as no difference, so the field is never
                // offered for it.
                return false;
            }
        }

        private bool RefRatingDiffers(Weapon w)
        {
            ExternalRating ext = Find(m_ext.RefRatings, w);
            RefRating own = m_per.GetRefRating(w, m_auth);
            IRefRatingFactory factory = AuthDataFactory.GetAuthData(m_auth).RefRatingFactory;
            // Same rule as for weapon ratings: without an outside rating or a factory, it differs
            // only when the person has a rating the record lacks.
            if (ext == null || factory == null)
                return ext == null && own != null;
            try
            {
                // The referee rating built from the outside value is compared as text with the
                // person's, and no rating on the person's side counts as "".
                return factory.Create(w, ext.Value, m_auth).ToString() != (own == null ? "" : own.ToString());
            }
            catch (FTValidationException)
            {
                return false;
            }
        }

        private static ExternalRating Find(IEnumerable<ExternalRating> ratings, Weapon w)
        {
            return ratings.FirstOrDefault(r => r.Weapon == w);
        }

        private static bool Differs(string theirs, string ours)
        {
            // A null or empty value in the record never differs. A null on the person's side
            // compares as "". The comparison is ordinal and case-sensitive, so "ann" differs from
            // "Ann".
            return !string.IsNullOrEmpty(theirs) && theirs != (ours ?? "");
        }

        private static void AddIf(List<PersonSyncFields> list, PersonSyncFields field, bool differs)
        {
            if (differs)
                list.Add(field);
        }
    }
}
