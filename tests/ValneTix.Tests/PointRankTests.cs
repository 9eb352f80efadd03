/*
 * Each test builds a fresh database holding a USFA tournament and three fencers. It stores point
 * lists and ranks through ViewPointRanksPresenter, EditPointListPresenter,
 * ImportPointRanksPresenter or NewEventPresenter. It then opens a new ViewPointRanksPresenter on
 * the same tournament to see what was kept. Ranks set with OnSetWeaponRanking are read back by the
 * next presenter without a SaveChanges call, and a rank of 0 takes a fencer off the list. Imports
 * read CSV files written to the temp folder and report problem rows as localized messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Repository;
using ValneTix.Presenters;
using ValneTix.UI;
using Xunit;

namespace ValneTix.Tests
{
    public class PointRankTests
    {
        /// <summary>
        /// A stored USFA tournament and fencers: men Adam Baker (USFA 100) and Carl Dunn (101),
        /// and Eve Fox (200).
        /// </summary>
        private static long NewTournamentWithFencers()
        {
            // A new database first; the string provider and default authority are set before the
            // tournament is created.
            TestEnv.NewDatabase();
            StringRepository.SetProvider(new ModelStrings());
            UIPreferences.DefaultAuthAbbr = "USFA";
            MainWindowPresenter main = new MainWindowPresenter(null);
            Tournament t = main.CreateTournament();
            t.Name = "Ranked Open";
            main.AddTournament(t);
            // Fencers are stored in their own unit of work and saved before returning, so every
            // presenter opened later finds them.
            using (IUnitOfWork uow = UnitOfWork.Create())
            {
                Authority usfa = IoC.Resolve<IAuthorityRepository>().GetByAbbr(uow, "USFA");
                AddFencer(uow, usfa, "Adam", "Baker", true, "100");
                AddFencer(uow, usfa, "Carl", "Dunn", true, "101");
                AddFencer(uow, usfa, "Eve", "Fox", false, "200");
                uow.Save();
            }
            return t.ID;
        }

        private static void AddFencer(IUnitOfWork uow, Authority auth, string first, string last, bool male, string num)
        {
            Person p = new Person { FirstName = first, LastName = last, IsMale = male };
            // The member number is held under the given authority; GetByMemberNum and the CSV
            // "Member #" column find fencers by it.
            p.Memberships.Add(new Membership(auth) { MemberNum = num });
            IoC.Resolve<IPersonRepository>().Add(uow, p);
        }

        private static string WriteCsv(params string[] lines)
        {
            // A fresh name for each call, so files written in one test never collide.
            string path = Path.Combine(Path.GetTempPath(), "vtx-ranks-" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllLines(path, lines);
            return path;
        }

        /// <summary>
        /// Builds expected messages from the string table installed in NewTournamentWithFencers,
        /// filled in by string.Format.
        /// </summary>
        private static string Text(StringCode code, params object[] args)
        {
            return string.Format(StringRepository.GetString(code), args);
        }

        [Fact]
        public void PointListMadeAndRanksImportedAreKept()
        {
            long tournID = NewTournamentWithFencers();
            // The first row matches Adam Baker by name, with an empty member number. The second
            // matches Carl Dunn by member number 101 alone, with rank 1.5.
            string csv = WriteCsv("Last Name,First Name,Member #,Ranking", "Baker,Adam,,2", ",,101,1.5");

            using (ViewPointRanksPresenter view = new ViewPointRanksPresenter(null, tournID))
            {
                Assert.Empty(view.PointLists);
                Assert.True(view.HasDivisions);
                // The new list button: EditPointListForm, then the form adds the list.
                EditPointListPresenter edit = new EditPointListPresenter(view.UnitOfWork, view.Tournament, null);
                edit.ValidateName("National Points");
                edit.ValidateAbbreviation("NRANK");
                edit.OnAcceptChanges("National Points", "NRANK");
                view.Tournament.AddPointList(edit.PointList);

                // The import button: the wizard, then SaveChanges.
                using (ImportPointRanksPresenter import = new ImportPointRanksPresenter(view.UnitOfWork, view.Authority, edit.PointList, Weapon.Foil, GenderMix.Male))
                {
                    import.ReadFile(csv);
                    Assert.Empty(import.Messages);
                    // Both rows matched a fencer, so two ranks are imported into the list in the
                    // view's unit of work.
                    Assert.Equal(2, import.Import());
                }
                // SaveChanges stores the new list and its imported ranks.
                view.SaveChanges();

                // The add button and a rank typed in the grid.
                Person eve = IoC.Resolve<IPersonRepository>().GetByMemberNum(view.UnitOfWork, view.Authority, "200").Single();
                // A RankValue of 0 stands for a fencer not yet on the list; setting 4 puts Eve on
                // it for epee. The next presenter finds this rank even though SaveChanges is not
                // called again.
                view.OnSetWeaponRanking(new RankValue(eve, Weapon.Epee, edit.PointList, 0f), 4f);
            }

            using (ViewPointRanksPresenter view = new ViewPointRanksPresenter(null, tournID))
            {
                PointList pl = view.PointLists.Single();
                Assert.Equal("NRANK", pl.Abbreviation);
                List<RankValue> men = view.GetFencerRanks(pl, Weapon.Foil, GenderMix.Male);
                // Ranks come back in ascending order of value: Dunn at 1.5, then Baker at 2.
                Assert.Equal(new[] { "Dunn", "Baker" }, men.Select(r => r.Fencer.LastName));
                Assert.Equal(new[] { 1.5f, 2f }, men.Select(r => r.Value));
                // Eve's only rank is in epee, so the female foil ranks are empty.
                Assert.Empty(view.GetFencerRanks(pl, Weapon.Foil, GenderMix.Female));
                Assert.Equal(4f, view.GetFencerRanks(pl, Weapon.Epee, GenderMix.Any).Single().Value);

                // A rank changed, and one set to 0 (off the list).
                view.OnSetWeaponRanking(men[1], 3f);
                // Baker's rank goes from 2 to 3, and Dunn's is set to 0, which takes him off the
                // list.
                view.OnSetWeaponRanking(men[0], 0f);
            }

            using (ViewPointRanksPresenter view = new ViewPointRanksPresenter(null, tournID))
            {
                // Only Baker is left, at 3.
                RankValue left = view.GetFencerRanks(view.PointLists.Single(), Weapon.Foil, GenderMix.Male).Single();
                Assert.Equal("Baker", left.Fencer.LastName);
                Assert.Equal(3f, left.Value);
            }
        }

        [Fact]
        public void RanksOfAListAnEventSeedsByAreKept()
        {
            long tournID = NewTournamentWithFencers();
            MainWindowPresenter main = new MainWindowPresenter(null);
            main.OpenTournament(tournID);
            // An event seeding by a new list, made in the new event form's own unit of work.
            using (NewEventPresenter pres = new NewEventPresenter(tournID))
            {
                PointList list = new PointList { Name = "NJ State", Abbreviation = "NJSR" };
                pres.Tournament.AddPointList(list);
                pres.EventParams.Weapon = Weapon.Epee;
                pres.EventParams.SeedStrategy = new SeedStrategy(SeedStrategyType.PointList) { PrimaryPointList = list };
                pres.AddNewEvent();
            }
            // The refresh loads the list and event stored by the other unit of work into
            // main.UnitOfWork, which the next presenter shares.
            main.RefreshTournament();

            using (ViewPointRanksPresenter view = new ViewPointRanksPresenter(main.UnitOfWork, tournID))
            {
                Person eve = IoC.Resolve<IPersonRepository>().GetByMemberNum(view.UnitOfWork, view.Authority, "200").Single();
                view.OnSetWeaponRanking(new RankValue(eve, Weapon.Epee, view.PointLists.Single(), 0f), 2f);
            }
            using (ViewPointRanksPresenter view = new ViewPointRanksPresenter(null, tournID))
                Assert.Equal("Fox", view.GetFencerRanks(view.PointLists.Single(), Weapon.Epee, GenderMix.Any).Single().Fencer.LastName);
        }

        [Fact]
        public void RowsWithMissingOrExtraFieldsOrUnknownFencersAreReported()
        {
            long tournID = NewTournamentWithFencers();
            string csv = WriteCsv(
                "Last Name,First Name,Member #,Ranking",
                "Baker,Adam,,3,extra,fields",
                "Dunn,Carl",
                "Nobody,Nemo,,4",
                ",,,5",
                "Fox,Eve,,1",
                "Dunn,Carl,,-2",
                ",,999,2");

            using (ViewPointRanksPresenter view = new ViewPointRanksPresenter(null, tournID))
            {
                PointList pl = new PointList { Name = "State", Abbreviation = "ST" };
                view.Tournament.AddPointList(pl);
                ImportPointRanksPresenter import = new ImportPointRanksPresenter(view.UnitOfWork, view.Authority, pl, Weapon.Foil, GenderMix.Male);

                import.ReadFile(csv);
                // Row numbers count the header as row 1. The row with only two fields has a blank
                // ranking, and -2 is refused too. Nemo Nobody (row 4) and member 999 (row 8) match
                // no fencer. Row 5 has no last name. Eve Fox (row 6) is refused for this men's
                // list. Baker's extra fields bring no message.
                Assert.Equal(new[]
                {
                    Text(StringCode.BadRanking_XYZ_RightColumnLeft, "", "Dunn", "Carl"),
                    Text(StringCode.UnknownFencer_X, 4),
                    Text(StringCode.FencerMissingLastName_X, 5),
                    Text(StringCode.NyRankMixedGender_XYZ, "Fox", "Eve", 6),
                    Text(StringCode.BadRanking_XYZ_RightColumnLeft, "-2", "Dunn", "Carl"),
                    Text(StringCode.UnknownFencer_X, 8),
                }, import.Messages);
                // Only Baker's row is imported, with rank 3.
                Assert.Equal(1, import.Import());
                Assert.Equal(3f, pl.Ranks.Single().Value);

                // Replacing the list: the fencers not in the file are taken off it.
                import.ReplaceExisting = true;
                import.ReadFile(WriteCsv("Ranking,\"Full Name (Last, First)\"", "7,\"Dunn, Carl\""));
                Assert.Equal(1, import.Import());
                Assert.Equal("Dunn", pl.Ranks.Single().Fencer.LastName);

                // A file without ranks is refused whole.
                FTValidationException ex = Assert.Throws<FTValidationException>(() => import.ReadFile(WriteCsv("Last Name,First Name", "Dunn,Carl")));
                Assert.Equal(FTErrorCode.TournamentImportCsvMissingFencerRanking, ex.ErrorCode);
            }
        }
    }
}
