#pragma warning disable 1591

namespace ValneTix.UI.Properties {
    public partial class Strings {
        
        public static string CompetitorListForm_MembershipCurrent {
            get {
                return ResourceManager.GetString("CompetitorListForm_MembershipCurrent", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_Minute {
            get {
                return ResourceManager.GetString("CompetitorListForm_Minute", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_Minutes {
            get {
                return ResourceManager.GetString("CompetitorListForm_Minutes", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_NoneCheckedForReAdd {
            get {
                return ResourceManager.GetString("CompetitorListForm_NoneCheckedForReAdd", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_NoneCheckedForRemoval {
            get {
                return ResourceManager.GetString("CompetitorListForm_NoneCheckedForRemoval", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_NoShowCount {
            get {
                return ResourceManager.GetString("CompetitorListForm_NoShowCount", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_NoShows {
            get {
                return ResourceManager.GetString("CompetitorListForm_NoShows", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_NumAbsent {
            get {
                return ResourceManager.GetString("CompetitorListForm_NumAbsent", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_NumCheckedIn {
            get {
                return ResourceManager.GetString("CompetitorListForm_NumCheckedIn", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_NumScratched {
            get {
                return ResourceManager.GetString("CompetitorListForm_NumScratched", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_OnlyRemoveScratched {
            get {
                return ResourceManager.GetString("CompetitorListForm_OnlyRemoveScratched", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_PrintTeamForms {
            get {
                return ResourceManager.GetString("CompetitorListForm_PrintTeamForms", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_ReAddChecked {
            get {
                return ResourceManager.GetString("CompetitorListForm_ReAddChecked", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_RegistrationClosed {
            get {
                return ResourceManager.GetString("CompetitorListForm_RegistrationClosed", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_RegistrationCloseNow {
            get {
                return ResourceManager.GetString("CompetitorListForm_RegistrationCloseNow", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_RegistrationOpen {
            get {
                return ResourceManager.GetString("CompetitorListForm_RegistrationOpen", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_RegistrationOpensIn {
            get {
                return ResourceManager.GetString("CompetitorListForm_RegistrationOpensIn", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_RegistrationShouldClose {
            get {
                return ResourceManager.GetString("CompetitorListForm_RegistrationShouldClose", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_RemoveChecked {
            get {
                return ResourceManager.GetString("CompetitorListForm_RemoveChecked", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_RemoveCheckedButton {
            get {
                return ResourceManager.GetString("CompetitorListForm_RemoveCheckedButton", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_RemoveScratched {
            get {
                return ResourceManager.GetString("CompetitorListForm_RemoveScratched", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_RemoveTitle {
            get {
                return ResourceManager.GetString("CompetitorListForm_RemoveTitle", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_ReopenRegistration {
            get {
                return ResourceManager.GetString("CompetitorListForm_ReopenRegistration", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_Scratched {
            get {
                return ResourceManager.GetString("CompetitorListForm_Scratched", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_ShouldMarkAsCheckedIn {
            get {
                return ResourceManager.GetString("CompetitorListForm_ShouldMarkAsCheckedIn", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_ShouldMarkAsCheckedInTitle {
            get {
                return ResourceManager.GetString("CompetitorListForm_ShouldMarkAsCheckedInTitle", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_Tip1 {
            get {
                return ResourceManager.GetString("CompetitorListForm_Tip1", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_Tip2 {
            get {
                return ResourceManager.GetString("CompetitorListForm_Tip2", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_Tip3 {
            get {
                return ResourceManager.GetString("CompetitorListForm_Tip3", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_Tip4 {
            get {
                return ResourceManager.GetString("CompetitorListForm_Tip4", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_Title {
            get {
                return ResourceManager.GetString("CompetitorListForm_Title", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_WarningMembership {
            get {
                return ResourceManager.GetString("CompetitorListForm_WarningMembership", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_WarningNote1 {
            get {
                return ResourceManager.GetString("CompetitorListForm_WarningNote1", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_WarningNote2 {
            get {
                return ResourceManager.GetString("CompetitorListForm_WarningNote2", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_WarningsContinue {
            get {
                return ResourceManager.GetString("CompetitorListForm_WarningsContinue", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_WarningsPleaseNote {
            get {
                return ResourceManager.GetString("CompetitorListForm_WarningsPleaseNote", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_WarningsTitle {
            get {
                return ResourceManager.GetString("CompetitorListForm_WarningsTitle", resourceCulture);
            }
        }
        
        public static string CompetitorListForm_WarningUnpaid {
            get {
                return ResourceManager.GetString("CompetitorListForm_WarningUnpaid", resourceCulture);
            }
        }
        
        public static string ConfirmCheckInForm_Birthyear {
            get {
                return ResourceManager.GetString("ConfirmCheckInForm_Birthyear", resourceCulture);
            }
        }
        
        public static string ConfirmCheckInForm_IncorrectInfo {
            get {
                return ResourceManager.GetString("ConfirmCheckInForm_IncorrectInfo", resourceCulture);
            }
        }
        
        public static string ConfirmCheckInForm_PointListRank {
            get {
                return ResourceManager.GetString("ConfirmCheckInForm_PointListRank", resourceCulture);
            }
        }
        
        public static string CsvImport_Cancelled {
            get {
                return ResourceManager.GetString("CsvImport_Cancelled", resourceCulture);
            }
        }
        
        public static string CsvImport_ClickFinish {
            get {
                return ResourceManager.GetString("CsvImport_ClickFinish", resourceCulture);
            }
        }
        
        public static string CsvImport_ConfirmDeleteFormat {
            get {
                return ResourceManager.GetString("CsvImport_ConfirmDeleteFormat", resourceCulture);
            }
        }
        
        public static string CsvImport_DeleteFormat {
            get {
                return ResourceManager.GetString("CsvImport_DeleteFormat", resourceCulture);
            }
        }
        
        public static string CsvImport_DescInUse {
            get {
                return ResourceManager.GetString("CsvImport_DescInUse", resourceCulture);
            }
        }
        
        public static string CsvImport_DuplicateFormat {
            get {
                return ResourceManager.GetString("CsvImport_DuplicateFormat", resourceCulture);
            }
        }
        
        public static string CsvImport_EnterFormatDesc {
            get {
                return ResourceManager.GetString("CsvImport_EnterFormatDesc", resourceCulture);
            }
        }
        
        public static string CsvImport_ErrorLoading {
            get {
                return ResourceManager.GetString("CsvImport_ErrorLoading", resourceCulture);
            }
        }
        
        public static string CsvImport_Errors {
            get {
                return ResourceManager.GetString("CsvImport_Errors", resourceCulture);
            }
        }
        
        public static string CsvImport_Failed {
            get {
                return ResourceManager.GetString("CsvImport_Failed", resourceCulture);
            }
        }
        
        public static string CsvImport_FileNotFound {
            get {
                return ResourceManager.GetString("CsvImport_FileNotFound", resourceCulture);
            }
        }
        
        public static string CsvImport_ImportCsv {
            get {
                return ResourceManager.GetString("CsvImport_ImportCsv", resourceCulture);
            }
        }
        
        public static string CsvImport_ImportData {
            get {
                return ResourceManager.GetString("CsvImport_ImportData", resourceCulture);
            }
        }
        
        public static string CsvImport_NoClubsImported {
            get {
                return ResourceManager.GetString("CsvImport_NoClubsImported", resourceCulture);
            }
        }
        
        public static string CsvImport_NoErrors {
            get {
                return ResourceManager.GetString("CsvImport_NoErrors", resourceCulture);
            }
        }
        
        public static string CsvImport_NoneOfTheAbove {
            get {
                return ResourceManager.GetString("CsvImport_NoneOfTheAbove", resourceCulture);
            }
        }
        
        public static string CsvImport_NoPeopleImported {
            get {
                return ResourceManager.GetString("CsvImport_NoPeopleImported", resourceCulture);
            }
        }
        
        public static string CsvImport_NumClubsImported {
            get {
                return ResourceManager.GetString("CsvImport_NumClubsImported", resourceCulture);
            }
        }
        
        public static string CsvImport_NumPeopleImported {
            get {
                return ResourceManager.GetString("CsvImport_NumPeopleImported", resourceCulture);
            }
        }
        
        public static string CsvImport_OverwriteFormat {
            get {
                return ResourceManager.GetString("CsvImport_OverwriteFormat", resourceCulture);
            }
        }
        
        public static string CsvImport_Success {
            get {
                return ResourceManager.GetString("CsvImport_Success", resourceCulture);
            }
        }
        
        public static string CsvImport_UnableToLoad {
            get {
                return ResourceManager.GetString("CsvImport_UnableToLoad", resourceCulture);
            }
        }
        
        public static string CsvImport_Warnings {
            get {
                return ResourceManager.GetString("CsvImport_Warnings", resourceCulture);
            }
        }
        
        public static string CsvImport_WarningsAndErrors {
            get {
                return ResourceManager.GetString("CsvImport_WarningsAndErrors", resourceCulture);
            }
        }
        
        public static string DBSync_UpdatingClubs {
            get {
                return ResourceManager.GetString("DBSync_UpdatingClubs", resourceCulture);
            }
        }
        
        public static string DBSync_UpdatingPeople {
            get {
                return ResourceManager.GetString("DBSync_UpdatingPeople", resourceCulture);
            }
        }
        
        public static string DEView_All {
            get {
                return ResourceManager.GetString("DEView_All", resourceCulture);
            }
        }
        
        public static string DEView_AllTables {
            get {
                return ResourceManager.GetString("DEView_AllTables", resourceCulture);
            }
        }
        
        public static string DEView_APF16_11to12 {
            get {
                return ResourceManager.GetString("DEView_APF16_11to12", resourceCulture);
            }
        }
        
        public static string DEView_APF16_11to14 {
            get {
                return ResourceManager.GetString("DEView_APF16_11to14", resourceCulture);
            }
        }
        
        public static string DEView_APF16_11to16 {
            get {
                return ResourceManager.GetString("DEView_APF16_11to16", resourceCulture);
            }
        }
        
        public static string DEView_APF16_3to8 {
            get {
                return ResourceManager.GetString("DEView_APF16_3to8", resourceCulture);
            }
        }
        
        public static string DEView_APF16_PrimaryTable {
            get {
                return ResourceManager.GetString("DEView_APF16_PrimaryTable", resourceCulture);
            }
        }
        
        public static string DEView_APF8_FenceOff {
            get {
                return ResourceManager.GetString("DEView_APF8_FenceOff", resourceCulture);
            }
        }
        
        public static string DEView_APF8_FenceOff7th {
            get {
                return ResourceManager.GetString("DEView_APF8_FenceOff7th", resourceCulture);
            }
        }
        
        public static string DEView_APF8_PrimaryTable {
            get {
                return ResourceManager.GetString("DEView_APF8_PrimaryTable", resourceCulture);
            }
        }
        
        public static string DEView_BottomHalf {
            get {
                return ResourceManager.GetString("DEView_BottomHalf", resourceCulture);
            }
        }
        
        public static string DEView_Final {
            get {
                return ResourceManager.GetString("DEView_Final", resourceCulture);
            }
        }
        
        public static string DEView_FirstQuarter {
            get {
                return ResourceManager.GetString("DEView_FirstQuarter", resourceCulture);
            }
        }
        
        public static string DEView_FourthQuarter {
            get {
                return ResourceManager.GetString("DEView_FourthQuarter", resourceCulture);
            }
        }
        
        public static string DEView_FromTable {
            get {
                return ResourceManager.GetString("DEView_FromTable", resourceCulture);
            }
        }
        
        public static string DEView_LowerHalf {
            get {
                return ResourceManager.GetString("DEView_LowerHalf", resourceCulture);
            }
        }
        
        public static string DEView_Rep16_Final8 {
            get {
                return ResourceManager.GetString("DEView_Rep16_Final8", resourceCulture);
            }
        }
        
        public static string DEView_Rep16_PrimaryTable {
            get {
                return ResourceManager.GetString("DEView_Rep16_PrimaryTable", resourceCulture);
            }
        }
        
        public static string DEView_Rep16_TableOf8 {
            get {
                return ResourceManager.GetString("DEView_Rep16_TableOf8", resourceCulture);
            }
        }
        
        public static string DEView_Rep32_Final8 {
            get {
                return ResourceManager.GetString("DEView_Rep32_Final8", resourceCulture);
            }
        }
        
        public static string DEView_Rep32_PrimaryTable {
            get {
                return ResourceManager.GetString("DEView_Rep32_PrimaryTable", resourceCulture);
            }
        }
        
        public static string DEView_Rep32_Second16 {
            get {
                return ResourceManager.GetString("DEView_Rep32_Second16", resourceCulture);
            }
        }
        
        public static string DEView_Rep32_Third8 {
            get {
                return ResourceManager.GetString("DEView_Rep32_Third8", resourceCulture);
            }
        }
        
        public static string DEView_SecondQuarter {
            get {
                return ResourceManager.GetString("DEView_SecondQuarter", resourceCulture);
            }
        }
        
        public static string DEView_ThirdQuarter {
            get {
                return ResourceManager.GetString("DEView_ThirdQuarter", resourceCulture);
            }
        }
        
        public static string DEView_TopHalf {
            get {
                return ResourceManager.GetString("DEView_TopHalf", resourceCulture);
            }
        }
        
        public static string DEView_UpperHalf {
            get {
                return ResourceManager.GetString("DEView_UpperHalf", resourceCulture);
            }
        }
        
        public static string DualMeetRoundControl_AwayTimeouts {
            get {
                return ResourceManager.GetString("DualMeetRoundControl_AwayTimeouts", resourceCulture);
            }
        }
        
        public static string DualMeetRoundControl_HomeTimeouts {
            get {
                return ResourceManager.GetString("DualMeetRoundControl_HomeTimeouts", resourceCulture);
            }
        }
        
        public static string DualMeetRoundControl_PrintScoreSheet {
            get {
                return ResourceManager.GetString("DualMeetRoundControl_PrintScoreSheet", resourceCulture);
            }
        }
        
        public static string DualMeetRoundControl_PrintWeaponSheets {
            get {
                return ResourceManager.GetString("DualMeetRoundControl_PrintWeaponSheets", resourceCulture);
            }
        }
        
        public static string DualScreenConfirmCheckInForm_Birthyear {
            get {
                return ResourceManager.GetString("DualScreenConfirmCheckInForm_Birthyear", resourceCulture);
            }
        }
        
        public static string DualScreenConfirmCheckInForm_PointRank {
            get {
                return ResourceManager.GetString("DualScreenConfirmCheckInForm_PointRank", resourceCulture);
            }
        }
        
        public static string EditClubForm_Abbr {
            get {
                return ResourceManager.GetString("EditClubForm_Abbr", resourceCulture);
            }
        }
        
        public static string EditClubForm_ClubMembersTitle {
            get {
                return ResourceManager.GetString("EditClubForm_ClubMembersTitle", resourceCulture);
            }
        }
        
        public static string EditClubForm_ClubName {
            get {
                return ResourceManager.GetString("EditClubForm_ClubName", resourceCulture);
            }
        }
        
        public static string EditClubForm_Country {
            get {
                return ResourceManager.GetString("EditClubForm_Country", resourceCulture);
            }
        }
        
        public static string EditClubForm_Div {
            get {
                return ResourceManager.GetString("EditClubForm_Div", resourceCulture);
            }
        }
        
        public static string EditClubForm_ExpDate {
            get {
                return ResourceManager.GetString("EditClubForm_ExpDate", resourceCulture);
            }
        }
        
        public static string EditClubForm_ListMembers {
            get {
                return ResourceManager.GetString("EditClubForm_ListMembers", resourceCulture);
            }
        }
        
        public static string EditClubForm_Location {
            get {
                return ResourceManager.GetString("EditClubForm_Location", resourceCulture);
            }
        }
        
        public static string EditClubForm_MemNum {
            get {
                return ResourceManager.GetString("EditClubForm_MemNum", resourceCulture);
            }
        }
        
        public static string EditClubForm_NoMembers {
            get {
                return ResourceManager.GetString("EditClubForm_NoMembers", resourceCulture);
            }
        }
        
        public static string EditClubForm_Title {
            get {
                return ResourceManager.GetString("EditClubForm_Title", resourceCulture);
            }
        }
        
        public static string EditElimBoutScoreForm_Bottom {
            get {
                return ResourceManager.GetString("EditElimBoutScoreForm_Bottom", resourceCulture);
            }
        }
        
        public static string EditElimBoutScoreForm_BoutXofY {
            get {
                return ResourceManager.GetString("EditElimBoutScoreForm_BoutXofY", resourceCulture);
            }
        }
        
        public static string EditElimBoutScoreForm_ChangeScoresCaption {
            get {
                return ResourceManager.GetString("EditElimBoutScoreForm_ChangeScoresCaption", resourceCulture);
            }
        }
        
        public static string EditElimBoutScoreForm_ClearScoresCaption {
            get {
                return ResourceManager.GetString("EditElimBoutScoreForm_ClearScoresCaption", resourceCulture);
            }
        }
        
        public static string EditElimBoutScoreForm_ConfirmClear {
            get {
                return ResourceManager.GetString("EditElimBoutScoreForm_ConfirmClear", resourceCulture);
            }
        }
        
        public static string EditElimBoutScoreForm_ConfirmClearRep16_D {
            get {
                return ResourceManager.GetString("EditElimBoutScoreForm_ConfirmClearRep16_D", resourceCulture);
            }
        }
        
        public static string EditElimBoutScoreForm_ConfirmClearRep16_DE {
            get {
                return ResourceManager.GetString("EditElimBoutScoreForm_ConfirmClearRep16_DE", resourceCulture);
            }
        }
        
        public static string EditElimBoutScoreForm_ConfirmClearRep16_E {
            get {
                return ResourceManager.GetString("EditElimBoutScoreForm_ConfirmClearRep16_E", resourceCulture);
            }
        }
        
        public static string EditElimBoutScoreForm_ConfirmClearRep32_E {
            get {
                return ResourceManager.GetString("EditElimBoutScoreForm_ConfirmClearRep32_E", resourceCulture);
            }
        }
        
        public static string EditElimBoutScoreForm_ConfirmClearRep32_EG {
            get {
                return ResourceManager.GetString("EditElimBoutScoreForm_ConfirmClearRep32_EG", resourceCulture);
            }
        }
        
        public static string EditElimBoutScoreForm_ConfirmClearRep32_G {
            get {
                return ResourceManager.GetString("EditElimBoutScoreForm_ConfirmClearRep32_G", resourceCulture);
            }
        }
        
        public static string EditElimBoutScoreForm_ConfirmClearRep32_HIJ {
            get {
                return ResourceManager.GetString("EditElimBoutScoreForm_ConfirmClearRep32_HIJ", resourceCulture);
            }
        }
        
        public static string EditElimBoutScoreForm_ConfirmReseedRep32_E {
            get {
                return ResourceManager.GetString("EditElimBoutScoreForm_ConfirmReseedRep32_E", resourceCulture);
            }
        }
        
        public static string EditElimBoutScoreForm_ConfirmReseedRep32_EG {
            get {
                return ResourceManager.GetString("EditElimBoutScoreForm_ConfirmReseedRep32_EG", resourceCulture);
            }
        }
        
        public static string EditElimBoutScoreForm_ConfirmReseedRep32_G {
            get {
                return ResourceManager.GetString("EditElimBoutScoreForm_ConfirmReseedRep32_G", resourceCulture);
            }
        }
        
        public static string EditElimBoutScoreForm_ConfirmReseedRep32_HIJ {
            get {
                return ResourceManager.GetString("EditElimBoutScoreForm_ConfirmReseedRep32_HIJ", resourceCulture);
            }
        }
        
        public static string EditElimBoutScoreForm_ConfirmSetRep16_D {
            get {
                return ResourceManager.GetString("EditElimBoutScoreForm_ConfirmSetRep16_D", resourceCulture);
            }
        }
        
        public static string EditElimBoutScoreForm_ConfirmSetRep16_DE {
            get {
                return ResourceManager.GetString("EditElimBoutScoreForm_ConfirmSetRep16_DE", resourceCulture);
            }
        }
        
        public static string EditElimBoutScoreForm_ConfirmSetRep16_E {
            get {
                return ResourceManager.GetString("EditElimBoutScoreForm_ConfirmSetRep16_E", resourceCulture);
            }
        }
        
        public static string EditElimBoutScoreForm_Excluded {
            get {
                return ResourceManager.GetString("EditElimBoutScoreForm_Excluded", resourceCulture);
            }
        }
        
        public static string EditElimBoutScoreForm_LoserTo {
            get {
                return ResourceManager.GetString("EditElimBoutScoreForm_LoserTo", resourceCulture);
            }
        }
        
        public static string EditElimBoutScoreForm_Top {
            get {
                return ResourceManager.GetString("EditElimBoutScoreForm_Top", resourceCulture);
            }
        }
        
        public static string EditElimBoutScoreForm_WinnerTo {
            get {
                return ResourceManager.GetString("EditElimBoutScoreForm_WinnerTo", resourceCulture);
            }
        }
        
        public static string EditElimBoutScoreForm_Withdrew {
            get {
                return ResourceManager.GetString("EditElimBoutScoreForm_Withdrew", resourceCulture);
            }
        }
        
        public static string EditFeedForm_Absent_competitor_lists {
            get {
                return ResourceManager.GetString("EditFeedForm_Absent_competitor_lists", resourceCulture);
            }
        }
        
        public static string EditFeedForm_Announcements {
            get {
                return ResourceManager.GetString("EditFeedForm_Announcements", resourceCulture);
            }
        }
        
        public static string EditFeedForm_Competitor_check_in_lists {
            get {
                return ResourceManager.GetString("EditFeedForm_Competitor_check_in_lists", resourceCulture);
            }
        }
        
        public static string EditFeedForm_Current_round_seedings {
            get {
                return ResourceManager.GetString("EditFeedForm_Current_round_seedings", resourceCulture);
            }
        }
        
        public static string EditFeedForm_DE_strip_assignments {
            get {
                return ResourceManager.GetString("EditFeedForm_DE_strip_assignments", resourceCulture);
            }
        }
        
        public static string EditFeedForm_Elimination_tableaus {
            get {
                return ResourceManager.GetString("EditFeedForm_Elimination_tableaus", resourceCulture);
            }
        }
        
        public static string EditFeedForm_FeedName {
            get {
                return ResourceManager.GetString("EditFeedForm_FeedName", resourceCulture);
            }
        }
        
        public static string EditFeedForm_Final_results {
            get {
                return ResourceManager.GetString("EditFeedForm_Final_results", resourceCulture);
            }
        }
        
        public static string EditFeedForm_High {
            get {
                return ResourceManager.GetString("EditFeedForm_High", resourceCulture);
            }
        }
        
        public static string EditFeedForm_Low {
            get {
                return ResourceManager.GetString("EditFeedForm_Low", resourceCulture);
            }
        }
        
        public static string EditFeedForm_Medium {
            get {
                return ResourceManager.GetString("EditFeedForm_Medium", resourceCulture);
            }
        }
        
        public static string EditFeedForm_Pool_scores {
            get {
                return ResourceManager.GetString("EditFeedForm_Pool_scores", resourceCulture);
            }
        }
        
        public static string EditFeedForm_Pool_strip_assignments {
            get {
                return ResourceManager.GetString("EditFeedForm_Pool_strip_assignments", resourceCulture);
            }
        }
        
        public static string EditFeedForm_Preliminary_seedings {
            get {
                return ResourceManager.GetString("EditFeedForm_Preliminary_seedings", resourceCulture);
            }
        }
        
        public static string EditFeedForm_Results_so_far {
            get {
                return ResourceManager.GetString("EditFeedForm_Results_so_far", resourceCulture);
            }
        }
        
        public static string EditFeedRulesForm_after {
            get {
                return ResourceManager.GetString("EditFeedRulesForm_after", resourceCulture);
            }
        }
        
        public static string EditFeedRulesForm_CloseReg {
            get {
                return ResourceManager.GetString("EditFeedRulesForm_CloseReg", resourceCulture);
            }
        }
        
        public static string EditFeedRulesForm_EventFinished {
            get {
                return ResourceManager.GetString("EditFeedRulesForm_EventFinished", resourceCulture);
            }
        }
        
        public static string EditFeedRulesForm_Hide {
            get {
                return ResourceManager.GetString("EditFeedRulesForm_Hide", resourceCulture);
            }
        }
        
        public static string EditFeedRulesForm_PriHigh {
            get {
                return ResourceManager.GetString("EditFeedRulesForm_PriHigh", resourceCulture);
            }
        }
        
        public static string EditFeedRulesForm_PriLow {
            get {
                return ResourceManager.GetString("EditFeedRulesForm_PriLow", resourceCulture);
            }
        }
        
        public static string EditFeedRulesForm_PriMedium {
            get {
                return ResourceManager.GetString("EditFeedRulesForm_PriMedium", resourceCulture);
            }
        }
        
        public static string EditFeedRulesForm_PriorTo {
            get {
                return ResourceManager.GetString("EditFeedRulesForm_PriorTo", resourceCulture);
            }
        }
        
        public static string EditFeedRulesForm_PriUrgent {
            get {
                return ResourceManager.GetString("EditFeedRulesForm_PriUrgent", resourceCulture);
            }
        }
        
        public static string EditFeedRulesForm_RoundStart {
            get {
                return ResourceManager.GetString("EditFeedRulesForm_RoundStart", resourceCulture);
            }
        }
        
        public static string EditFeedRulesForm_Show {
            get {
                return ResourceManager.GetString("EditFeedRulesForm_Show", resourceCulture);
            }
        }
        
        public static string EditFeedRulesForm_ShowWhenAvail {
            get {
                return ResourceManager.GetString("EditFeedRulesForm_ShowWhenAvail", resourceCulture);
            }
        }
        
        public static string EditFeedRulesForm_Time15Min {
            get {
                return ResourceManager.GetString("EditFeedRulesForm_Time15Min", resourceCulture);
            }
        }
        
        public static string EditFeedRulesForm_Time1Hour {
            get {
                return ResourceManager.GetString("EditFeedRulesForm_Time1Hour", resourceCulture);
            }
        }
        
        public static string EditFeedRulesForm_Time24Hours {
            get {
                return ResourceManager.GetString("EditFeedRulesForm_Time24Hours", resourceCulture);
            }
        }
        
        public static string EditFeedRulesForm_Time2Hours {
            get {
                return ResourceManager.GetString("EditFeedRulesForm_Time2Hours", resourceCulture);
            }
        }
        
        public static string EditFeedRulesForm_Time30Min {
            get {
                return ResourceManager.GetString("EditFeedRulesForm_Time30Min", resourceCulture);
            }
        }
        
        public static string EditFeedRulesForm_Time3Hours {
            get {
                return ResourceManager.GetString("EditFeedRulesForm_Time3Hours", resourceCulture);
            }
        }
        
        public static string EditFeedRulesForm_Time45Min {
            get {
                return ResourceManager.GetString("EditFeedRulesForm_Time45Min", resourceCulture);
            }
        }
        
        public static string EditFeedRulesForm_Time4Hours {
            get {
                return ResourceManager.GetString("EditFeedRulesForm_Time4Hours", resourceCulture);
            }
        }
        
        public static string EditFeedRulesForm_Time8Hours {
            get {
                return ResourceManager.GetString("EditFeedRulesForm_Time8Hours", resourceCulture);
            }
        }
        
        public static string EditFeedRulesForm_Time90Min {
            get {
                return ResourceManager.GetString("EditFeedRulesForm_Time90Min", resourceCulture);
            }
        }
        
        public static string EditFencerForm_AffiliationHeader {
            get {
                return ResourceManager.GetString("EditFencerForm_AffiliationHeader", resourceCulture);
            }
        }
        
        public static string EditFencerForm_Birthdate {
            get {
                return ResourceManager.GetString("EditFencerForm_Birthdate", resourceCulture);
            }
        }
        
        public static string EditFencerForm_ClassificationsHeader {
            get {
                return ResourceManager.GetString("EditFencerForm_ClassificationsHeader", resourceCulture);
            }
        }
        
        public static string EditFencerForm_Country {
            get {
                return ResourceManager.GetString("EditFencerForm_Country", resourceCulture);
            }
        }
        
        public static string EditFencerForm_Division {
            get {
                return ResourceManager.GetString("EditFencerForm_Division", resourceCulture);
            }
        }
        
        public static string EditFencerForm_ExpirationDate {
            get {
                return ResourceManager.GetString("EditFencerForm_ExpirationDate", resourceCulture);
            }
        }
        
        public static string EditFencerForm_FirstName {
            get {
                return ResourceManager.GetString("EditFencerForm_FirstName", resourceCulture);
            }
        }
        
        public static string EditFencerForm_FirstNameTooltip {
            get {
                return ResourceManager.GetString("EditFencerForm_FirstNameTooltip", resourceCulture);
            }
        }
        
        public static string EditFencerForm_Gender {
            get {
                return ResourceManager.GetString("EditFencerForm_Gender", resourceCulture);
            }
        }
        
        public static string EditFencerForm_LastName {
            get {
                return ResourceManager.GetString("EditFencerForm_LastName", resourceCulture);
            }
        }
        
        public static string EditFencerForm_LastNameToolTip {
            get {
                return ResourceManager.GetString("EditFencerForm_LastNameToolTip", resourceCulture);
            }
        }
        
        public static string EditFencerForm_MemberNum {
            get {
                return ResourceManager.GetString("EditFencerForm_MemberNum", resourceCulture);
            }
        }
        
        public static string EditFencerForm_MemberNumToolTip {
            get {
                return ResourceManager.GetString("EditFencerForm_MemberNumToolTip", resourceCulture);
            }
        }
        
        public static string EditFencerForm_Middle {
            get {
                return ResourceManager.GetString("EditFencerForm_Middle", resourceCulture);
            }
        }
        
        public static string EditFencerForm_MiddleToolTip {
            get {
                return ResourceManager.GetString("EditFencerForm_MiddleToolTip", resourceCulture);
            }
        }
        
        public static string EditFencerForm_NameHeader {
            get {
                return ResourceManager.GetString("EditFencerForm_NameHeader", resourceCulture);
            }
        }
        
        public static string EditFencerForm_NewClub {
            get {
                return ResourceManager.GetString("EditFencerForm_NewClub", resourceCulture);
            }
        }
        
        public static string EditFencerForm_NewPriClubToolTip {
            get {
                return ResourceManager.GetString("EditFencerForm_NewPriClubToolTip", resourceCulture);
            }
        }
        
        public static string EditFencerForm_Nickname {
            get {
                return ResourceManager.GetString("EditFencerForm_Nickname", resourceCulture);
            }
        }
        
        public static string EditFencerForm_NicknameToolTip {
            get {
                return ResourceManager.GetString("EditFencerForm_NicknameToolTip", resourceCulture);
            }
        }
        
        public static string EditFencerForm_PersonalHeader {
            get {
                return ResourceManager.GetString("EditFencerForm_PersonalHeader", resourceCulture);
            }
        }
        
        public static string EditFencerForm_PointRankings {
            get {
                return ResourceManager.GetString("EditFencerForm_PointRankings", resourceCulture);
            }
        }
        
        public static string EditFencerForm_PointRanksToolTip {
            get {
                return ResourceManager.GetString("EditFencerForm_PointRanksToolTip", resourceCulture);
            }
        }
    }
}
