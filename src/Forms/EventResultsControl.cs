/*
 * Rebuilds a details list of a finished event's final standings each time UpdateRound is called,
 * one row per result in final-place order, then hands on to the base RoundControl.
 */
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// The results tab of a finished event: its final standings, with the rating each fencer
    /// earned and the qualifications, and who was excluded or scratched.
    /// </summary>
    internal partial class EventResultsControl : RoundControl
    {
        public EventResultsControl(long roundID, EventPresenter evPres, CommandMap parentMap, IMainView mainView)
            : base(parentMap, mainView)
        {
            InitializeComponent();
            FontFixer.FixFonts(this);
        }

        public override void UpdateRound(IUnitOfWork uow, Round r)
        {
            // The cast throws InvalidCastException if the round passed is not a ResultsRound.
            ResultsRound rr = (ResultsRound)r;
            bool bTeams = r.ParentEvent.Type == EventType.Team;
            // For team events the Earned and Qualified headers are blanked.
            colEarned.Text = bTeams ? "" : Strings.FinalResultsReport_Earned;
            colQualified.Text = bTeams ? "" : Strings.FinalResultsReport_Qualified;
            // Clearing first keeps repeated updates from stacking duplicate rows; BeginUpdate
            // holds redrawing until EndUpdate.
            lvResults.BeginUpdate();
            lvResults.Items.Clear();
            foreach (FinalResult fr in rr.Results.OrderBy(x => x.FinalPlace))
            {
                // Null for results that are not IndividualResult, which leaves their rating and
                // qualification cells empty.
                IndividualResult ir = fr as IndividualResult;
                string note = "";
                // A black card wins over a scratch when both flags are set.
                if (fr.BlackCarded)
                    note = bTeams ? Strings.General_TeamExcluded : Strings.General_FencerExcluded;
                else if (fr.ScratchedNoShow)
                    note = bTeams ? Strings.General_TeamScratched : Strings.General_FencerScratched;
                // Cells must follow the column order set in InitializeComponent; scratched
                // competitors show no place.
                lvResults.Items.Add(new ListViewItem(new[]
                {
                    fr.ScratchedNoShow ? "" : fr.FinalPlace.ToString(),
                    NameBuilder.BuildName(fr.Competitor, true),
                    ClubNameBuilder.Build(fr.Club1, fr.Club2, false),
                    fr.Division == null ? "" : fr.Division.Abbreviation,
                    fr.Country == null ? "" : fr.Country.Abbreviation,
                    ir == null || ir.NewRating == null ? "" : ir.NewRating.ToString(),
                    ir == null ? "" : ir.QualificationString,
                    note
                }));
            }
            lvResults.EndUpdate();
            base.UpdateRound(uow, r);
        }
    }
}
