using System.Collections.Generic;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Forms;

namespace ValneTix.UI.Controls
{
    /// <summary>
    /// Person grid of fencers (the competitor list, a team's members): besides the person's
    /// columns, the weapon rating in the event's weapon and the values on the event's point lists
    /// (Rank1, Rank2). In the competitor list these show what the event took for the fencer; an
    /// edit there changes the person's rating or the point list, and the list then lets the event
    /// take it. A new name that looks like another person's is checked in SimilarFencerForm.
    /// </summary>
    internal class FencerGridUtil : PersonGridUtil
    {
        private static readonly HashSet<GridColumnID> s_personColumns = new HashSet<GridColumnID>
        {
            GridColumnID.LastName, GridColumnID.Suffix, GridColumnID.FirstName, GridColumnID.MiddleName,
            GridColumnID.NickName, GridColumnID.Gender, GridColumnID.BirthDate, GridColumnID.ClubName,
            GridColumnID.Club2Name, GridColumnID.Division, GridColumnID.Country, GridColumnID.WeaponRating,
            GridColumnID.Rank1, GridColumnID.Rank2
        };

        public FencerGridUtil(IAuthorityData authData)
            : base(authData)
        {
        }

        /// <summary>
        /// Shows the person in the row. With the competitor list's presenter, the rating and point
        /// list values are those the event took for its entry; without it (the team dialog) the
        /// rating is the person's own in the event's weapon.
        /// </summary>
        public void RefreshFencerRow(FencingEvent ev, CompetitorListPresenter pres, DataGridViewRow row, GridManager mgr, Person per)
        {
            RefreshPersonRow(row, mgr, per);

            Individual ind = pres == null ? null : pres.GetIndividual(per);
            mgr.SetCellValue<string>(row, GridColumnID.WeaponRating, ShownRating(ev, ind, per));
            if (ind != null)
            {
                mgr.SetCellValue<float>(row, GridColumnID.Rank1, ind.PrimaryRankInEvent);
                mgr.SetCellValue<float>(row, GridColumnID.Rank2, ind.SecondaryRankInEvent);
            }
        }

        /// <summary>
        /// Copies a person's cell back to the person (PersonGridUtil), then a rating typed in the
        /// rating column onto the person and a value typed in a rank column onto the event's point
        /// list, and saves through the presenter. A cell set to what it showed (the grid being
        /// filled) changes nothing.
        /// </summary>
        public override bool OnCellValueChanged(HasPersonGridPresenter pres, DataGridViewCell cell, GridManager mgr, GridColumnID colNum, Person per, FencingEvent ev, Tournament t)
        {
            if (!base.OnCellValueChanged(pres, cell, mgr, colNum, per, ev, t))
                return false;

            CompetitorListPresenter listPres = pres as CompetitorListPresenter;
            Individual ind = listPres == null ? null : listPres.GetIndividual(per);
            switch (colNum)
            {
                case GridColumnID.WeaponRating:
                {
                    string text = (cell.Value as string) ?? "";
                    IWeaponRatingEditor editor = pres as IWeaponRatingEditor;
                    if (ev == null || editor == null || m_authData.WeaponRatingFactory == null || text == ShownRating(ev, ind, per))
                        return true;
                    WeaponRating r = editor.OnCreateWeaponRating(m_authData.WeaponRatingFactory, ev.Weapon,
                                                                 text.Length == 0 ? m_authData.WeaponRatingFactory.UnratedStr : text);
                    if (r == null)
                        per.ClearWeaponRating(ev.Weapon, ev.Authority);
                    else
                        per.SetWeaponRating(r);
                    break;
                }
                case GridColumnID.Rank1:
                case GridColumnID.Rank2:
                {
                    bool primary = colNum == GridColumnID.Rank1;
                    PointList list = ev == null || ev.SeedStrategy == null ? null
                        : (primary ? ev.SeedStrategy.PrimaryPointList : ev.SeedStrategy.SecondaryPointList);
                    float value = cell.Value is float ? (float)cell.Value : 0;
                    if (list == null || ind == null || value == (primary ? ind.PrimaryRankInEvent : ind.SecondaryRankInEvent))
                        return true;
                    listPres.OnSetPointListRank(per, list, value);
                    break;
                }
            }

            if (s_personColumns.Contains(colNum))
                pres.OnAcceptPersonChange(per);
            return true;
        }

        protected override Form GetSimilarPersonForm(IEnumerable<Person> similarPeople)
        {
            return new SimilarFencerForm(similarPeople);
        }

        /// <summary>
        /// The rating text the rating column shows (the unrated text for none).
        /// </summary>
        private string ShownRating(FencingEvent ev, Individual ind, Person per)
        {
            WeaponRating r = ind != null ? ind.RatingInEvent : (ev == null ? null : per.GetWeaponRating(ev.Weapon, ev.Authority));
            if (r != null)
                return r.ToString();
            return m_authData.WeaponRatingFactory == null ? "" : m_authData.WeaponRatingFactory.UnratedStr;
        }
    }
}
