using System.Collections.Generic;
using System.Linq;
using ValneTix.Model.Core;

namespace ValneTix.UI.Printing
{
    internal static class BoutCollater
    {
        /// <summary>
        /// Take a sequential list of elimination bouts and transform them to be printed in a 4-column NCAA-style collation
        /// 
        /// Description of Collation: 
        /// In the Traditional style, there are four columns, and in each column they are collated in pairs. So for Column #1, Table of 16 is X-X, 
        /// then the next column is going to be 16x16, next is 24x24, and then after that would be the Finals which as you can see is X-S. (Number is always in the left. 
        /// X signifies replay spot). Column 2 mirrors the first column. Sixteens are collated again, Which is easier to see in the 32 table. 
        /// Notice how column 3 has four sixteens in a row. If the table size is 24, then there will be three sixteens in a row for Column 3. 
        /// The NCAA likes us to use two columns for Sixteen’s giving the Director flexibility in splitting the tournament.
        /// </summary>
        /// <param name="bouts">sequential list of bouts, as from one round</param>
        /// <returns>list of bouts, ordered (and possibly with gaps) so that they'll print in the right collation</returns>
        public static IEnumerable<EliminationBout> CollateBouts(IEnumerable<EliminationBout> bouts, int collationDepth)
        {
            // A depth below 2 means no collation, and the bouts come back in their original order.
            if (collationDepth < 2)
                return bouts;

            // Rounds up so that four columns hold every bout. For example, 18 bouts give 5 rows.
            int boutsPerColumn = (bouts.Count() + 3) / 4;

            // A collation group can't be taller than a column.
            if (collationDepth > boutsPerColumn)
                collationDepth = boutsPerColumn;

            var tt = new EliminationBout[boutsPerColumn, 4];

            int nRow = 0;
            int nCol = 0;
            int nSourceNumber = 0;

            int group = 0;
            int grouper;    // where each column group of collation begins in cur group
            while (nSourceNumber < bouts.Count())
            {
                // Fills one run of collationDepth bouts down the current column. With 16 bouts and
                // depth 2, bouts 0-1 go to column 0 rows 0-1, bouts 2-3 to column 1, and so on,
                // then bouts 8-9 to column 0 rows 2-3.
                for(grouper = 0; (grouper < collationDepth) && (nSourceNumber < bouts.Count()); grouper++)
                {
                    tt[nRow, nCol] = bouts.ElementAt(nSourceNumber);
                    nSourceNumber++;
                    nRow++;
                    // Moves to the next column when the column is full or the current run is
                    // complete.
                    if (nRow == boutsPerColumn || (nRow % collationDepth) == 0)
                    {
                        nCol++;
                        if (nCol == 4)
                        {
                            // After column 3, the next group of rows begins below the last one.
                            group += collationDepth;
                            nCol = 0;
                        }
                        nRow = group;
                    }
                }
            }

            // Reads the grid row by row so that printing four slips to a row gives the columns.
            // Empty cells are added as null gaps, and an empty input gives an empty list.
            var ret = new List<EliminationBout>();
            for (int ii = 0; ii < boutsPerColumn; ii++)
            {
                for (int jj = 0; jj < 4; jj++)
                    ret.Add(tt[ii, jj]);
            }

            return ret;
        }
    }
}
