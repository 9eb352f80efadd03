using System;
using System.Collections.Generic;
using System.Linq;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// One table of an elimination tree: TableSize competitors in TableSize/2 bouts, with the way
    /// its bouts were put on strips (by bout: strips cycled from a start time with a delay; by
    /// part: a strip for each part, PartStrips joined with '|').
    /// </summary>
    public class TreeTable
    {
        private readonly List<EliminationBout> m_bouts = new List<EliminationBout>();

        public long ID { get; set; }
        public EliminationTree ParentTree { get; set; }
        public int TableNum { get; set; }
        public int TableSize { get; set; }

        /// <summary>
        /// How many parts the table is fenced in (1, or a power of 2 up to 16).
        /// </summary>
        public int NumParts { get; set; } = 1;

        public int NumPartsByBout { get; set; } = 1;
        public int NumPartsByPart { get; set; } = 1;
        public DateTime? StartTime { get; set; }
        public int BoutDelayMins { get; set; }
        public string BoutStrips { get; set; } = "";
        public bool CycleByStrip { get; set; }
        public bool CascadeTo8 { get; set; }
        public string PartStrips { get; set; } = "";

        public List<EliminationBout> Bouts
        {
            get { return m_bouts; }
        }

        public int NumBouts
        {
            get { return TableSize / 2; }
        }

        /// <summary>
        /// True when every bout of the table has its result (or is decided by byes).
        /// </summary>
        public bool AllBoutsFenced
        {
            get { return m_bouts.All(b => b.Completed); }
        }

        /// <summary>
        /// The bouts to be fenced (no bye in them) whose score sheet has not been printed.
        /// </summary>
        public IEnumerable<EliminationBout> UnprintedBouts
        {
            get { return m_bouts.Where(b => !b.IsPrinted && !b.TopBye && !b.BottomBye && !b.Completed); }
        }
    }
}
