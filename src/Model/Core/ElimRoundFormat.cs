using System;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// A direct elimination round, fenced to the finals (DETo 1, with or without a fence-off for
    /// third) or until DETo competitors remain.
    /// </summary>
    public class ElimRoundFormat : RoundFormat
    {
        public int DETo { get; set; } = 1;
        public bool FenceOff { get; set; }

        /// <summary>
        /// The table: the smallest power of two that holds every competitor.
        /// </summary>
        public int TableSize { get; set; }

        /// <summary>
        /// True when the table is full, with no byes in its first bouts.
        /// </summary>
        public bool Complete { get; set; }

        public override RoundFormat Apply(int roundNum, int numIn, out int numOut)
        {
            ElimRoundFormat f = new ElimRoundFormat { RoundNum = roundNum, NumByes = NumByes, DETo = DETo, FenceOff = FenceOff };
            f.TableSize = 2;
            while (f.TableSize < numIn)
                f.TableSize *= 2;
            f.Complete = numIn == f.TableSize;
            numOut = DETo > 1 ? Math.Min(DETo, Math.Max(numIn, 0)) : 0;
            return f;
        }
    }
}
