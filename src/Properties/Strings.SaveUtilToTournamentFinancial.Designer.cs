namespace ValneTix.UI.Properties {
    
    
    public partial class Strings {
        
        public static string SaveUtil_October {
            get {
                return ResourceManager.GetString("SaveUtil_October", resourceCulture);
            }
        }
        
        public static string SaveUtil_September {
            get {
                return ResourceManager.GetString("SaveUtil_September", resourceCulture);
            }
        }
        
        public static string ScoreSheetType_10Touch {
            get {
                return ResourceManager.GetString("ScoreSheetType_10Touch", resourceCulture);
            }
        }
        
        public static string ScoreSheetType_15Touch {
            get {
                return ResourceManager.GetString("ScoreSheetType_15Touch", resourceCulture);
            }
        }
        
        public static string ScoreSheetType_8Touch {
            get {
                return ResourceManager.GetString("ScoreSheetType_8Touch", resourceCulture);
            }
        }
        
        public static string ScoreSheetType_BestTwoOfThree {
            get {
                return ResourceManager.GetString("ScoreSheetType_BestTwoOfThree", resourceCulture);
            }
        }
        
        public static string ScoreSheetType_TeamRelay {
            get {
                return ResourceManager.GetString("ScoreSheetType_TeamRelay", resourceCulture);
            }
        }
        
        public static string SeedingWizard_SelectType_Standard {
            get {
                return ResourceManager.GetString("SeedingWizard_SelectType_Standard", resourceCulture);
            }
        }
        
        public static string SeedingWizard_SelectType_StandardOrCustom {
            get {
                return ResourceManager.GetString("SeedingWizard_SelectType_StandardOrCustom", resourceCulture);
            }
        }
        
        public static string SeedOrderReport_Advanced {
            get {
                return ResourceManager.GetString("SeedOrderReport_Advanced", resourceCulture);
            }
        }
        
        public static string SeedOrderReport_Classification {
            get {
                return ResourceManager.GetString("SeedOrderReport_Classification", resourceCulture);
            }
        }
        
        public static string SeedOrderReport_Club {
            get {
                return ResourceManager.GetString("SeedOrderReport_Club", resourceCulture);
            }
        }
        
        public static string SeedOrderReport_Country {
            get {
                return ResourceManager.GetString("SeedOrderReport_Country", resourceCulture);
            }
        }
        
        public static string SeedOrderReport_Division {
            get {
                return ResourceManager.GetString("SeedOrderReport_Division", resourceCulture);
            }
        }
        
        public static string SeedOrderReport_Eliminated {
            get {
                return ResourceManager.GetString("SeedOrderReport_Eliminated", resourceCulture);
            }
        }
        
        public static string SeedOrderReport_Excluded {
            get {
                return ResourceManager.GetString("SeedOrderReport_Excluded", resourceCulture);
            }
        }
        
        public static string SeedOrderReport_ExemptFromThisRound {
            get {
                return ResourceManager.GetString("SeedOrderReport_ExemptFromThisRound", resourceCulture);
            }
        }
        
        public static string SeedOrderReport_FailedToAppear {
            get {
                return ResourceManager.GetString("SeedOrderReport_FailedToAppear", resourceCulture);
            }
        }
        
        public static string SeedOrderReport_InitialSeeding {
            get {
                return ResourceManager.GetString("SeedOrderReport_InitialSeeding", resourceCulture);
            }
        }
        
        public static string SeedOrderReport_InitialSeedingAlphabetical {
            get {
                return ResourceManager.GetString("SeedOrderReport_InitialSeedingAlphabetical", resourceCulture);
            }
        }
        
        public static string SeedOrderReport_Name {
            get {
                return ResourceManager.GetString("SeedOrderReport_Name", resourceCulture);
            }
        }
        
        public static string SeedOrderReport_Notes {
            get {
                return ResourceManager.GetString("SeedOrderReport_Notes", resourceCulture);
            }
        }
        
        public static string SeedOrderReport_Rank {
            get {
                return ResourceManager.GetString("SeedOrderReport_Rank", resourceCulture);
            }
        }
        
        public static string SeedOrderReport_Seed {
            get {
                return ResourceManager.GetString("SeedOrderReport_Seed", resourceCulture);
            }
        }
        
        public static string SeedOrderReport_SeedingForRound {
            get {
                return ResourceManager.GetString("SeedOrderReport_SeedingForRound", resourceCulture);
            }
        }
        
        public static string SeedOrderReport_TeamMembers {
            get {
                return ResourceManager.GetString("SeedOrderReport_TeamMembers", resourceCulture);
            }
        }
        
        public static string SeedOrderReport_TeamName {
            get {
                return ResourceManager.GetString("SeedOrderReport_TeamName", resourceCulture);
            }
        }
        
        public static string SeedOrderReport_TeamPoints {
            get {
                return ResourceManager.GetString("SeedOrderReport_TeamPoints", resourceCulture);
            }
        }
        
        public static string SeedOrderReport_TeamRank {
            get {
                return ResourceManager.GetString("SeedOrderReport_TeamRank", resourceCulture);
            }
        }
        
        public static string SeedOrderReport_Withdrew {
            get {
                return ResourceManager.GetString("SeedOrderReport_Withdrew", resourceCulture);
            }
        }

        #region SeedStrategyDescription
        public static string SeedStrategyDescription_SeedByCompetitorResults {
            get {
                return ResourceManager.GetString("SeedStrategyDescription_SeedByCompetitorResults", resourceCulture);
            }
        }
        
        public static string SeedStrategyDescription_SeedByRank {
            get {
                return ResourceManager.GetString("SeedStrategyDescription_SeedByRank", resourceCulture);
            }
        }
        
        public static string SeedStrategyDescription_SeedByRankAlpha {
            get {
                return ResourceManager.GetString("SeedStrategyDescription_SeedByRankAlpha", resourceCulture);
            }
        }
        
        public static string SeedStrategyDescription_SeedByRankAndRating1 {
            get {
                return ResourceManager.GetString("SeedStrategyDescription_SeedByRankAndRating1", resourceCulture);
            }
        }
        
        public static string SeedStrategyDescription_SeedByRankAndRating2 {
            get {
                return ResourceManager.GetString("SeedStrategyDescription_SeedByRankAndRating2", resourceCulture);
            }
        }
        
        public static string SeedStrategyDescription_SeedByRankWithinRating1 {
            get {
                return ResourceManager.GetString("SeedStrategyDescription_SeedByRankWithinRating1", resourceCulture);
            }
        }
        
        public static string SeedStrategyDescription_SeedByRankWithinRating2 {
            get {
                return ResourceManager.GetString("SeedStrategyDescription_SeedByRankWithinRating2", resourceCulture);
            }
        }
        
        public static string SeedStrategyDescription_SeedByRankWithinRating3 {
            get {
                return ResourceManager.GetString("SeedStrategyDescription_SeedByRankWithinRating3", resourceCulture);
            }
        }
        
        public static string SeedStrategyDescription_SeedByRankWithinRating4 {
            get {
                return ResourceManager.GetString("SeedStrategyDescription_SeedByRankWithinRating4", resourceCulture);
            }
        }
        
        public static string SeedStrategyDescription_SeedByRankWithinRating5 {
            get {
                return ResourceManager.GetString("SeedStrategyDescription_SeedByRankWithinRating5", resourceCulture);
            }
        }
        
        public static string SeedStrategyDescription_SeedByRankWithinRating6 {
            get {
                return ResourceManager.GetString("SeedStrategyDescription_SeedByRankWithinRating6", resourceCulture);
            }
        }
        
        public static string SeedStrategyDescription_SeedByRating1 {
            get {
                return ResourceManager.GetString("SeedStrategyDescription_SeedByRating1", resourceCulture);
            }
        }
        
        public static string SeedStrategyDescription_SeedByRating2 {
            get {
                return ResourceManager.GetString("SeedStrategyDescription_SeedByRating2", resourceCulture);
            }
        }
        
        public static string SeedStrategyDescription_SeedByTeamPoints {
            get {
                return ResourceManager.GetString("SeedStrategyDescription_SeedByTeamPoints", resourceCulture);
            }
        }
        
        public static string SeedStrategyDescription_SeedByTeamRanks {
            get {
                return ResourceManager.GetString("SeedStrategyDescription_SeedByTeamRanks", resourceCulture);
            }
        }
        
        public static string SeedStrategyDescription_SeedByTwoRanks {
            get {
                return ResourceManager.GetString("SeedStrategyDescription_SeedByTwoRanks", resourceCulture);
            }
        }
        
        public static string SeedStrategyDescription_SeedByTwoRanksAndRating1 {
            get {
                return ResourceManager.GetString("SeedStrategyDescription_SeedByTwoRanksAndRating1", resourceCulture);
            }
        }
        
        public static string SeedStrategyDescription_SeedByTwoRanksAndRating2 {
            get {
                return ResourceManager.GetString("SeedStrategyDescription_SeedByTwoRanksAndRating2", resourceCulture);
            }
        }
        
        public static string SeedStrategyDescription_SeedByUsfaTeamFormula {
            get {
                return ResourceManager.GetString("SeedStrategyDescription_SeedByUsfaTeamFormula", resourceCulture);
            }
        }
        #endregion

        public static string SelectNextRoundForm_APF {
            get {
                return ResourceManager.GetString("SelectNextRoundForm_APF", resourceCulture);
            }
        }
        
        public static string SelectNextRoundForm_NumRemaining {
            get {
                return ResourceManager.GetString("SelectNextRoundForm_NumRemaining", resourceCulture);
            }
        }
        
        public static string SelectNextRoundForm_RemainingWillFence {
            get {
                return ResourceManager.GetString("SelectNextRoundForm_RemainingWillFence", resourceCulture);
            }
        }
        
        public static string SelectNextRoundForm_Rep16 {
            get {
                return ResourceManager.GetString("SelectNextRoundForm_Rep16", resourceCulture);
            }
        }
        
        public static string SelectNextRoundForm_Rep32 {
            get {
                return ResourceManager.GetString("SelectNextRoundForm_Rep32", resourceCulture);
            }
        }
        
        public static string SignInGridPrintDocument_SignInSheet {
            get {
                return ResourceManager.GetString("SignInGridPrintDocument_SignInSheet", resourceCulture);
            }
        }
        
        public static string SimilarClubForm_ClubAbbreviation {
            get {
                return ResourceManager.GetString("SimilarClubForm_ClubAbbreviation", resourceCulture);
            }
        }
        
        public static string SimilarClubForm_ClubDivision {
            get {
                return ResourceManager.GetString("SimilarClubForm_ClubDivision", resourceCulture);
            }
        }
        
        public static string SimilarClubForm_ClubLocation {
            get {
                return ResourceManager.GetString("SimilarClubForm_ClubLocation", resourceCulture);
            }
        }
        
        public static string SimilarClubForm_ClubName {
            get {
                return ResourceManager.GetString("SimilarClubForm_ClubName", resourceCulture);
            }
        }
        
        public static string SimilarClubForm_Country {
            get {
                return ResourceManager.GetString("SimilarClubForm_Country", resourceCulture);
            }
        }
        
        public static string SimilarClubForm_Instructions {
            get {
                return ResourceManager.GetString("SimilarClubForm_Instructions", resourceCulture);
            }
        }
        
        public static string SimilarClubForm_Title {
            get {
                return ResourceManager.GetString("SimilarClubForm_Title", resourceCulture);
            }
        }
        
        public static string SimilarFencerForm_Born {
            get {
                return ResourceManager.GetString("SimilarFencerForm_Born", resourceCulture);
            }
        }
        
        public static string SimilarFencerForm_Division {
            get {
                return ResourceManager.GetString("SimilarFencerForm_Division", resourceCulture);
            }
        }
        
        public static string SimilarFencerForm_First {
            get {
                return ResourceManager.GetString("SimilarFencerForm_First", resourceCulture);
            }
        }
        
        public static string SimilarFencerForm_Gender {
            get {
                return ResourceManager.GetString("SimilarFencerForm_Gender", resourceCulture);
            }
        }
        
        public static string SimilarFencerForm_Instructions {
            get {
                return ResourceManager.GetString("SimilarFencerForm_Instructions", resourceCulture);
            }
        }
        
        public static string SimilarFencerForm_Last {
            get {
                return ResourceManager.GetString("SimilarFencerForm_Last", resourceCulture);
            }
        }
        
        public static string SimilarFencerForm_Middle {
            get {
                return ResourceManager.GetString("SimilarFencerForm_Middle", resourceCulture);
            }
        }
        
        public static string SimilarFencerForm_Nickname {
            get {
                return ResourceManager.GetString("SimilarFencerForm_Nickname", resourceCulture);
            }
        }
        
        public static string SimilarFencerForm_PrimaryClub {
            get {
                return ResourceManager.GetString("SimilarFencerForm_PrimaryClub", resourceCulture);
            }
        }
        
        public static string SimilarFencerForm_Suffix {
            get {
                return ResourceManager.GetString("SimilarFencerForm_Suffix", resourceCulture);
            }
        }
        
        public static string SimilarFencerForm_Title {
            get {
                return ResourceManager.GetString("SimilarFencerForm_Title", resourceCulture);
            }
        }
        
        public static string SimilarRefereeForm_Club {
            get {
                return ResourceManager.GetString("SimilarRefereeForm_Club", resourceCulture);
            }
        }
        
        public static string SimilarRefereeForm_Division {
            get {
                return ResourceManager.GetString("SimilarRefereeForm_Division", resourceCulture);
            }
        }
        
        public static string SimilarRefereeForm_FirstName {
            get {
                return ResourceManager.GetString("SimilarRefereeForm_FirstName", resourceCulture);
            }
        }
        
        public static string SimilarRefereeForm_Instructions {
            get {
                return ResourceManager.GetString("SimilarRefereeForm_Instructions", resourceCulture);
            }
        }
        
        public static string SimilarRefereeForm_LastName {
            get {
                return ResourceManager.GetString("SimilarRefereeForm_LastName", resourceCulture);
            }
        }
        
        public static string SimilarRefereeForm_Middle {
            get {
                return ResourceManager.GetString("SimilarRefereeForm_Middle", resourceCulture);
            }
        }
        
        public static string SimilarRefereeForm_Nickname {
            get {
                return ResourceManager.GetString("SimilarRefereeForm_Nickname", resourceCulture);
            }
        }
        
        public static string SimilarRefereeForm_Suffix {
            get {
                return ResourceManager.GetString("SimilarRefereeForm_Suffix", resourceCulture);
            }
        }
        
        public static string SimilarRefereeForm_Title {
            get {
                return ResourceManager.GetString("SimilarRefereeForm_Title", resourceCulture);
            }
        }
        
        public static string SplashScreen_LicensedTo {
            get {
                return ResourceManager.GetString("SplashScreen_LicensedTo", resourceCulture);
            }
        }
        
        public static string StatisticsReport_EpeeParticipants {
            get {
                return ResourceManager.GetString("StatisticsReport_EpeeParticipants", resourceCulture);
            }
        }
        
        public static string StatisticsReport_FemaleParticipants {
            get {
                return ResourceManager.GetString("StatisticsReport_FemaleParticipants", resourceCulture);
            }
        }
        
        public static string StatisticsReport_FoilParticipants {
            get {
                return ResourceManager.GetString("StatisticsReport_FoilParticipants", resourceCulture);
            }
        }
        
        public static string StatisticsReport_MaleParticipants {
            get {
                return ResourceManager.GetString("StatisticsReport_MaleParticipants", resourceCulture);
            }
        }
        
        public static string StatisticsReport_Number {
            get {
                return ResourceManager.GetString("StatisticsReport_Number", resourceCulture);
            }
        }
        
        public static string StatisticsReport_SaberParticipants {
            get {
                return ResourceManager.GetString("StatisticsReport_SaberParticipants", resourceCulture);
            }
        }
        
        public static string StatisticsReport_Statistic {
            get {
                return ResourceManager.GetString("StatisticsReport_Statistic", resourceCulture);
            }
        }
        
        public static string StatisticsReport_Top32RankedParticipants {
            get {
                return ResourceManager.GetString("StatisticsReport_Top32RankedParticipants", resourceCulture);
            }
        }
        
        public static string StatisticsReport_TotalParticipants {
            get {
                return ResourceManager.GetString("StatisticsReport_TotalParticipants", resourceCulture);
            }
        }
        
        public static string StatisticsReport_TournamentStatistics {
            get {
                return ResourceManager.GetString("StatisticsReport_TournamentStatistics", resourceCulture);
            }
        }
        
        public static string StringListForm_Error {
            get {
                return ResourceManager.GetString("StringListForm_Error", resourceCulture);
            }
        }
        
        public static string StringListForm_SaveTitle {
            get {
                return ResourceManager.GetString("StringListForm_SaveTitle", resourceCulture);
            }
        }
        
        public static string StringListForm_TextFiles {
            get {
                return ResourceManager.GetString("StringListForm_TextFiles", resourceCulture);
            }
        }
        
        public static string SwapElimCompsForm_ReprintReminder {
            get {
                return ResourceManager.GetString("SwapElimCompsForm_ReprintReminder", resourceCulture);
            }
        }
        
        public static string SwapElimCompsForm_SwapCompetitors {
            get {
                return ResourceManager.GetString("SwapElimCompsForm_SwapCompetitors", resourceCulture);
            }
        }
        
        public static string SyncClubForm_ConfirmCancel {
            get {
                return ResourceManager.GetString("SyncClubForm_ConfirmCancel", resourceCulture);
            }
        }
        
        public static string SyncItemControl_UnknownOrNone {
            get {
                return ResourceManager.GetString("SyncItemControl_UnknownOrNone", resourceCulture);
            }
        }
        
        public static string SyncPersonForm_CancelConfirm {
            get {
                return ResourceManager.GetString("SyncPersonForm_CancelConfirm", resourceCulture);
            }
        }
        
        public static string SyncPersonForm_RefereeRatings {
            get {
                return ResourceManager.GetString("SyncPersonForm_RefereeRatings", resourceCulture);
            }
        }
        
        public static string SyncPersonForm_WeaponRatings {
            get {
                return ResourceManager.GetString("SyncPersonForm_WeaponRatings", resourceCulture);
            }
        }
        
        public static string Tableau_Both {
            get {
                return ResourceManager.GetString("Tableau_Both", resourceCulture);
            }
        }
        
        public static string Tableau_Excluded {
            get {
                return ResourceManager.GetString("Tableau_Excluded", resourceCulture);
            }
        }
        
        public static string Tableau_NoShow {
            get {
                return ResourceManager.GetString("Tableau_NoShow", resourceCulture);
            }
        }
        
        public static string Tableau_Referee {
            get {
                return ResourceManager.GetString("Tableau_Referee", resourceCulture);
            }
        }
        
        public static string Tableau_SeedBye {
            get {
                return ResourceManager.GetString("Tableau_SeedBye", resourceCulture);
            }
        }
        
        public static string Tableau_strip {
            get {
                return ResourceManager.GetString("Tableau_strip", resourceCulture);
            }
        }
        
        public static string Tableau_StripAndTime {
            get {
                return ResourceManager.GetString("Tableau_StripAndTime", resourceCulture);
            }
        }
        
        public static string Tableau_Time {
            get {
                return ResourceManager.GetString("Tableau_Time", resourceCulture);
            }
        }
        
        public static string Tableau_Video {
            get {
                return ResourceManager.GetString("Tableau_Video", resourceCulture);
            }
        }
        
        public static string Tableau_Withdrew {
            get {
                return ResourceManager.GetString("Tableau_Withdrew", resourceCulture);
            }
        }
        
        public static string TeamMatchPrintDocument_Alt {
            get {
                return ResourceManager.GetString("TeamMatchPrintDocument_Alt", resourceCulture);
            }
        }
        
        public static string TeamMatchPrintDocument_BoutIDNum {
            get {
                return ResourceManager.GetString("TeamMatchPrintDocument_BoutIDNum", resourceCulture);
            }
        }
        
        public static string TeamMatchPrintDocument_Captains {
            get {
                return ResourceManager.GetString("TeamMatchPrintDocument_Captains", resourceCulture);
            }
        }
        
        public static string TeamMatchPrintDocument_Date {
            get {
                return ResourceManager.GetString("TeamMatchPrintDocument_Date", resourceCulture);
            }
        }
        
        public static string TeamMatchPrintDocument_Event {
            get {
                return ResourceManager.GetString("TeamMatchPrintDocument_Event", resourceCulture);
            }
        }
        
        public static string TeamMatchPrintDocument_Fencer {
            get {
                return ResourceManager.GetString("TeamMatchPrintDocument_Fencer", resourceCulture);
            }
        }
        
        public static string TeamMatchPrintDocument_FinalScore {
            get {
                return ResourceManager.GetString("TeamMatchPrintDocument_FinalScore", resourceCulture);
            }
        }
        
        public static string TeamMatchPrintDocument_Match {
            get {
                return ResourceManager.GetString("TeamMatchPrintDocument_Match", resourceCulture);
            }
        }
        
        public static string TeamMatchPrintDocument_Penalties {
            get {
                return ResourceManager.GetString("TeamMatchPrintDocument_Penalties", resourceCulture);
            }
        }
        
        public static string TeamMatchPrintDocument_Referees {
            get {
                return ResourceManager.GetString("TeamMatchPrintDocument_Referees", resourceCulture);
            }
        }
        
        public static string TeamMatchPrintDocument_Score {
            get {
                return ResourceManager.GetString("TeamMatchPrintDocument_Score", resourceCulture);
            }
        }
        
        public static string TeamMatchPrintDocument_Signatures {
            get {
                return ResourceManager.GetString("TeamMatchPrintDocument_Signatures", resourceCulture);
            }
        }
        
        public static string TeamMatchPrintDocument_StripNum {
            get {
                return ResourceManager.GetString("TeamMatchPrintDocument_StripNum", resourceCulture);
            }
        }
        
        public static string TeamMatchPrintDocument_TeamA {
            get {
                return ResourceManager.GetString("TeamMatchPrintDocument_TeamA", resourceCulture);
            }
        }
        
        public static string TeamMatchPrintDocument_TeamACaptain {
            get {
                return ResourceManager.GetString("TeamMatchPrintDocument_TeamACaptain", resourceCulture);
            }
        }
        
        public static string TeamMatchPrintDocument_TeamB {
            get {
                return ResourceManager.GetString("TeamMatchPrintDocument_TeamB", resourceCulture);
            }
        }
        
        public static string TeamMatchPrintDocument_TeamBCaptain {
            get {
                return ResourceManager.GetString("TeamMatchPrintDocument_TeamBCaptain", resourceCulture);
            }
        }
        
        public static string TeamMatchPrintDocument_TeamMatchScoresheet {
            get {
                return ResourceManager.GetString("TeamMatchPrintDocument_TeamMatchScoresheet", resourceCulture);
            }
        }
        
        public static string TeamMatchPrintDocument_Touches {
            get {
                return ResourceManager.GetString("TeamMatchPrintDocument_Touches", resourceCulture);
            }
        }
        
        public static string TeamMatchPrintDocument_Tournament {
            get {
                return ResourceManager.GetString("TeamMatchPrintDocument_Tournament", resourceCulture);
            }
        }
        
        public static string TeamMatchScoreControl_Alt {
            get {
                return ResourceManager.GetString("TeamMatchScoreControl_Alt", resourceCulture);
            }
        }
        
        public static string TeamMatchScoreForm_ClearScores {
            get {
                return ResourceManager.GetString("TeamMatchScoreForm_ClearScores", resourceCulture);
            }
        }
        
        public static string TeamMatchScoreForm_ConfirmClear {
            get {
                return ResourceManager.GetString("TeamMatchScoreForm_ConfirmClear", resourceCulture);
            }
        }
        
        public static string TeamMatchSelectionForm_PoolBoutXvsY {
            get {
                return ResourceManager.GetString("TeamMatchSelectionForm_PoolBoutXvsY", resourceCulture);
            }
        }
        
        public static string TeamMatchSelectionForm_ViewScores {
            get {
                return ResourceManager.GetString("TeamMatchSelectionForm_ViewScores", resourceCulture);
            }
        }
        
        public static string TeamMatchSetupForm_Alt {
            get {
                return ResourceManager.GetString("TeamMatchSetupForm_Alt", resourceCulture);
            }
        }
        
        public static string TeamTrackingPrintDocument_Captain {
            get {
                return ResourceManager.GetString("TeamTrackingPrintDocument_Captain", resourceCulture);
            }
        }
        
        public static string TeamTrackingPrintDocument_Captains {
            get {
                return ResourceManager.GetString("TeamTrackingPrintDocument_Captains", resourceCulture);
            }
        }
        
        public static string TeamTrackingPrintDocument_Certify {
            get {
                return ResourceManager.GetString("TeamTrackingPrintDocument_Certify", resourceCulture);
            }
        }
        
        public static string TeamTrackingPrintDocument_ClassRank {
            get {
                return ResourceManager.GetString("TeamTrackingPrintDocument_ClassRank", resourceCulture);
            }
        }
        
        public static string TeamTrackingPrintDocument_Date {
            get {
                return ResourceManager.GetString("TeamTrackingPrintDocument_Date", resourceCulture);
            }
        }
        
        public static string TeamTrackingPrintDocument_Event {
            get {
                return ResourceManager.GetString("TeamTrackingPrintDocument_Event", resourceCulture);
            }
        }
        
        public static string TeamTrackingPrintDocument_Initials {
            get {
                return ResourceManager.GetString("TeamTrackingPrintDocument_Initials", resourceCulture);
            }
        }
        
        public static string TeamTrackingPrintDocument_MatchOrder {
            get {
                return ResourceManager.GetString("TeamTrackingPrintDocument_MatchOrder", resourceCulture);
            }
        }
        
        public static string TeamTrackingPrintDocument_On {
            get {
                return ResourceManager.GetString("TeamTrackingPrintDocument_On", resourceCulture);
            }
        }
        
        public static string TeamTrackingPrintDocument_OpponentTeam {
            get {
                return ResourceManager.GetString("TeamTrackingPrintDocument_OpponentTeam", resourceCulture);
            }
        }
        
        public static string TeamTrackingPrintDocument_PoolOr {
            get {
                return ResourceManager.GetString("TeamTrackingPrintDocument_PoolOr", resourceCulture);
            }
        }
        
        public static string TeamTrackingPrintDocument_Seed {
            get {
                return ResourceManager.GetString("TeamTrackingPrintDocument_Seed", resourceCulture);
            }
        }
        
        public static string TeamTrackingPrintDocument_Strip {
            get {
                return ResourceManager.GetString("TeamTrackingPrintDocument_Strip", resourceCulture);
            }
        }
        
        public static string TeamTrackingPrintDocument_Tableau {
            get {
                return ResourceManager.GetString("TeamTrackingPrintDocument_Tableau", resourceCulture);
            }
        }
        
        public static string TeamTrackingPrintDocument_TeamMembers {
            get {
                return ResourceManager.GetString("TeamTrackingPrintDocument_TeamMembers", resourceCulture);
            }
        }
        
        public static string TeamTrackingPrintDocument_TeamTrackingForm {
            get {
                return ResourceManager.GetString("TeamTrackingPrintDocument_TeamTrackingForm", resourceCulture);
            }
        }
        
        public static string TeamTrackingPrintDocument_Tournament {
            get {
                return ResourceManager.GetString("TeamTrackingPrintDocument_Tournament", resourceCulture);
            }
        }
        
        public static string TimeMark_AbortedRound {
            get {
                return ResourceManager.GetString("TimeMark_AbortedRound", resourceCulture);
            }
        }
        
        public static string TimeMark_AllBoutsInTableIn {
            get {
                return ResourceManager.GetString("TimeMark_AllBoutsInTableIn", resourceCulture);
            }
        }
        
        public static string TimeMark_CheckInClosed {
            get {
                return ResourceManager.GetString("TimeMark_CheckInClosed", resourceCulture);
            }
        }
        
        public static string TimeMark_FinishedEvent {
            get {
                return ResourceManager.GetString("TimeMark_FinishedEvent", resourceCulture);
            }
        }
        
        public static string TimeMark_StartedRound {
            get {
                return ResourceManager.GetString("TimeMark_StartedRound", resourceCulture);
            }
        }
        
        public static string TimeMark_UnfinishedEvent {
            get {
                return ResourceManager.GetString("TimeMark_UnfinishedEvent", resourceCulture);
            }
        }
        
        public static string TimeMarkForm_EventMarkedTimes {
            get {
                return ResourceManager.GetString("TimeMarkForm_EventMarkedTimes", resourceCulture);
            }
        }
        
        public static string TimeMarkForm_MarkTimeEvent {
            get {
                return ResourceManager.GetString("TimeMarkForm_MarkTimeEvent", resourceCulture);
            }
        }
        
        public static string TournamentCompetitorReport_Clubs {
            get {
                return ResourceManager.GetString("TournamentCompetitorReport_Clubs", resourceCulture);
            }
        }
        
        public static string TournamentCompetitorReport_Country {
            get {
                return ResourceManager.GetString("TournamentCompetitorReport_Country", resourceCulture);
            }
        }
        
        public static string TournamentCompetitorReport_Current {
            get {
                return ResourceManager.GetString("TournamentCompetitorReport_Current", resourceCulture);
            }
        }
        
        public static string TournamentCompetitorReport_Division {
            get {
                return ResourceManager.GetString("TournamentCompetitorReport_Division", resourceCulture);
            }
        }
        
        public static string TournamentCompetitorReport_Events {
            get {
                return ResourceManager.GetString("TournamentCompetitorReport_Events", resourceCulture);
            }
        }
        
        public static string TournamentCompetitorReport_Expired {
            get {
                return ResourceManager.GetString("TournamentCompetitorReport_Expired", resourceCulture);
            }
        }
        
        public static string TournamentCompetitorReport_MemberNum {
            get {
                return ResourceManager.GetString("TournamentCompetitorReport_MemberNum", resourceCulture);
            }
        }
        
        public static string TournamentCompetitorReport_MemStatus {
            get {
                return ResourceManager.GetString("TournamentCompetitorReport_MemStatus", resourceCulture);
            }
        }
        
        public static string TournamentCompetitorReport_Name {
            get {
                return ResourceManager.GetString("TournamentCompetitorReport_Name", resourceCulture);
            }
        }
        
        public static string TournamentCompetitorReport_Title {
            get {
                return ResourceManager.GetString("TournamentCompetitorReport_Title", resourceCulture);
            }
        }
        
        public static string TournamentDatabaseForm_ConfirmDelete2 {
            get {
                return ResourceManager.GetString("TournamentDatabaseForm_ConfirmDelete2", resourceCulture);
            }
        }
        
        public static string TournamentDatabaseForm_ConfirmDelete3 {
            get {
                return ResourceManager.GetString("TournamentDatabaseForm_ConfirmDelete3", resourceCulture);
            }
        }
        
        public static string TournamentDatabaseForm_ConfirmDeleteTitle {
            get {
                return ResourceManager.GetString("TournamentDatabaseForm_ConfirmDeleteTitle", resourceCulture);
            }
        }
        
        public static string TournamentDatabaseForm_ConfrimDelete {
            get {
                return ResourceManager.GetString("TournamentDatabaseForm_ConfrimDelete", resourceCulture);
            }
        }
        
        public static string TournamentDatabaseForm_EndDate {
            get {
                return ResourceManager.GetString("TournamentDatabaseForm_EndDate", resourceCulture);
            }
        }
        
        public static string TournamentDatabaseForm_Hide {
            get {
                return ResourceManager.GetString("TournamentDatabaseForm_Hide", resourceCulture);
            }
        }
        
        public static string TournamentDatabaseForm_Load {
            get {
                return ResourceManager.GetString("TournamentDatabaseForm_Load", resourceCulture);
            }
        }
        
        public static string TournamentDatabaseForm_Name {
            get {
                return ResourceManager.GetString("TournamentDatabaseForm_Name", resourceCulture);
            }
        }
        
        public static string TournamentDatabaseForm_NumEvents {
            get {
                return ResourceManager.GetString("TournamentDatabaseForm_NumEvents", resourceCulture);
            }
        }
        
        public static string TournamentDatabaseForm_SelectTourn {
            get {
                return ResourceManager.GetString("TournamentDatabaseForm_SelectTourn", resourceCulture);
            }
        }
        
        public static string TournamentDatabaseForm_ShowHidden {
            get {
                return ResourceManager.GetString("TournamentDatabaseForm_ShowHidden", resourceCulture);
            }
        }
        
        public static string TournamentDatabaseForm_StartDate {
            get {
                return ResourceManager.GetString("TournamentDatabaseForm_StartDate", resourceCulture);
            }
        }
        
        public static string TournamentDatabaseForm_Title {
            get {
                return ResourceManager.GetString("TournamentDatabaseForm_Title", resourceCulture);
            }
        }
        
        public static string TournamentDatabaseForm_Unhide {
            get {
                return ResourceManager.GetString("TournamentDatabaseForm_Unhide", resourceCulture);
            }
        }
        
        public static string TournamentFinancialReport_Competitor {
            get {
                return ResourceManager.GetString("TournamentFinancialReport_Competitor", resourceCulture);
            }
        }
    }
}
