namespace ValneTix.UI.Properties {
    public partial class Strings {
        
        public static string TournamentFinancialReport_EventPaid {
            get {
                return ResourceManager.GetString("TournamentFinancialReport_EventPaid", resourceCulture);
            }
        }
        
        public static string TournamentFinancialReport_Events {
            get {
                return ResourceManager.GetString("TournamentFinancialReport_Events", resourceCulture);
            }
        }

        public static string TournamentFinancialReport_RegPaid {
            get {
                return ResourceManager.GetString("TournamentFinancialReport_RegPaid", resourceCulture);
            }
        }
        
        public static string TournamentFinancialReport_Title {
            get {
                return ResourceManager.GetString("TournamentFinancialReport_Title", resourceCulture);
            }
        }
        
        public static string TournamentPanel_Events {
            get {
                return ResourceManager.GetString("TournamentPanel_Events", resourceCulture);
            }
        }
        
        public static string TournamentResultsReport_Born {
            get {
                return ResourceManager.GetString("TournamentResultsReport_Born", resourceCulture);
            }
        }

        public static string TournamentResultsReport_Clubs {
            get {
                return ResourceManager.GetString("TournamentResultsReport_Clubs", resourceCulture);
            }
        }

        public static string TournamentResultsReport_Country {
            get {
                return ResourceManager.GetString("TournamentResultsReport_Country", resourceCulture);
            }
        }
        
        public static string TournamentResultsReport_Division {
            get {
                return ResourceManager.GetString("TournamentResultsReport_Division", resourceCulture);
            }
        }
        
        public static string TournamentResultsReport_Event {
            get {
                return ResourceManager.GetString("TournamentResultsReport_Event", resourceCulture);
            }
        }

        public static string TournamentResultsReport_MemberNum {
            get {
                return ResourceManager.GetString("TournamentResultsReport_MemberNum", resourceCulture);
            }
        }

        public static string TournamentResultsReport_Name {
            get {
                return ResourceManager.GetString("TournamentResultsReport_Name", resourceCulture);
            }
        }

        public static string TournamentResultsReport_Place {
            get {
                return ResourceManager.GetString("TournamentResultsReport_Place", resourceCulture);
            }
        }
        
        public static string TournamentResultsReport_Title {
            get {
                return ResourceManager.GetString("TournamentResultsReport_Title", resourceCulture);
            }
        }
        
        public static string TournamentStaffForm_BCChair {
            get {
                return ResourceManager.GetString("TournamentStaffForm_BCChair", resourceCulture);
            }
        }
        
        public static string TournamentStaffForm_BCStaff {
            get {
                return ResourceManager.GetString("TournamentStaffForm_BCStaff", resourceCulture);
            }
        }

        public static string TournamentStaffForm_HeadReferee {
            get {
                return ResourceManager.GetString("TournamentStaffForm_HeadReferee", resourceCulture);
            }
        }

        public static string TournamentStaffForm_RefereeAssigners {
            get {
                return ResourceManager.GetString("TournamentStaffForm_RefereeAssigners", resourceCulture);
            }
        }
        
        public static string TournamentStaffForm_TournamentManager {
            get {
                return ResourceManager.GetString("TournamentStaffForm_TournamentManager", resourceCulture);
            }
        }
        
        public static string TournamentStaffForm_TournamentStaff {
            get {
                return ResourceManager.GetString("TournamentStaffForm_TournamentStaff", resourceCulture);
            }
        }
        
        public static string TournamentStaffForm_TournamentStaffTitle {
            get {
                return ResourceManager.GetString("TournamentStaffForm_TournamentStaffTitle", resourceCulture);
            }
        }
        
        public static string TournRefereeListForm_Absent {
            get {
                return ResourceManager.GetString("TournRefereeListForm_Absent", resourceCulture);
            }
        }
        
