/*
 * Turns a referee rating text into a RefRating by matching it, trimmed and ignoring case, against
 * the texts given at construction (lowest first); the rank is the list position plus one. Blank or
 * unknown text throws a validation exception.
 */
using System;
using System.Collections.Generic;
using ValneTix.Common;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// Referee ratings named by a fixed list of texts, from the lowest to the highest.
    /// </summary>
    public class RefRatingFactory : IRefRatingFactory
    {
        private readonly IList<string> m_ranks;

        public RefRatingFactory(params string[] ranksLowestFirst)
        {
            m_ranks = Array.AsReadOnly(ranksLowestFirst);
        }

        public IList<string> RankStrings
        {
            get { return m_ranks; }
        }

        public RefRating Create(Weapon weapon, string text, Authority auth)
        {
            string t = (text ?? "").Trim();
            if (t.Length == 0)
                throw new FTValidationException(FTErrorCode.RefereeRatingMissing);
            for (int i = 0; i < m_ranks.Count; i++)
            {
                // With ranks {"low","high"}, the text " HIGH " trims to "HIGH" and matches index
                // 1, giving Rank 2 and Text "high", the list's own spelling.
                if (string.Equals(m_ranks[i], t, StringComparison.OrdinalIgnoreCase))
                    return new RefRating { Weapon = weapon, Authority = auth, Rank = i + 1, Text = m_ranks[i] };
            }
            throw new FTValidationException(FTErrorCode.RefereeRatingInvalid);
        }
    }
}
