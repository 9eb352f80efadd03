/*
 * Writes a pool to an XML file for the scoring device and reads the device's result file back into
 * the pool's bouts. Both directions number fencers by their place in the pool's ActiveCompetitors
 * list, starting at 1, so that list must have the same order at import as at export. Import checks
 * the root element and the tournament, event and pool IDs before it scores any bout.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using ValneTix.Common;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// Hands a pool to the scoring device and takes its scores back: the export (.pfti) lists the
    /// pool's fencers by position with the tournament, event and pool they belong to; the result
    /// file (.pfte) gives each bout's two positions and scores for the same pool.
    /// </summary>
    public class VSMPoolExporter
    {
        private const string kExportRoot = "PoolExport";
        private const string kResultRoot = "PoolResult";

        public VSMPoolExporter(PoolData pool)
        {
            Pool = pool;
        }

        public PoolData Pool { get; private set; }

        public void ExportToVSM(string fileName, string eventName, Version version)
        {
            FencingEvent ev = Pool.ParentRound.ParentEvent;
            // A pool whose event has no tournament is written with TournamentID 0.
            var root = new XElement(kExportRoot,
                new XAttribute("Version", version.ToString()),
                new XAttribute("TournamentID", ev.ParentTournament == null ? 0 : ev.ParentTournament.ID),
                new XAttribute("EventID", ev.ID),
                new XAttribute("Event", eventName),
                new XAttribute("PoolID", Pool.ID),
                new XAttribute("PoolNum", Pool.PoolNum),
                new XAttribute("MaxScore", Pool.ParentRound.MaxPoolScore));
            // Positions start at 1: the third active competitor is written as Position 3.
            int pos = 0;
            foreach (Competitor c in Pool.ActiveCompetitors)
                root.Add(new XElement("Fencer", new XAttribute("Position", ++pos), new XAttribute("ID", c.ID), new XAttribute("Name", PoolLayout.Name(c))));
            foreach (PoolBoutPair p in Pool.BoutOrder.Bouts)
                root.Add(new XElement("Bout", new XAttribute("Fencer1", p.CompetitorNum1), new XAttribute("Fencer2", p.CompetitorNum2)));
            new XDocument(root).Save(fileName);
        }

        /// <summary>
        /// Enters the scores of the result file in the pool's bouts.
        /// </summary>
        public void ImportFromVSM(string fileName)
        {
            XElement root;
            // Any failure to read or parse the file is rethrown as a VSM data error, with the
            // original as the inner exception.
            try
            {
                root = XDocument.Load(fileName).Root;
            }
            catch (Exception ex)
            {
                throw new FTException(FTErrorCode.VSMDataException, ex);
            }
            if (root == null || root.Name != kResultRoot)
                throw new FTException(FTErrorCode.VSMNotResultFile);
            FencingEvent ev = Pool.ParentRound.ParentEvent;
            // The tournament is compared only when the event has one, so an event without a
            // tournament accepts any TournamentID.
            if (ev.ParentTournament != null && (long)root.Attribute("TournamentID") != ev.ParentTournament.ID)
                throw new FTException(FTErrorCode.VSMPoolMismatchIncorrectTournament);
            if ((long)root.Attribute("EventID") != ev.ID || (long)root.Attribute("PoolID") != Pool.ID)
                throw new FTException(FTErrorCode.VSMPoolMismatchIncorrectEvent);
            try
            {
                // The list is taken once so that the file's positions can index it.
                var active = Pool.ActiveCompetitors.ToList();
                foreach (XElement b in root.Elements("Bout"))
                {
                    // A position of 3 reads active[2]. A position out of range throws, and the
                    // catch below wraps it.
                    Competitor c1 = active[(int)b.Attribute("Fencer1") - 1];
                    Competitor c2 = active[(int)b.Attribute("Fencer2") - 1];
                    int s1 = int.Parse((string)b.Attribute("Score1"), CultureInfo.InvariantCulture);
                    int s2 = int.Parse((string)b.Attribute("Score2"), CultureInfo.InvariantCulture);
                    bool v1 = (bool)b.Attribute("Victory1");
                    Pool.GetBout(c1, c2).SetScore(c1, s1, s2, v1);
                }
            }
            catch (Exception ex)
            {
                // A missing attribute, a bad number or a bad position stops the import here, and
                // bouts earlier in the file keep the scores already set.
                throw new FTException(FTErrorCode.VSMDataException, ex);
            }
        }
    }
}