        public static string TournRefereeListForm_AlreadyReffing {
            get {
                return ResourceManager.GetString("TournRefereeListForm_AlreadyReffing", resourceCulture);
            }
        }
        
        public static string TournRefereeListForm_Cancelled {
            get {
                return ResourceManager.GetString("TournRefereeListForm_Cancelled", resourceCulture);
            }
        }
        
        public static string TournRefereeListForm_CantRemove {
            get {
                return ResourceManager.GetString("TournRefereeListForm_CantRemove", resourceCulture);
            }
        }

        public static string TournRefereeListForm_NumRefs {
            get {
                return ResourceManager.GetString("TournRefereeListForm_NumRefs", resourceCulture);
            }
        }
        
        public static string TournRefereeListForm_Present {
            get {
                return ResourceManager.GetString("TournRefereeListForm_Present", resourceCulture);
            }
        }
        
        public static string TournRefereeListForm_RefInUse {
            get {
                return ResourceManager.GetString("TournRefereeListForm_RefInUse", resourceCulture);
            }
        }
        
        public static string TournRefereeListForm_RefNotFound {
            get {
                return ResourceManager.GetString("TournRefereeListForm_RefNotFound", resourceCulture);
            }
        }
        
        public static string TournRefereeListForm_Tip1 {
            get {
                return ResourceManager.GetString("TournRefereeListForm_Tip1", resourceCulture);
            }
        }
        
        public static string TournRefereeListForm_Tip2 {
            get {
                return ResourceManager.GetString("TournRefereeListForm_Tip2", resourceCulture);
            }
        }
        
        public static string TournRefereeListForm_Tip3 {
            get {
                return ResourceManager.GetString("TournRefereeListForm_Tip3", resourceCulture);
            }
        }
        
        public static string TournRefereeListForm_TournamentReferees {
            get {
                return ResourceManager.GetString("TournRefereeListForm_TournamentReferees", resourceCulture);
            }
        }
        
        public static string TraditionalElimBoutScoreSheetRenderer_Black {
            get {
                return ResourceManager.GetString("TraditionalElimBoutScoreSheetRenderer_Black", resourceCulture);
            }
        }
        
        public static string TraditionalElimBoutScoreSheetRenderer_Bout {
            get {
                return ResourceManager.GetString("TraditionalElimBoutScoreSheetRenderer_Bout", resourceCulture);
            }
        }
        
        public static string TraditionalElimBoutScoreSheetRenderer_Cards {
            get {
                return ResourceManager.GetString("TraditionalElimBoutScoreSheetRenderer_Cards", resourceCulture);
            }
        }
        
        public static string TraditionalElimBoutScoreSheetRenderer_Name {
            get {
                return ResourceManager.GetString("TraditionalElimBoutScoreSheetRenderer_Name", resourceCulture);
            }
        }
        
        public static string TraditionalElimBoutScoreSheetRenderer_PartPod {
            get {
                return ResourceManager.GetString("TraditionalElimBoutScoreSheetRenderer_PartPod", resourceCulture);
            }
        }
        
        public static string TraditionalElimBoutScoreSheetRenderer_Referee {
            get {
                return ResourceManager.GetString("TraditionalElimBoutScoreSheetRenderer_Referee", resourceCulture);
            }
        }
        
        public static string TraditionalElimBoutScoreSheetRenderer_Replays {
            get {
                return ResourceManager.GetString("TraditionalElimBoutScoreSheetRenderer_Replays", resourceCulture);
            }
        }
        
        public static string TraditionalElimBoutScoreSheetRenderer_Seed {
            get {
                return ResourceManager.GetString("TraditionalElimBoutScoreSheetRenderer_Seed", resourceCulture);
            }
        }
        
        public static string TraditionalElimBoutScoreSheetRenderer_Signature {
            get {
                return ResourceManager.GetString("TraditionalElimBoutScoreSheetRenderer_Signature", resourceCulture);
            }
        }
        
