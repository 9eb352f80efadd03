using System.Collections.Generic;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// The presenter of the point ranks viewer: the tournament's point lists, the ranks of one
    /// list in a weapon for the fencers of a gender, and a rank set from the grid. A rank is
    /// saved as soon as it is set; a rank of 0 or less takes the fencer off the list.
    /// </summary>
    public class ViewPointRanksPresenter : UowPresenter
    {
        private readonly Tournament m_tourn;

        /// <summary>
        /// The presenter on the caller's unit of work (its own when uow is null), for the
        /// tournament with the id. FTException TournamentAuthorityNotSet when the tournament has
        /// no authority; FTDatabaseException ConcurrencyError when it is no longer stored.
        /// </summary>
        public ViewPointRanksPresenter(IUnitOfWork uow, long tournID)
            : base(uow)
        {
            m_tourn = IoC.Resolve<ITournamentRepository>().GetByID(UnitOfWork, tournID);
            if (m_tourn == null)
                throw new FTDatabaseException(FTErrorCode.ConcurrencyError);
            if (m_tourn.Authority == null)
                throw new FTException(FTErrorCode.TournamentAuthorityNotSet);
        }

        public Tournament Tournament
        {
            get { return m_tourn; }
        }

        public Authority Authority
        {
            get { return m_tourn.Authority; }
        }

        public bool HasDivisions
        {
            get { return AuthDataFactory.GetAuthData(Authority).HasDivisions; }
        }

        /// <summary>
        /// The tournament's point lists, by name.
        /// </summary>
        public List<PointList> PointLists
        {
            get { return m_tourn.PointLists.OrderBy(pl => pl.Name).ThenBy(pl => pl.Abbreviation).ToList(); }
        }

        /// <summary>
        /// The ranks of the list in the weapon, of men or women only (Male, Female) or of all
        /// (Any), best first: lowest value, then by name.
        /// </summary>
        public List<RankValue> GetFencerRanks(PointList pl, Weapon weapon, GenderMix gender)
        {
            return pl.Ranks.Where(r => r.Weapon == weapon && r.Fencer != null && IsOfGender(r.Fencer, gender))
                     .OrderBy(r => r.Value)
                     .ThenBy(r => r.Fencer.LastName)
                     .ThenBy(r => r.Fencer.FirstName)
                     .ToList();
        }

        /// <summary>
        /// Sets the fencer's rank (a rank made for the grid joins its list here, or updates the
        /// one the fencer already has) and saves it. A rank of 0 or less takes the fencer off
        /// the list.
        /// </summary>
        public void OnSetWeaponRanking(RankValue rv, float rank)
        {
            PointList pl = rv.PointList;
            RankValue stored = pl.GetRank(rv.Fencer, rv.Weapon);
            if (rank <= 0f)
            {
                rv.Value = 0f;
                pl.Ranks.Remove(rv);
                if (stored != null)
                    pl.Ranks.Remove(stored);
            }
            else
            {
                rv.Value = rank;
                if (stored == null)
                    pl.Ranks.Add(rv);
                else
                    stored.Value = rank;
            }
            SaveChanges();
        }

        /// <summary>
        /// Writes the changes of the unit of work (a new list, imported ranks).
        /// </summary>
        public void SaveChanges()
        {
            UnitOfWork.Save();
        }

        /// <summary>
        /// True when the person is of the gender: Male, Female, or Any for everyone.
        /// </summary>
        public static bool IsOfGender(Person p, GenderMix gender)
        {
            if (gender == GenderMix.Male)
                return p.IsMale;
            if (gender == GenderMix.Female)
                return !p.IsMale;
            return true;
        }
    }
}
