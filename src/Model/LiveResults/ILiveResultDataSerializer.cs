using System;
using System.Collections.Generic;
using ValneTix.Model.Core;

namespace ValneTix.Model.LiveResults
{
    /// <summary>
    /// Writes the live results files of a feed into an existing folder: the tournament's index
    /// (index.xml) and one snapshot a event (FTEvent{ID}.xml). Each returns the file's path. An
    /// instance keeps its writer between calls of one publish, so each publish takes a new one.
    /// </summary>
    public interface ILiveResultDataSerializer
    {
        string SerializeIndex(Tournament t, IEnumerable<FencingEvent> events, Dictionary<long, DateTime> lastPublished,
                              string path, Version ftVer);

        /// <summary>
        /// flagFiles gathers the abbreviations of the countries whose flags the snapshot shows.
        /// </summary>
        string SerializeEvent(FencingEvent ev, string path, Version ftVer, List<string> flagFiles,
                              bool bShowClubs, bool bShowDivs, bool bShowCountry, bool bShowStrips, bool bShowTimes);
    }
}