        public static string TraditionalElimBoutScoreSheetRenderer_StartTime {
            get {
                return ResourceManager.GetString("TraditionalElimBoutScoreSheetRenderer_StartTime", resourceCulture);
            }
        }
        
        public static string TraditionalElimBoutScoreSheetRenderer_StripNum {
            get {
                return ResourceManager.GetString("TraditionalElimBoutScoreSheetRenderer_StripNum", resourceCulture);
            }
        }
        
        public static string TraditionalElimBoutScoreSheetRenderer_Table {
            get {
                return ResourceManager.GetString("TraditionalElimBoutScoreSheetRenderer_Table", resourceCulture);
            }
        }
        
        public static string TraditionalElimBoutScoreSheetRenderer_VideoReferee {
            get {
                return ResourceManager.GetString("TraditionalElimBoutScoreSheetRenderer_VideoReferee", resourceCulture);
            }
        }
        
        public static string TransferDatabaseWizard_Title {
            get {
                return ResourceManager.GetString("TransferDatabaseWizard_Title", resourceCulture);
            }
        }
        
        public static string TransferDBWizard_Browse_FileNotFound {
            get {
                return ResourceManager.GetString("TransferDBWizard_Browse_FileNotFound", resourceCulture);
            }
        }
        
        public static string TransferDBWizard_Browse_FolderNotFound {
            get {
                return ResourceManager.GetString("TransferDBWizard_Browse_FolderNotFound", resourceCulture);
            }
        }
        
        public static string TransferDBWizard_Browse_InvalidFile {
            get {
                return ResourceManager.GetString("TransferDBWizard_Browse_InvalidFile", resourceCulture);
            }
        }
        
        public static string TransferDBWizard_Browse_InvalidFolder {
            get {
                return ResourceManager.GetString("TransferDBWizard_Browse_InvalidFolder", resourceCulture);
            }
        }
        
        public static string TransferDBWizard_Browse_Select_the_database_transfer_file_to_import_ {
            get {
                return ResourceManager.GetString("TransferDBWizard_Browse_Select_the_database_transfer_file_to_import_", resourceCulture);
            }
        }
        
        public static string TransferDBWizard_Browse_Select_the_folder_for_the_transfer_file_ {
            get {
                return ResourceManager.GetString("TransferDBWizard_Browse_Select_the_folder_for_the_transfer_file_", resourceCulture);
            }
        }
        
        public static string TransferDBWizard_Browse_Select_the_folder_where_the_exported_data_file_should_be_placed_ {
            get {
                return ResourceManager.GetString("TransferDBWizard_Browse_Select_the_folder_where_the_exported_data_file_should_be_placed_", resourceCulture);
            }
        }
        
        public static string TransferDBWizard_Browse_Where_do_you_want_the_transfer_file_placed_ {
            get {
                return ResourceManager.GetString("TransferDBWizard_Browse_Where_do_you_want_the_transfer_file_placed_", resourceCulture);
            }
        }
        
        public static string TransferDBWizard_Browse_Where_is_the_file_you_wish_to_import {
            get {
                return ResourceManager.GetString("TransferDBWizard_Browse_Where_is_the_file_you_wish_to_import", resourceCulture);
            }
        }
        
        public static string TransferDBWizard_ConfirmReplaceDatabase {
            get {
                return ResourceManager.GetString("TransferDBWizard_ConfirmReplaceDatabase", resourceCulture);
            }
        }
        
        public static string TransferDBWizard_Summary_ExportCompleted {
            get {
                return ResourceManager.GetString("TransferDBWizard_Summary_ExportCompleted", resourceCulture);
            }
        }
        
        public static string TransferDBWizard_Summary_Failed {
            get {
                return ResourceManager.GetString("TransferDBWizard_Summary_Failed", resourceCulture);
            }
        }
        
        public static string TransferDBWizard_Summary_FatalError {
            get {
                return ResourceManager.GetString("TransferDBWizard_Summary_FatalError", resourceCulture);
            }
        }
        
