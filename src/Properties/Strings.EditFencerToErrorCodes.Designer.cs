namespace ValneTix.UI.Properties {
    public partial class Strings {
        
        public static string EditFencerForm_PriClubToolTip {
            get {
                return ResourceManager.GetString("EditFencerForm_PriClubToolTip", resourceCulture);
            }
        }
        
        public static string EditFencerForm_PrimaryClub {
            get {
                return ResourceManager.GetString("EditFencerForm_PrimaryClub", resourceCulture);
            }
        }
        
        public static string EditFencerForm_SecClubToolTip {
            get {
                return ResourceManager.GetString("EditFencerForm_SecClubToolTip", resourceCulture);
            }
        }
        
        public static string EditFencerForm_SecondaryClub {
            get {
                return ResourceManager.GetString("EditFencerForm_SecondaryClub", resourceCulture);
            }
        }
        
        public static string EditFencerForm_Suffix {
            get {
                return ResourceManager.GetString("EditFencerForm_Suffix", resourceCulture);
            }
        }
        
        public static string EditFencerForm_SuffixTooltip {
            get {
                return ResourceManager.GetString("EditFencerForm_SuffixTooltip", resourceCulture);
            }
        }
        
        public static string EditFencerForm_Title {
            get {
                return ResourceManager.GetString("EditFencerForm_Title", resourceCulture);
            }
        }
        
        public static string EditPersonForm_WeaponClassifications {
            get {
                return ResourceManager.GetString("EditPersonForm_WeaponClassifications", resourceCulture);
            }
        }
        
        public static string EditPointListForm_Abbr {
            get {
                return ResourceManager.GetString("EditPointListForm_Abbr", resourceCulture);
            }
        }
        
        public static string EditPointListForm_Age {
            get {
                return ResourceManager.GetString("EditPointListForm_Age", resourceCulture);
            }
        }
        
        public static string EditPointListForm_Authority {
            get {
                return ResourceManager.GetString("EditPointListForm_Authority", resourceCulture);
            }
        }
        
        public static string EditPointListForm_Name {
            get {
                return ResourceManager.GetString("EditPointListForm_Name", resourceCulture);
            }
        }
        
        public static string EditPointListForm_Title {
            get {
                return ResourceManager.GetString("EditPointListForm_Title", resourceCulture);
            }
        }
        
        public static string EditPointListForm_TitleView {
            get {
                return ResourceManager.GetString("EditPointListForm_TitleView", resourceCulture);
            }
        }
        
        public static string EditPointRanksForm_EpeeRank {
            get {
                return ResourceManager.GetString("EditPointRanksForm_EpeeRank", resourceCulture);
            }
        }
        
        public static string EditPointRanksForm_FoilRank {
            get {
                return ResourceManager.GetString("EditPointRanksForm_FoilRank", resourceCulture);
            }
        }
        
        public static string EditPointRanksForm_Instructions {
            get {
                return ResourceManager.GetString("EditPointRanksForm_Instructions", resourceCulture);
            }
        }
        
        public static string EditPointRanksForm_PointList {
            get {
                return ResourceManager.GetString("EditPointRanksForm_PointList", resourceCulture);
            }
        }
        
        public static string EditPointRanksForm_SaberRank {
            get {
                return ResourceManager.GetString("EditPointRanksForm_SaberRank", resourceCulture);
            }
        }
        
        public static string EditPointRanksForm_Title {
            get {
                return ResourceManager.GetString("EditPointRanksForm_Title", resourceCulture);
            }
        }
        
        public static string EditPrefsForm_Preferences {
            get {
                return ResourceManager.GetString("EditPrefsForm_Preferences", resourceCulture);
            }
        }
        
        public static string EditPrefsForm_UnableToLoadImage {
            get {
                return ResourceManager.GetString("EditPrefsForm_UnableToLoadImage", resourceCulture);
            }
        }
        
        public static string EditRefereeForm_Affiliation {
            get {
                return ResourceManager.GetString("EditRefereeForm_Affiliation", resourceCulture);
            }
        }
        
        public static string EditRefereeForm_Birthdate {
            get {
                return ResourceManager.GetString("EditRefereeForm_Birthdate", resourceCulture);
            }
        }
        
        public static string EditRefereeForm_Country {
            get {
                return ResourceManager.GetString("EditRefereeForm_Country", resourceCulture);
            }
        }
        
        public static string EditRefereeForm_Division {
            get {
                return ResourceManager.GetString("EditRefereeForm_Division", resourceCulture);
            }
        }
        
        public static string EditRefereeForm_ExpirationDate {
            get {
                return ResourceManager.GetString("EditRefereeForm_ExpirationDate", resourceCulture);
            }
        }
        
        public static string EditRefereeForm_FirstName {
            get {
                return ResourceManager.GetString("EditRefereeForm_FirstName", resourceCulture);
            }
        }
        
        public static string EditRefereeForm_Gender {
            get {
                return ResourceManager.GetString("EditRefereeForm_Gender", resourceCulture);
            }
        }
        
        public static string EditRefereeForm_LastName {
            get {
                return ResourceManager.GetString("EditRefereeForm_LastName", resourceCulture);
            }
        }
        
        public static string EditRefereeForm_MemberNum {
            get {
                return ResourceManager.GetString("EditRefereeForm_MemberNum", resourceCulture);
            }
        }
        
        public static string EditRefereeForm_MiddleName {
            get {
                return ResourceManager.GetString("EditRefereeForm_MiddleName", resourceCulture);
            }
        }
        
        public static string EditRefereeForm_Name {
            get {
                return ResourceManager.GetString("EditRefereeForm_Name", resourceCulture);
            }
        }
        
        public static string EditRefereeForm_NewClubButton {
            get {
                return ResourceManager.GetString("EditRefereeForm_NewClubButton", resourceCulture);
            }
        }
        
        public static string EditRefereeForm_Nickname {
            get {
                return ResourceManager.GetString("EditRefereeForm_Nickname", resourceCulture);
            }
        }
        
        public static string EditRefereeForm_PersonalData {
            get {
                return ResourceManager.GetString("EditRefereeForm_PersonalData", resourceCulture);
            }
        }
        
        public static string EditRefereeForm_PrimaryClub {
            get {
                return ResourceManager.GetString("EditRefereeForm_PrimaryClub", resourceCulture);
            }
        }
        
        public static string EditRefereeForm_Ratings {
            get {
                return ResourceManager.GetString("EditRefereeForm_Ratings", resourceCulture);
            }
        }
        
        public static string EditRefereeForm_SecondaryClub {
            get {
                return ResourceManager.GetString("EditRefereeForm_SecondaryClub", resourceCulture);
            }
        }
        
        public static string EditRefereeForm_Suffix {
            get {
                return ResourceManager.GetString("EditRefereeForm_Suffix", resourceCulture);
            }
        }
        
        public static string EditRefereeForm_Title {
            get {
                return ResourceManager.GetString("EditRefereeForm_Title", resourceCulture);
            }
        }
        
        public static string EditRefereeForm_Unrated {
            get {
                return ResourceManager.GetString("EditRefereeForm_Unrated", resourceCulture);
            }
        }
        
        public static string EditTeamForm_AddMembers {
            get {
                return ResourceManager.GetString("EditTeamForm_AddMembers", resourceCulture);
            }
        }
        
        public static string EditTeamForm_AlreadyOnTeam {
            get {
                return ResourceManager.GetString("EditTeamForm_AlreadyOnTeam", resourceCulture);
            }
        }
        
        public static string EditTeamForm_AlreadyOnTeamTitle {
            get {
                return ResourceManager.GetString("EditTeamForm_AlreadyOnTeamTitle", resourceCulture);
            }
        }
        
        public static string EditTeamForm_CantChangeFencers {
            get {
                return ResourceManager.GetString("EditTeamForm_CantChangeFencers", resourceCulture);
            }
        }
        
        public static string EditTeamForm_Captain {
            get {
                return ResourceManager.GetString("EditTeamForm_Captain", resourceCulture);
            }
        }
        
        public static string EditTeamForm_Club {
            get {
                return ResourceManager.GetString("EditTeamForm_Club", resourceCulture);
            }
        }
        
        public static string EditTeamForm_Country {
            get {
                return ResourceManager.GetString("EditTeamForm_Country", resourceCulture);
            }
        }
        
        public static string EditTeamForm_DefaultTeamName {
            get {
                return ResourceManager.GetString("EditTeamForm_DefaultTeamName", resourceCulture);
            }
        }
        
        public static string EditTeamForm_Division {
            get {
                return ResourceManager.GetString("EditTeamForm_Division", resourceCulture);
            }
        }
        
        public static string EditTeamForm_Name {
            get {
                return ResourceManager.GetString("EditTeamForm_Name", resourceCulture);
            }
        }
        
        public static string EditTeamForm_NewClub {
            get {
                return ResourceManager.GetString("EditTeamForm_NewClub", resourceCulture);
            }
        }
        
        public static string EditTeamForm_NoCheckedForRemove {
            get {
                return ResourceManager.GetString("EditTeamForm_NoCheckedForRemove", resourceCulture);
            }
        }
        
        public static string EditTeamForm_RemoveChecked {
            get {
                return ResourceManager.GetString("EditTeamForm_RemoveChecked", resourceCulture);
            }
        }
        
        public static string EditTeamForm_TeamMembers {
            get {
                return ResourceManager.GetString("EditTeamForm_TeamMembers", resourceCulture);
            }
        }
        
        public static string EditTeamForm_Title {
            get {
                return ResourceManager.GetString("EditTeamForm_Title", resourceCulture);
            }
        }
        
        public static string EditTournamentForm_Authority {
            get {
                return ResourceManager.GetString("EditTournamentForm_Authority", resourceCulture);
            }
        }
        
        public static string EditTournamentForm_DefaultTournName {
            get {
                return ResourceManager.GetString("EditTournamentForm_DefaultTournName", resourceCulture);
            }
        }
        
        public static string EditTournamentForm_EndDate {
            get {
                return ResourceManager.GetString("EditTournamentForm_EndDate", resourceCulture);
            }
        }
        
        public static string EditTournamentForm_Instructions {
            get {
                return ResourceManager.GetString("EditTournamentForm_Instructions", resourceCulture);
            }
        }
        
        public static string EditTournamentForm_Location {
            get {
                return ResourceManager.GetString("EditTournamentForm_Location", resourceCulture);
            }
        }
        
        public static string EditTournamentForm_Name {
            get {
                return ResourceManager.GetString("EditTournamentForm_Name", resourceCulture);
            }
        }
        
        public static string EditTournamentForm_RegFee {
            get {
                return ResourceManager.GetString("EditTournamentForm_RegFee", resourceCulture);
            }
        }
        
        public static string EditTournamentForm_StartDate {
            get {
                return ResourceManager.GetString("EditTournamentForm_StartDate", resourceCulture);
            }
        }
        
        public static string EditTournamentForm_Title {
            get {
                return ResourceManager.GetString("EditTournamentForm_Title", resourceCulture);
            }
        }
        
        public static string EditTournamentForm_TournamentName {
            get {
                return ResourceManager.GetString("EditTournamentForm_TournamentName", resourceCulture);
            }
        }
        
        public static string Eligibility_BirthdateUnknown {
            get {
                return ResourceManager.GetString("Eligibility_BirthdateUnknown", resourceCulture);
            }
        }
        
        public static string Eligibility_Eligible {
            get {
                return ResourceManager.GetString("Eligibility_Eligible", resourceCulture);
            }
        }
        
        public static string Eligibility_Foreign {
            get {
                return ResourceManager.GetString("Eligibility_Foreign", resourceCulture);
            }
        }
        
        public static string Eligibility_InvaidRatingYear {
            get {
                return ResourceManager.GetString("Eligibility_InvaidRatingYear", resourceCulture);
            }
        }
        
        public static string Eligibility_NoDivision {
            get {
                return ResourceManager.GetString("Eligibility_NoDivision", resourceCulture);
            }
        }
        
        public static string Eligibility_RatingToHigh {
            get {
                return ResourceManager.GetString("Eligibility_RatingToHigh", resourceCulture);
            }
        }
        
        public static string Eligibility_RatingTooLow {
            get {
                return ResourceManager.GetString("Eligibility_RatingTooLow", resourceCulture);
            }
        }
        
        public static string Eligibility_TooOld {
            get {
                return ResourceManager.GetString("Eligibility_TooOld", resourceCulture);
            }
        }
        
        public static string Eligibility_TooYoung {
            get {
                return ResourceManager.GetString("Eligibility_TooYoung", resourceCulture);
            }
        }
        
        public static string Eligibility_WrongGender {
            get {
                return ResourceManager.GetString("Eligibility_WrongGender", resourceCulture);
            }
        }
        
        public static string EligibilityFormatter_BirthdateUnknown {
            get {
                return ResourceManager.GetString("EligibilityFormatter_BirthdateUnknown", resourceCulture);
            }
        }
        
        public static string EligibilityFormatter_Eligible {
            get {
                return ResourceManager.GetString("EligibilityFormatter_Eligible", resourceCulture);
            }
        }
        
        public static string EligibilityFormatter_NotUSA {
            get {
                return ResourceManager.GetString("EligibilityFormatter_NotUSA", resourceCulture);
            }
        }
        
        public static string EligibilityFormatter_RatingTooHigh {
            get {
                return ResourceManager.GetString("EligibilityFormatter_RatingTooHigh", resourceCulture);
            }
        }
        
        public static string EligibilityFormatter_RatingTooLow {
            get {
                return ResourceManager.GetString("EligibilityFormatter_RatingTooLow", resourceCulture);
            }
        }
        
        public static string EligibilityFormatter_TooOld {
            get {
                return ResourceManager.GetString("EligibilityFormatter_TooOld", resourceCulture);
            }
        }
        
        public static string EligibilityFormatter_TooYoung {
            get {
                return ResourceManager.GetString("EligibilityFormatter_TooYoung", resourceCulture);
            }
        }
        
        public static string EligibilityFormatter_WrongGender {
            get {
                return ResourceManager.GetString("EligibilityFormatter_WrongGender", resourceCulture);
            }
        }
        
        public static string ElimBoutOptionsForm_TeamMatchName {
            get {
                return ResourceManager.GetString("ElimBoutOptionsForm_TeamMatchName", resourceCulture);
            }
        }
        
        public static string ElimBoutOptionsForm_ViewMatchScores {
            get {
                return ResourceManager.GetString("ElimBoutOptionsForm_ViewMatchScores", resourceCulture);
            }
        }
        
        public static string ElimBoutPrintingForm_Bout {
            get {
                return ResourceManager.GetString("ElimBoutPrintingForm_Bout", resourceCulture);
            }
        }
        
        public static string ElimBoutPrintingForm_BoutID {
            get {
                return ResourceManager.GetString("ElimBoutPrintingForm_BoutID", resourceCulture);
            }
        }
        
        public static string ElimBoutPrintingForm_PrintMultiBout {
            get {
                return ResourceManager.GetString("ElimBoutPrintingForm_PrintMultiBout", resourceCulture);
            }
        }
        
        public static string ElimBoutPrintingForm_PrintNoBouts {
            get {
                return ResourceManager.GetString("ElimBoutPrintingForm_PrintNoBouts", resourceCulture);
            }
        }
        
        public static string ElimBoutPrintingForm_PrintOneBout {
            get {
                return ResourceManager.GetString("ElimBoutPrintingForm_PrintOneBout", resourceCulture);
            }
        }
        
        public static string ElimBoutPrintingForm_ToBeDetermined {
            get {
                return ResourceManager.GetString("ElimBoutPrintingForm_ToBeDetermined", resourceCulture);
            }
        }
        
        public static string ElimBoutScoreSheetPrintDoc_BoutScoresheets {
            get {
                return ResourceManager.GetString("ElimBoutScoreSheetPrintDoc_BoutScoresheets", resourceCulture);
            }
        }
        
        public static string ElimBoutScoreSheetRendererBase_Bottom {
            get {
                return ResourceManager.GetString("ElimBoutScoreSheetRendererBase_Bottom", resourceCulture);
            }
        }
        
        public static string ElimBoutScoreSheetRendererBase_BoutIDNum {
            get {
                return ResourceManager.GetString("ElimBoutScoreSheetRendererBase_BoutIDNum", resourceCulture);
            }
        }
        
        public static string ElimBoutScoreSheetRendererBase_LoserTo {
            get {
                return ResourceManager.GetString("ElimBoutScoreSheetRendererBase_LoserTo", resourceCulture);
            }
        }
        
        public static string ElimBoutScoreSheetRendererBase_MatchScores {
            get {
                return ResourceManager.GetString("ElimBoutScoreSheetRendererBase_MatchScores", resourceCulture);
            }
        }
        
        public static string ElimBoutScoreSheetRendererBase_of {
            get {
                return ResourceManager.GetString("ElimBoutScoreSheetRendererBase_of", resourceCulture);
            }
        }
        
        public static string ElimBoutScoreSheetRendererBase_Score {
            get {
                return ResourceManager.GetString("ElimBoutScoreSheetRendererBase_Score", resourceCulture);
            }
        }
        
        public static string ElimBoutScoreSheetRendererBase_Top {
            get {
                return ResourceManager.GetString("ElimBoutScoreSheetRendererBase_Top", resourceCulture);
            }
        }
        
        public static string ElimBoutScoreSheetRendererBase_WinnerTo {
            get {
                return ResourceManager.GetString("ElimBoutScoreSheetRendererBase_WinnerTo", resourceCulture);
            }
        }
        
        public static string EliminationControl_ActiveBouts {
            get {
                return ResourceManager.GetString("EliminationControl_ActiveBouts", resourceCulture);
            }
        }
        
        public static string EliminationControl_NoBouts {
            get {
                return ResourceManager.GetString("EliminationControl_NoBouts", resourceCulture);
            }
        }
        
        public static string EliminationControl_NoneString {
            get {
                return ResourceManager.GetString("EliminationControl_NoneString", resourceCulture);
            }
        }
        
        public static string EliminationControl_NoCompsToSwap {
            get {
                return ResourceManager.GetString("EliminationControl_NoCompsToSwap", resourceCulture);
            }
        }
        
        public static string EliminationControl_PrintBouts {
            get {
                return ResourceManager.GetString("EliminationControl_PrintBouts", resourceCulture);
            }
        }
        
        public static string EliminationControl_RandomScores {
            get {
                return ResourceManager.GetString("EliminationControl_RandomScores", resourceCulture);
            }
        }
        
        public static string EliminationControl_RandomScoresTitle {
            get {
                return ResourceManager.GetString("EliminationControl_RandomScoresTitle", resourceCulture);
            }
        }
        
        public static string EliminationControl_RemvoeFenceOff {
            get {
                return ResourceManager.GetString("EliminationControl_RemvoeFenceOff", resourceCulture);
            }
        }
        
        public static string EliminationControl_RemvoeFenceOffTitle {
            get {
                return ResourceManager.GetString("EliminationControl_RemvoeFenceOffTitle", resourceCulture);
            }
        }
        
        public static string EliminationControl_SwapCompetitors {
            get {
                return ResourceManager.GetString("EliminationControl_SwapCompetitors", resourceCulture);
            }
        }
        
        public static string EliminationControl_TeamMatchName {
            get {
                return ResourceManager.GetString("EliminationControl_TeamMatchName", resourceCulture);
            }
        }
        
        public static string ElimScore2of3Control_ExtraScoreTitle {
            get {
                return ResourceManager.GetString("ElimScore2of3Control_ExtraScoreTitle", resourceCulture);
            }
        }
        
        public static string ElimScore2of3Control_InvalidScore1 {
            get {
                return ResourceManager.GetString("ElimScore2of3Control_InvalidScore1", resourceCulture);
            }
        }
        
        public static string ElimScore2of3Control_InvalidScore2 {
            get {
                return ResourceManager.GetString("ElimScore2of3Control_InvalidScore2", resourceCulture);
            }
        }
        
        public static string ElimScore2of3Control_InvalidScore3 {
            get {
                return ResourceManager.GetString("ElimScore2of3Control_InvalidScore3", resourceCulture);
            }
        }
        
        public static string ElimScore2of3Control_InvalidScore4 {
            get {
                return ResourceManager.GetString("ElimScore2of3Control_InvalidScore4", resourceCulture);
            }
        }
        
        public static string ElimScore2of3Control_InvalidScore5 {
            get {
                return ResourceManager.GetString("ElimScore2of3Control_InvalidScore5", resourceCulture);
            }
        }
        
        public static string ElimScore2of3Control_InvalidScoreTitle {
            get {
                return ResourceManager.GetString("ElimScore2of3Control_InvalidScoreTitle", resourceCulture);
            }
        }
        
        public static string ElimScore2of3Control_MissingScore {
            get {
                return ResourceManager.GetString("ElimScore2of3Control_MissingScore", resourceCulture);
            }
        }
        
        public static string ElimScoreControlBase_NoSignature {
            get {
                return ResourceManager.GetString("ElimScoreControlBase_NoSignature", resourceCulture);
            }
        }
        
        public static string ElimScoreControlBase_ValidScoreRange {
            get {
                return ResourceManager.GetString("ElimScoreControlBase_ValidScoreRange", resourceCulture);
            }
        }
        
        public static string ElimScoreSingleControl_InvalidScore {
            get {
                return ResourceManager.GetString("ElimScoreSingleControl_InvalidScore", resourceCulture);
            }
        }
        
        public static string ElimScoreSingleControl_InvalidScoreTitle {
            get {
                return ResourceManager.GetString("ElimScoreSingleControl_InvalidScoreTitle", resourceCulture);
            }
        }
        
        public static string ElimStripAssignmentReport_Name {
            get {
                return ResourceManager.GetString("ElimStripAssignmentReport_Name", resourceCulture);
            }
        }
        
        public static string ElimStripAssignmentReport_StripNum {
            get {
                return ResourceManager.GetString("ElimStripAssignmentReport_StripNum", resourceCulture);
            }
        }
        
        public static string ElimStripAssignmentReport_Time {
            get {
                return ResourceManager.GetString("ElimStripAssignmentReport_Time", resourceCulture);
            }
        }
        
        public static string ElimStripAssignmentReport_Title {
            get {
                return ResourceManager.GetString("ElimStripAssignmentReport_Title", resourceCulture);
            }
        }
        
        public static string ElimTreePrintDocument_EliminationTableau {
            get {
                return ResourceManager.GetString("ElimTreePrintDocument_EliminationTableau", resourceCulture);
            }
        }
        
        public static string ElimTreePrinter_AllPlacesFencedPrimaryTable {
            get {
                return ResourceManager.GetString("ElimTreePrinter_AllPlacesFencedPrimaryTable", resourceCulture);
            }
        }
        
        public static string ElimTreePrinter_AllTables {
            get {
                return ResourceManager.GetString("ElimTreePrinter_AllTables", resourceCulture);
            }
        }
        
        public static string ElimTreePrinter_FenceOffF {
            get {
                return ResourceManager.GetString("ElimTreePrinter_FenceOffF", resourceCulture);
            }
        }
        
        public static string ElimTreePrinter_FenceOffFG {
            get {
                return ResourceManager.GetString("ElimTreePrinter_FenceOffFG", resourceCulture);
            }
        }
        
        public static string ElimTreePrinter_Landscape4 {
            get {
                return ResourceManager.GetString("ElimTreePrinter_Landscape4", resourceCulture);
            }
        }
        
        public static string ElimTreePrinter_Landscape8 {
            get {
                return ResourceManager.GetString("ElimTreePrinter_Landscape8", resourceCulture);
            }
        }
        
        public static string ElimTreePrinter_Places11to12 {
            get {
                return ResourceManager.GetString("ElimTreePrinter_Places11to12", resourceCulture);
            }
        }
        
        public static string ElimTreePrinter_Places11to14 {
            get {
                return ResourceManager.GetString("ElimTreePrinter_Places11to14", resourceCulture);
            }
        }
        
        public static string ElimTreePrinter_Places11to16 {
            get {
                return ResourceManager.GetString("ElimTreePrinter_Places11to16", resourceCulture);
            }
        }
        
        public static string ElimTreePrinter_Places3to8 {
            get {
                return ResourceManager.GetString("ElimTreePrinter_Places3to8", resourceCulture);
            }
        }
        
        public static string ElimTreePrinter_Portrait {
            get {
                return ResourceManager.GetString("ElimTreePrinter_Portrait", resourceCulture);
            }
        }
        
        public static string ElimTreePrinter_PrimaryTable16 {
            get {
                return ResourceManager.GetString("ElimTreePrinter_PrimaryTable16", resourceCulture);
            }
        }
        
        public static string ElimTreePrinter_Rep16Final8 {
            get {
                return ResourceManager.GetString("ElimTreePrinter_Rep16Final8", resourceCulture);
            }
        }
        
        public static string ElimTreePrinter_Rep16PrimaryTable {
            get {
                return ResourceManager.GetString("ElimTreePrinter_Rep16PrimaryTable", resourceCulture);
            }
        }
        
        public static string ElimTreePrinter_Rep16TableD {
            get {
                return ResourceManager.GetString("ElimTreePrinter_Rep16TableD", resourceCulture);
            }
        }
        
        public static string ElimTreePrinter_Rep32Final8 {
            get {
                return ResourceManager.GetString("ElimTreePrinter_Rep32Final8", resourceCulture);
            }
        }
        
        public static string ElimTreePrinter_Rep32TableOf16 {
            get {
                return ResourceManager.GetString("ElimTreePrinter_Rep32TableOf16", resourceCulture);
            }
        }
        
        public static string ElimTreePrinter_Rep32TableOf32 {
            get {
                return ResourceManager.GetString("ElimTreePrinter_Rep32TableOf32", resourceCulture);
            }
        }
        
        public static string ElimTreePrinter_Rep32TableOf8 {
            get {
                return ResourceManager.GetString("ElimTreePrinter_Rep32TableOf8", resourceCulture);
            }
        }
        
        public static string ElimTreePrinter_SizeHuge {
            get {
                return ResourceManager.GetString("ElimTreePrinter_SizeHuge", resourceCulture);
            }
        }
        
        public static string ElimTreePrinter_SizeLarge {
            get {
                return ResourceManager.GetString("ElimTreePrinter_SizeLarge", resourceCulture);
            }
        }
        
        public static string ElimTreePrinter_SizeNormal {
            get {
                return ResourceManager.GetString("ElimTreePrinter_SizeNormal", resourceCulture);
            }
        }
        
        public static string ElimTreePrinter_SizeSmall {
            get {
                return ResourceManager.GetString("ElimTreePrinter_SizeSmall", resourceCulture);
            }
        }
        
        public static string ElimTreePrinter_SizeTiny {
            get {
                return ResourceManager.GetString("ElimTreePrinter_SizeTiny", resourceCulture);
            }
        }
        
        public static string ElimTreePrinter_TableOf {
            get {
                return ResourceManager.GetString("ElimTreePrinter_TableOf", resourceCulture);
            }
        }
        
        public static string EnterLicenseForm_Continue {
            get {
                return ResourceManager.GetString("EnterLicenseForm_Continue", resourceCulture);
            }
        }
        
        public static string EnterLicenseForm_InvalidLicense1 {
            get {
                return ResourceManager.GetString("EnterLicenseForm_InvalidLicense1", resourceCulture);
            }
        }
        
        public static string EnterLicenseForm_InvalidLicense2 {
            get {
                return ResourceManager.GetString("EnterLicenseForm_InvalidLicense2", resourceCulture);
            }
        }
        
        public static string EnterLicenseForm_InvalidLicenseCaption {
            get {
                return ResourceManager.GetString("EnterLicenseForm_InvalidLicenseCaption", resourceCulture);
            }
        }
        
        public static string EnterLicenseForm_LicenseAccepted {
            get {
                return ResourceManager.GetString("EnterLicenseForm_LicenseAccepted", resourceCulture);
            }
        }
        
        public static string EnterLicenseForm_ValidLicense {
            get {
                return ResourceManager.GetString("EnterLicenseForm_ValidLicense", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_A_club_abbreviation_must_be_provided_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_A_club_abbreviation_must_be_provided_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_A_club_in_the_file_is_missing_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_A_club_in_the_file_is_missing_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_A_club_name_must_be_provided_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_A_club_name_must_be_provided_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_A_first_name_must_be_provided_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_A_first_name_must_be_provided_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_A_last_name_must_be_provided_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_A_last_name_must_be_provided_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_A_name_must_be_specified_for_the_point_list_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_A_name_must_be_specified_for_the_point_list_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_A_person_in_file_is_missing_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_A_person_in_file_is_missing_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_A_tournament_name_must_be_specified_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_A_tournament_name_must_be_specified_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_A_transaction_has_not_been_ended_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_A_transaction_has_not_been_ended_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Access_denied__Invalid_username_or_password_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Access_denied__Invalid_username_or_password_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Already_in_an_a_transaction {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Already_in_an_a_transaction", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_An_abbreviation_must_be_specified_for_the_point_list_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_An_abbreviation_must_be_specified_for_the_point_list_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_An_authority_must_be_specified_for_the_tournament_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_An_authority_must_be_specified_for_the_tournament_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_An_error_occurred_at_startup___The_ValneTix_Remote_Monitor_will_not_be_able_to_connect_to_ValneTix_directly_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_An_error_occurred_at_startup___The_ValneTix_Remote_Monitor_will_not_be_able_to_connect_to_ValneTix_directly_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_An_error_occurred_while_creating_the_report_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_An_error_occurred_while_creating_the_report_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_An_error_occurred_while_exporting_the_FIE_XML_results_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_An_error_occurred_while_exporting_the_FIE_XML_results_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_An_error_occurred_while_importing_the_FIE_files_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_An_error_occurred_while_importing_the_FIE_files_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_An_error_occurred_while_trying_to_load_the_AskFRED_data_file {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_An_error_occurred_while_trying_to_load_the_AskFRED_data_file", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_An_invalid_range_was_supplied_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_An_invalid_range_was_supplied_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Another_user_has_made_a_change_that_conflicts_with_your_change___Your_changes_must_be_redone___operation_cancelled_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Another_user_has_made_a_change_that_conflicts_with_your_change___Your_changes_must_be_redone___operation_cancelled_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Connection_to_the_database_was_lost_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Connection_to_the_database_was_lost_", resourceCulture);
            }
        }
    }
}
