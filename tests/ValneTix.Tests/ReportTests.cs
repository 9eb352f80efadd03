/*
 * Builds tournaments in memory, without a database, and checks what each tabular report puts in
 * its cells and headings. It also checks the files GridManager writes from a grid or from a bulk
 * export, and the lines of the FIE change report. NewTournament and Finish set up fixed fencers,
 * fees, places and ratings that several facts share. Row reads one whole report row. The grid and
 * file writing run on the UI thread through TestEnv.OnUiThread, and the files go to a fresh folder
 * from TestEnv.NewFolder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.UI;
using ValneTix.UI.Controls;
using ValneTix.UI.Forms;
using ValneTix.UI.Reports;
using Xunit;

namespace ValneTix.Tests
{
    /// <summary>
    /// Tournament reports from a tournament's data, their files, and the FIE change
    /// report's texts.
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// A USFA tournament: foil at 9:00 with fencers F0..F(n-1) (F1 a woman, absent, F2 scratched) and
        /// epee at 13:00 with F0; F0 paid 10 to register and 5 for each event.
        /// </summary>
        internal static Tournament NewTournament(int n)
        {
            // The authority is set only by its abbreviation; nothing is loaded.
            Authority usfa = new Authority { Abbreviation = "USFA" };
            Tournament t = new Tournament { Name = "Open", Authority = usfa, StartDate = DateTime.Today, EndDate = DateTime.Today };
            // F1 is the only woman.
            Person[] p = Enumerable.Range(0, n).Select(i => new Person { FirstName = "F" + i, LastName = "L" + i, IsMale = i != 1 }).ToArray();
            IndividualEvent foil = NewEvent(t, Weapon.Foil, 9);
            IndividualEvent epee = NewEvent(t, Weapon.Epee, 13);
            for (int i = 0; i < n; i++)
            {
                // F1 is absent, F2 is scratched, and all others are checked in.
                CheckInState st = i == 1 ? CheckInState.NotCheckedIn : i == 2 ? CheckInState.Scratched : CheckInState.CheckedIn;
                // Only F0 paid a foil fee (5).
                foil.AddCompetitor(new Individual { Fencer = p[i], CheckInState = st, EventFeePaid = i == 0 ? 5 : 0 });
            }
            epee.AddCompetitor(new Individual { Fencer = p[0], CheckInState = CheckInState.CheckedIn, EventFeePaid = 5 });
            // F0 paid 10 to register, on top of 5 for each of the two events.
            t.SetRegFeePaid(p[0], 10);
            return t;
        }

        private static IndividualEvent NewEvent(Tournament t, Weapon w, int hour)
        {
            IndividualEvent ev = new IndividualEvent { Authority = t.Authority, ParentTournament = t, Weapon = w, DateAndTime = DateTime.Today.AddHours(hour) };
            t.Events.Add(ev);
            // Each event starts with a registration round, like a new event.
            ev.AddRound(new RegRound());
            return ev;
        }

        private static string[] Row(TabularReport r, int row)
        {
            // Reads every column of one row as text, for comparing a whole row at once.
            return Enumerable.Range(0, r.NumColumns).Select(c => r.GetRowData(row, c)).ToArray();
        }

        [Fact]
        public void RegistrationReportsListPeopleFeesAndEventsOnce()
        {
            Tournament t = NewTournament(4);
            string foil = EventNameBuilder.BuildEventCode(t.Events[0], false), epee = EventNameBuilder.BuildEventCode(t.Events[1], false);

            // Competitors: absent ones until the event starts, never the scratched; one row each.
            TournamentCompetitorReport comp = new TournamentCompetitorReport(t);
            // With four fencers, absent L1 stays and scratched L2 is left out. L0 is in two events
            // but has one row.
            Assert.Equal(new[] { "L0, F0", "L1, F1", "L3, F3" }, Enumerable.Range(0, comp.NumRows).Select(i => comp.GetRowData(i, 0)));
            // The last column lists each event code followed by a space.
            Assert.Equal(foil + " " + epee + " ", comp.GetRowData(0, comp.NumColumns - 1));

            // Financial: fees summed per person, zero fees blank, no totals row.
            TournamentFinancialReport fin = new TournamentFinancialReport(t);
            // All four people have a row, the scratched one too.
            Assert.Equal(4, fin.NumRows);
            // F0's row: registration fee 10, then event fees 5 + 5 = 10, then both event codes.
            Assert.Equal(new[] { "L0, F0", "10", "10", foil + " " + epee + " " }, Row(fin, 0));
            // L3 paid nothing, so both fee cells are blank.
            Assert.Equal(new[] { "L3, F3", "", "", foil + " " }, Row(fin, 3));

            // Schedule: by time of day, with each event's state.
            t.Events[1].DateAndTime = DateTime.Today.AddDays(-1).AddHours(8);
            EventScheduleReport sched = new EventScheduleReport(t);
            Assert.Equal(new[] { EventNameBuilder.Build(t.Events[1]), EventNameBuilder.Build(t.Events[0]) },
                         new[] { sched.GetRowData(0, 1), sched.GetRowData(1, 1) });
            // The epee row's state column is empty.
            Assert.Equal("", sched.GetRowData(0, 2));
        }

        /// <summary>
        /// Finishes the event, its fencers placed in order: the last excluded, the first raised
        /// from D to C and qualified for "Y14 JR", the second for "JR".
        /// </summary>
        private static void Finish(FencingEvent ev)
        {
            ResultsRound rr = new ResultsRound();
            int place = 0;
            // Places follow competitor order from 1. Places 1 and 2 earn a qualification, with the
            // texts "Y14 JR" and "JR JR".
            foreach (Individual c in ev.AllCompetitors)
                rr.Results.Add(new IndividualResult { Individual = c, FinalPlace = ++place, EarnedQualification = place < 3,
                                                      QualificationString = place == 1 ? "Y14 JR" : place == 2 ? "JR JR" : "" });
            // After the loop, place holds the count, so this black-cards the last place.
            rr.Results[place - 1].BlackCarded = true;
            IndividualResult first = (IndividualResult)rr.Results[0];
            // The first fencer's old rating D2020 and new rating C2025 show in the Classification
            // and Earned columns.
            first.OldRating = new WeaponRating { Letter = "D", Year = 2020, Rank = 2 };
            first.NewRating = new WeaponRating { Letter = "C", Year = 2025, Rank = 3 };
            ev.AddRound(rr);
        }

        [Fact]
        public void ResultsAndQualifierReportsTakeTheEventsFinalPlaces()
        {
            Tournament t = NewTournament(8);
            FencingEvent foil = t.Events[0];
            foil.QualRuleID = 1;
            Finish(foil);

            TournamentResultsReport res = new TournamentResultsReport(t);
            // Finish placed all eight fencers, absent and scratched ones included, so there are
            // eight rows.
            Assert.Equal(8, res.NumRows);
            Assert.Equal(new[] { "Event", "Place", "Name", "Born", "Member #", "Clubs", "Division", "Country", "Classification", "Earned" },
                         Enumerable.Range(0, res.NumColumns).Select(res.GetColumnName));
            // Columns 1, 2, 8 and 9 are place, name, classification and earned rating, the last
            // two as letter and year.
            Assert.Equal(new[] { "1", "L0, F0", "D2020", "C2025" }, new[] { 1, 2, 8, 9 }.Select(c => res.GetRowData(0, c)));
            // The black-carded last place reads "8/EXC". With no ratings set, its classification
            // is "U" and its earned rating blank.
            Assert.Equal(new[] { "8/EXC", "U", "" }, new[] { 1, 8, 9 }.Select(c => res.GetRowData(7, c)));

            TournamentQualifierReport qual = new TournamentQualifierReport(t);
            // Only the two qualifiers appear. "JR JR" is shown as "JR ", so each distinct
            // qualification is listed once, followed by a space.
            Assert.Equal(new[] { "L0, F0|Y14 JR ", "L1, F1|JR " }, Enumerable.Range(0, qual.NumRows).Select(i => qual.GetRowData(i, 0) + "|" + qual.GetRowData(i, 3)));
        }

        [Fact]
        public void RefereeUsageNamesEachRefereesPools()
        {
            Tournament t = NewTournament(6);
            FencingEvent foil = t.Events[0];
            // "Idle" is assigned nowhere and must not appear in the usage report.
            Referee[] r = new[] { "Two", "One", "Idle" }.Select(n => new Referee { Person = new Person { FirstName = "R", LastName = n } }).ToArray();
            t.Referees.AddRange(r);
            PoolRound pr = new PoolRound();
            Competitor[] c = foil.AllCompetitors.ToArray();
            for (int i = 0; i < 2; i++)
            {
                // Pool 1 has referees One and Two; pool 2 has One alone.
                PoolData pd = new PoolData { PoolNum = i + 1, Referee1 = r[1], Referee2 = i == 0 ? r[0] : null };
                // Each pool takes the next three of the six competitors.
                pd.Entries.AddRange(c.Skip(3 * i).Take(3).Select(x => new PoolEntry { Competitor = x }));
                pr.PoolList.Add(pd);
            }
            foil.AddRound(pr);
            Finish(foil);

            RefereeUsageReport rep = new RefereeUsageReport(foil, true);
            // Rows are in name order, One before Two. Each lists the referee's pools with their
            // entry counts, and Idle has no row.
            Assert.Equal(new[] { "One, R|Pool #1 (3), Pool #2 (3)", "Two, R|Pool #1 (3)" },
                         Enumerable.Range(0, rep.NumRows).Select(i => rep.GetRowData(i, 2) + "|" + rep.GetRowData(i, 6)));
            Assert.Equal("XF", rep.GetRowData(0, 0));

            // All events in one: round columns to the most rounds of any event.
            Finish(t.Events[1]);
            RefereeUsageReport all = MainWindow.CombineRefereeReports(t, new List<RefereeUsageReport> { rep, new RefereeUsageReport(t.Events[1], true) });
            Assert.Equal(new[] { "Round 1", "Pool #1 (3)" }, new[] { all.GetColumnName(6), all.GetRowData(1, 6) });
            Assert.Equal(2, all.NumRows);
        }

        /// <summary>
        /// A grid of a numbered text column, a check-in column and a button column; the second
        /// of three rows hidden.
        /// </summary>
        private static DataGridView NewGrid()
        {
            DataGridView grid = new DataGridView();
            GridManager mgr = new GridManager();
            mgr.InitialzeGrid(grid, false, true, GridManager.GridFontSize.Small);
            mgr.AddTextColumn((GridColumnID)0, "Name", "");
            mgr.AddCheckInColumn((GridColumnID)1, "In", "");
            mgr.AddButtonColumn((GridColumnID)2, "Edit", false);
            mgr.AddCurrencyColumn((GridColumnID)3, true, "Fee", "");
            // The comma and the quotes in these names test quoting and escaping in each file
            // format.
            string[] names = { "Smith, Ann", "Hidden", "Lee \"Al\"" };
            for (int i = 0; i < 3; i++)
            {
                DataGridViewRow row = mgr.CreateRow(null);
                mgr.SetCellValue(row, (GridColumnID)0, names[i]);
                mgr.SetCellValue(row, (GridColumnID)1, i == 0 ? CheckInState.CheckedIn : CheckInState.Scratched);
                // A zero fee is written blank, and 12.5 is written as "12.50".
                mgr.SetCellValue(row, (GridColumnID)3, i == 0 ? 12.5f : 0f);
                mgr.AddRow(row);
                // The row is hidden after being added, so the writers must check each row's
                // visibility.
                row.Visible = i != 1;
            }
            return grid;
        }

        [Fact]
        public void WritersSkipHiddenRowsAndButtonsAndNameCheckInStatesAndBulkExportWritesEachReport()
        {
            string dir = TestEnv.NewFolder();
            ReportHeader hdr = new ReportHeader("Sign-in", null);
            hdr.AddLine("Tournament", "Open");
            TestEnv.OnUiThread(() =>
            {
                using (DataGridView grid = NewGrid())
                {
                    // The file extension picks the format; the contents checked below differ for
                    // each.
                    foreach (string ext in new[] { "csv", "txt", "htm", "xls" })
                        GridManager.WriteFile(Path.Combine(dir, "r." + ext), hdr, grid);
                }
            });

            string[] csv = File.ReadAllLines(Path.Combine(dir, "r.csv"));
            // The title and header lines come first, then a blank line. The button column is left
            // out, and a "#" column numbers the visible rows, so Lee is 2. A field with a comma is
            // quoted and inner quotes are doubled.
            Assert.Equal(new[] { "Sign-in", "Tournament,Open", "", "#,Name,In,Fee", "1,\"Smith, Ann\",Checked in,12.50", "2,\"Lee \"\"Al\"\"\",Scratched," }, csv);

            string[] txt = File.ReadAllLines(Path.Combine(dir, "r.txt"));
            Assert.Equal(new[] { "Sign-in", "", "Tournament  Open", "" }, txt.Take(4));
            // Columns are padded to fixed widths, and a dash line of the same width follows the
            // headings.
            Assert.Equal("#  Name        In          Fee    ", txt[4]);
            Assert.Equal(new string('-', txt[4].Length), txt[5]);
            Assert.Equal("2  Lee \"Al\"    Scratched          ", txt[7]);
            // Four title lines, headings, dashes and the two visible rows make eight lines.
            Assert.Equal(8, txt.Length);

            // The HTML file encodes quotes as entities.
            Assert.Contains("<td>Lee &quot;Al&quot;</td><td>Scratched</td>", File.ReadAllText(Path.Combine(dir, "r.htm")));
            Assert.Contains("Checked in</Data>", File.ReadAllText(Path.Combine(dir, "r.xls")));

            // Bulk export: a file for each report the tournament has (none finished: three).
            Tournament t = NewTournament(3);
            TestEnv.OnUiThread(() =>
            {
                foreach (TabularReport r in MainWindow.GetBulkReports(t))
                    MainWindow.WriteReport(r, Path.Combine(dir, GridManager.GetReportFilename(r.Title) + ".csv"));
            });
            // The folder already holds r.csv, so three reports make four CSV files.
            Assert.Equal(4, Directory.GetFiles(dir, "*.csv").Length);
            // The file name comes from the report title through GetReportFilename.
            Assert.Contains("L0, F0", File.ReadAllText(Path.Combine(dir, "Tournament Financial Report.csv")));
        }

        [Fact]
        public void ChangeReportNamesMovesSwapsAndChangedReferees()
        {
            Tournament t = NewTournament(4);
            FencingEvent ev = t.Events[0];
            Competitor[] c = ev.AllCompetitors.ToArray();
            PoolData p1 = new PoolData { PoolNum = 1 }, p2 = new PoolData { PoolNum = 2 };
            Referee r1 = new Referee { Person = new Person { FirstName = "R", LastName = "One" } };
            Referee r2 = new Referee { Person = new Person { FirstName = "R", LastName = "Two" } };

            FIEChangeReport rep = new FIEChangeReport(ev);
            // A report with no changes (an OK that changed nothing) puts nothing on record.
            ev.AddFIEChange(rep.ChangeType, rep.Changes, rep.Reason);
            Assert.Empty(ev.FIEChanges);
            // A move with no fencer to swap with is logged as a move.
            rep.LogMovePoolCompetitor(p1, c[0], p2, null);
            Assert.Equal(FIEChangeType.MovedPoolCompetitor, rep.ChangeType);
            // Naming the fencer in the target pool logs a swap of the two.
            rep.LogMovePoolCompetitor(p1, c[0], p2, c[3]);
            // These arguments give one deletion line for referee Two in pool #1.
            rep.LogPoolRefereeChange(r1, r2, r1, null, "Pool #1");
            rep.LogElimRefereeChange(r1, r2, "T16", 3);
            // ChangeType follows the latest kind of change logged, now a referee change.
            Assert.Equal(FIEChangeType.RefereeChanged, rep.ChangeType);
            Assert.Equal(new[]
            {
                "Fencer moved: L0, F0: Pool #1 -> Pool #2",
                "Fencers swapped: L0, F0 (Pool #1) <-> L3, F3 (Pool #2)",
                "Referee deleted: Pool #1: Two, R",
                "Referee changed: T16, Bout #3: One, R -> Two, R"
            }, rep.Changes);
        }
    }
}