        public static string TransferDBWizard_Summary_ImportCompleted {
            get {
                return ResourceManager.GetString("TransferDBWizard_Summary_ImportCompleted", resourceCulture);
            }
        }
        
        public static string TransferDBWizard_Summary_PostExportInfo {
            get {
                return ResourceManager.GetString("TransferDBWizard_Summary_PostExportInfo", resourceCulture);
            }
        }
        
        public static string TransferDBWizard_Summary_PostImportInfo {
            get {
                return ResourceManager.GetString("TransferDBWizard_Summary_PostImportInfo", resourceCulture);
            }
        }
        
        public static string TreeTableNameBuilder_FenceOff {
            get {
                return ResourceManager.GetString("TreeTableNameBuilder_FenceOff", resourceCulture);
            }
        }
        
        public static string TreeTableNameBuilder_Final {
            get {
                return ResourceManager.GetString("TreeTableNameBuilder_Final", resourceCulture);
            }
        }
        
        public static string TreeTableNameBuilder_Finals {
            get {
                return ResourceManager.GetString("TreeTableNameBuilder_Finals", resourceCulture);
            }
        }
        
        public static string TreeTableNameBuilder_Gold {
            get {
                return ResourceManager.GetString("TreeTableNameBuilder_Gold", resourceCulture);
            }
        }
        
        public static string TreeTableNameBuilder_Semi {
            get {
                return ResourceManager.GetString("TreeTableNameBuilder_Semi", resourceCulture);
            }
        }
        
        public static string TreeTableNameBuilder_SemiFinals {
            get {
                return ResourceManager.GetString("TreeTableNameBuilder_SemiFinals", resourceCulture);
            }
        }
        
        public static string TreeTableNameBuilder_TableOf {
            get {
                return ResourceManager.GetString("TreeTableNameBuilder_TableOf", resourceCulture);
            }
        }
        
        public static string TurnDEForm_AllRemainingBoutSlips {
            get {
                return ResourceManager.GetString("TurnDEForm_AllRemainingBoutSlips", resourceCulture);
            }
        }
        
        public static string TurnDEForm_Collation {
            get {
                return ResourceManager.GetString("TurnDEForm_Collation", resourceCulture);
            }
        }
        
        public static string TurnDEForm_Document {
            get {
                return ResourceManager.GetString("TurnDEForm_Document", resourceCulture);
            }
        }
        
        public static string TurnDEForm_LaterRoundBoutSlips {
            get {
                return ResourceManager.GetString("TurnDEForm_LaterRoundBoutSlips", resourceCulture);
            }
        }
        
        public static string TurnDEForm_NoDocs {
            get {
                return ResourceManager.GetString("TurnDEForm_NoDocs", resourceCulture);
            }
        }
        
        public static string TurnDEForm_NumCopies {
            get {
                return ResourceManager.GetString("TurnDEForm_NumCopies", resourceCulture);
            }
        }
        
        public static string TurnDEForm_SeparatorPage {
            get {
                return ResourceManager.GetString("TurnDEForm_SeparatorPage", resourceCulture);
            }
        }
        
        public static string UIUtil_SaveFile {
            get {
                return ResourceManager.GetString("UIUtil_SaveFile", resourceCulture);
            }
        }
        
        public static string UnwithdrawalForm_ConfirmUnexclusion {
            get {
                return ResourceManager.GetString("UnwithdrawalForm_ConfirmUnexclusion", resourceCulture);
            }
        }
        
        public static string UnwithdrawalForm_ConfirmUnscratch {
            get {
                return ResourceManager.GetString("UnwithdrawalForm_ConfirmUnscratch", resourceCulture);
            }
        }
        
        public static string UnwithdrawalForm_ConfirmUnwithdrawal {
            get {
                return ResourceManager.GetString("UnwithdrawalForm_ConfirmUnwithdrawal", resourceCulture);
            }
        }
        
