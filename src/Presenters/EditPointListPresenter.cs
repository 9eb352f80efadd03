using System;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;

namespace ValneTix.Presenters
{
    /// <summary>
    /// The point list editor's presenter: it checks the name and abbreviation and sets them on the
    /// list (a new one when none was given). The caller adds a new list to the tournament and its
    /// unit of work saves it.
    /// </summary>
    public class EditPointListPresenter : UowPresenter
    {
        private readonly Tournament m_tourn;
        private readonly PointList m_pointList;

        public EditPointListPresenter(IUnitOfWork uow, Tournament t, PointList pl)
            : base(uow)
        {
            m_tourn = t;
            m_pointList = pl ?? new PointList();
        }

        public PointList PointList
        {
            get { return m_pointList; }
        }

        /// <summary>
        /// Raises FTValidationException (PointListMissingName) for an empty name.
        /// </summary>
        public void ValidateName(string name)
        {
            if (string.IsNullOrEmpty(name))
                throw new FTValidationException(FTErrorCode.PointListMissingName);
        }

        /// <summary>
        /// Raises FTValidationException for an empty abbreviation (PointListMissingAbbr) or one
        /// another list of the tournament has, in any case (PointListDuplicateAbbr).
        /// </summary>
        public void ValidateAbbreviation(string abbr)
        {
            if (string.IsNullOrEmpty(abbr))
                throw new FTValidationException(FTErrorCode.PointListMissingAbbr);
            if (m_tourn != null && m_tourn.PointLists.Any(pl => pl != m_pointList
                    && string.Equals(pl.Abbreviation, abbr, StringComparison.OrdinalIgnoreCase)))
                throw new FTValidationException(FTErrorCode.PointListDuplicateAbbr);
        }

        public void OnAcceptChanges(string name, string abbr)
        {
            m_pointList.Name = name;
            m_pointList.Abbreviation = abbr;
        }
    }
}
