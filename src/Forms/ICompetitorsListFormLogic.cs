using System.Collections.Generic;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.UI.Controls;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// The part of CompetitorListForm that depends on the kind of event shown: the grid's columns
    /// and rows for individual fencers (CompetitorListFormIndividualLogic) or for teams
    /// (CompetitorListFormTeamLogic), and what Add, Import, Edit and the membership checks do.
    /// </summary>
    internal interface ICompetitorsListFormLogic
    {
        /// <summary>
        /// True when memberships can be checked against the authority's membership service.
        /// </summary>
        bool IsMemCheckAvailable { get; }

        /// <summary>
        /// Adds the columns of this kind of competitor to the grid (after the common Edit,
        /// check-in and fee columns) and restores the user's column layout.
        /// </summary>
        void SetupGrid(GridManager gridMgr);

        /// <summary>
        /// Fits the columns to the event selected (its point lists, qualifier or not).
        /// </summary>
        void UpdateGridColumns(GridManager gridMgr, FencingEvent ev);

        /// <summary>
        /// A new row showing the competitor, tagged with it.
        /// </summary>
        DataGridViewRow CompetitorToGridRow(GridManager gridMgr, Competitor c);

        /// <summary>
        /// Reads the row's competitor again and shows it.
        /// </summary>
        void RefreshGridRow(DataGridViewRow row, GridManager gridMgr);

        /// <summary>
        /// Checks a value typed into a cell; true cancels the edit.
        /// </summary>
        bool GridCellValidating(DataGridViewCell cell, GridColumnID colNum, object formattedVal, Competitor c);

        /// <summary>
        /// Puts a changed cell's value into the competitor; false when nothing changed.
        /// </summary>
        bool GridCellValueChanged(Competitor c, DataGridViewCell cell, GridManager mgr, GridColumnID colNum);

        /// <summary>
        /// Lets the user add fencers or a team to the event.
        /// </summary>
        void AddCompetitors();

        /// <summary>
        /// Prints the team forms (team events only).
        /// </summary>
        void PrintTeamForms();

        /// <summary>
        /// Imports registrations from a file; true when competitors were added.
        /// </summary>
        bool ImportCompetitors();

        /// <summary>
        /// Edits the row's fencer or team in its dialog.
        /// </summary>
        void EditCompetitor(DataGridViewRow row);

        /// <summary>
        /// Shows the row again after its competitor was edited.
        /// </summary>
        void UpdateCompetitorRowAfterEdit(DataGridViewRow row, GridManager gridMgr);

        /// <summary>
        /// Checks the membership of the row's fencer.
        /// </summary>
        void CheckMembership(DataGridViewRow row);

        /// <summary>
        /// Checks the memberships of the rows' fencers; true when at least one was found.
        /// </summary>
        bool CheckAllMemberships(IEnumerable<DataGridViewRow> rows);

        /// <summary>
        /// Remembers the user's column layout.
        /// </summary>
        void PersistColumns(GridManager gridMgr);
    }
}