        public static string UnwithdrawalForm_DEVictorUnchanged {
            get {
                return ResourceManager.GetString("UnwithdrawalForm_DEVictorUnchanged", resourceCulture);
            }
        }
        
        public static string UnwithdrawalForm_ReplacedInPool {
            get {
                return ResourceManager.GetString("UnwithdrawalForm_ReplacedInPool", resourceCulture);
            }
        }
        
        public static string UnwithdrawalForm_SelectCompetitor {
            get {
                return ResourceManager.GetString("UnwithdrawalForm_SelectCompetitor", resourceCulture);
            }
        }
        
        public static string UnwithdrawalForm_UnexcludeConfirm {
            get {
                return ResourceManager.GetString("UnwithdrawalForm_UnexcludeConfirm", resourceCulture);
            }
        }
        
        public static string UnwithdrawalForm_UnscratchConfirm {
            get {
                return ResourceManager.GetString("UnwithdrawalForm_UnscratchConfirm", resourceCulture);
            }
        }
        
        public static string UnwithdrawalForm_UnwithdrawConfirm {
            get {
                return ResourceManager.GetString("UnwithdrawalForm_UnwithdrawConfirm", resourceCulture);
            }
        }
        
        public static string ViewChangeReportsForm_Aborted_round {
            get {
                return ResourceManager.GetString("ViewChangeReportsForm_Aborted_round", resourceCulture);
            }
        }
        
        public static string ViewChangeReportsForm_Moved_pool_competitor {
            get {
                return ResourceManager.GetString("ViewChangeReportsForm_Moved_pool_competitor", resourceCulture);
            }
        }
        
        public static string ViewChangeReportsForm_Referee_s__changed {
            get {
                return ResourceManager.GetString("ViewChangeReportsForm_Referee_s__changed", resourceCulture);
            }
        }
        
        public static string ViewChangeReportsForm_Undo_withdrawal_exclusion {
            get {
                return ResourceManager.GetString("ViewChangeReportsForm_Undo_withdrawal_exclusion", resourceCulture);
            }
        }
        
        public static string ViewChangeReportsForm_Unfinished_event {
            get {
                return ResourceManager.GetString("ViewChangeReportsForm_Unfinished_event", resourceCulture);
            }
        }
        
        public static string ViewEventFormatForm_RoundNum {
            get {
                return ResourceManager.GetString("ViewEventFormatForm_RoundNum", resourceCulture);
            }
        }
        
        public static string ViewPointRanksForm_PointRanks {
            get {
                return ResourceManager.GetString("ViewPointRanksForm_PointRanks", resourceCulture);
            }
        }

        public static string WebMembershipResponder_UnableToConnect {
            get {
                return ResourceManager.GetString("WebMembershipResponder_UnableToConnect", resourceCulture);
            }
        }

        public static string WebMembershipResponder_LogTitle {
            get {
                return ResourceManager.GetString("WebMembershipResponder_LogTitle", resourceCulture);
            }
        }
        
        public static string Wheelchair_CategoryA {
            get {
                return ResourceManager.GetString("Wheelchair_CategoryA", resourceCulture);
            }
        }
        
        public static string Wheelchair_CategoryB {
            get {
                return ResourceManager.GetString("Wheelchair_CategoryB", resourceCulture);
            }
        }
        
        public static string Wheelchair_CategoryC {
            get {
                return ResourceManager.GetString("Wheelchair_CategoryC", resourceCulture);
            }
        }
        
        public static string Wheelchair_Combined {
            get {
                return ResourceManager.GetString("Wheelchair_Combined", resourceCulture);
            }
        }
        
        public static string Wizard_Back {
            get {
                return ResourceManager.GetString("Wizard_Back", resourceCulture);
            }
        }
        
        public static string Wizard_Next {
            get {
                return ResourceManager.GetString("Wizard_Next", resourceCulture);
            }
        }
    }
}
