namespace ValneTix.UI.Properties {
    public partial class Strings {
        
        public static string LayoutPoolOptionsForm_TeamPointsDifferingBy {
            get {
                return ResourceManager.GetString("LayoutPoolOptionsForm_TeamPointsDifferingBy", resourceCulture);
            }
        }
        
        public static string LayoutPoolOptionsForm_TeamRanksDifferingBy {
            get {
                return ResourceManager.GetString("LayoutPoolOptionsForm_TeamRanksDifferingBy", resourceCulture);
            }
        }
        
        public static string LayoutPoolRenderer_Referees {
            get {
                return ResourceManager.GetString("LayoutPoolRenderer_Referees", resourceCulture);
            }
        }
        
        public static string LayoutPoolRenderer_StripNum {
            get {
                return ResourceManager.GetString("LayoutPoolRenderer_StripNum", resourceCulture);
            }
        }
        
        public static string LicenseInfoForm_ExpiredOn {
            get {
                return ResourceManager.GetString("LicenseInfoForm_ExpiredOn", resourceCulture);
            }
        }
        
        public static string LicenseInfoForm_Never {
            get {
                return ResourceManager.GetString("LicenseInfoForm_Never", resourceCulture);
            }
        }
        
        public static string LicenseInfoForm_NoLicenseInstalled {
            get {
                return ResourceManager.GetString("LicenseInfoForm_NoLicenseInstalled", resourceCulture);
            }
        }
        
        public static string LiveResults_Alternate {
            get {
                return ResourceManager.GetString("LiveResults_Alternate", resourceCulture);
            }
        }
        
        public static string LiveResults_BothWDX {
            get {
                return ResourceManager.GetString("LiveResults_BothWDX", resourceCulture);
            }
        }
        
        public static string LiveResults_OpponentExcluded {
            get {
                return ResourceManager.GetString("LiveResults_OpponentExcluded", resourceCulture);
            }
        }
        
        public static string LiveResults_OpponentNoShow {
            get {
                return ResourceManager.GetString("LiveResults_OpponentNoShow", resourceCulture);
            }
        }
        
        public static string LiveResults_OpponentWithdrew {
            get {
                return ResourceManager.GetString("LiveResults_OpponentWithdrew", resourceCulture);
            }
        }
        
        public static string LiveResults_TableBoutXofY {
            get {
                return ResourceManager.GetString("LiveResults_TableBoutXofY", resourceCulture);
            }
        }
        
        public static string LiveResultsConfigForm_InvalidPath {
            get {
                return ResourceManager.GetString("LiveResultsConfigForm_InvalidPath", resourceCulture);
            }
        }
        
        public static string LiveResultsConfigForm_InvalidPort {
            get {
                return ResourceManager.GetString("LiveResultsConfigForm_InvalidPort", resourceCulture);
            }
        }
        
        public static string LiveResultsConfigForm_LiveResults {
            get {
                return ResourceManager.GetString("LiveResultsConfigForm_LiveResults", resourceCulture);
            }
        }
        
        public static string LiveResultsConfigForm_NoEvents {
            get {
                return ResourceManager.GetString("LiveResultsConfigForm_NoEvents", resourceCulture);
            }
        }
        
        public static string LiveResultsConfigForm_NoHostName {
            get {
                return ResourceManager.GetString("LiveResultsConfigForm_NoHostName", resourceCulture);
            }
        }
        
        public static string LoadTournamentProgressDialog_DuplicateTournament {
            get {
                return ResourceManager.GetString("LoadTournamentProgressDialog_DuplicateTournament", resourceCulture);
            }
        }
        
        public static string LoadTournamentProgressDialog_DuplicateTournamentCaption {
            get {
                return ResourceManager.GetString("LoadTournamentProgressDialog_DuplicateTournamentCaption", resourceCulture);
            }
        }
        
        public static string LoadTournamentProgressDialog_LoadingTournament {
            get {
                return ResourceManager.GetString("LoadTournamentProgressDialog_LoadingTournament", resourceCulture);
            }
        }
        
        public static string LoginForm_LicensedTo {
            get {
                return ResourceManager.GetString("LoginForm_LicensedTo", resourceCulture);
            }
        }
        
        public static string LoginForm_Login {
            get {
                return ResourceManager.GetString("LoginForm_Login", resourceCulture);
            }
        }
        
        public static string MainWindow_ApplyLangChanges {
            get {
                return ResourceManager.GetString("MainWindow_ApplyLangChanges", resourceCulture);
            }
        }
        
        public static string MainWindow_CancelAskFredEvent {
            get {
                return ResourceManager.GetString("MainWindow_CancelAskFredEvent", resourceCulture);
            }
        }
        
        public static string MainWindow_CancelEvent {
            get {
                return ResourceManager.GetString("MainWindow_CancelEvent", resourceCulture);
            }
        }
        
        public static string MainWindow_CantCancel {
            get {
                return ResourceManager.GetString("MainWindow_CantCancel", resourceCulture);
            }
        }
        
        public static string MainWindow_ChangeLanguage {
            get {
                return ResourceManager.GetString("MainWindow_ChangeLanguage", resourceCulture);
            }
        }
        
        public static string MainWindow_CloseTournament {
            get {
                return ResourceManager.GetString("MainWindow_CloseTournament", resourceCulture);
            }
        }
        
        public static string MainWindow_CloseTournBeforeMove {
            get {
                return ResourceManager.GetString("MainWindow_CloseTournBeforeMove", resourceCulture);
            }
        }
        
        public static string MainWindow_CloseTournBeforeReset {
            get {
                return ResourceManager.GetString("MainWindow_CloseTournBeforeReset", resourceCulture);
            }
        }
        
        public static string MainWindow_ConfirmCancel {
            get {
                return ResourceManager.GetString("MainWindow_ConfirmCancel", resourceCulture);
            }
        }
        
        public static string MainWindow_ConfirmCancel2 {
            get {
                return ResourceManager.GetString("MainWindow_ConfirmCancel2", resourceCulture);
            }
        }
        
        public static string MainWindow_ConfirmSave {
            get {
                return ResourceManager.GetString("MainWindow_ConfirmSave", resourceCulture);
            }
        }
        
        public static string MainWindow_EventCancelledMsg {
            get {
                return ResourceManager.GetString("MainWindow_EventCancelledMsg", resourceCulture);
            }
        }
        
        public static string MainWindow_EventCancelledTitle {
            get {
                return ResourceManager.GetString("MainWindow_EventCancelledTitle", resourceCulture);
            }
        }
        
        public static string MainWindow_EventsForTrainerReport {
            get {
                return ResourceManager.GetString("MainWindow_EventsForTrainerReport", resourceCulture);
            }
        }
        
        public static string MainWindow_ExportFFFResults {
            get {
                return ResourceManager.GetString("MainWindow_ExportFFFResults", resourceCulture);
            }
        }
        
        public static string MainWindow_ExportFIEResults {
            get {
                return ResourceManager.GetString("MainWindow_ExportFIEResults", resourceCulture);
            }
        }
        
        public static string MainWindow_ExportHTMLResults {
            get {
                return ResourceManager.GetString("MainWindow_ExportHTMLResults", resourceCulture);
            }
        }
        
        public static string MainWindow_ExportRefereeReports {
            get {
                return ResourceManager.GetString("MainWindow_ExportRefereeReports", resourceCulture);
            }
        }
        
        public static string MainWindow_FFFResultsCreated {
            get {
                return ResourceManager.GetString("MainWindow_FFFResultsCreated", resourceCulture);
            }
        }
        
        public static string MainWindow_HtmlFilesCreated {
            get {
                return ResourceManager.GetString("MainWindow_HtmlFilesCreated", resourceCulture);
            }
        }
        
        public static string MainWindow_LoadTournament {
            get {
                return ResourceManager.GetString("MainWindow_LoadTournament", resourceCulture);
            }
        }
        
        public static string MainWindow_MustChangeSeeding {
            get {
                return ResourceManager.GetString("MainWindow_MustChangeSeeding", resourceCulture);
            }
        }
        
        public static string MainWindow_NewTournament {
            get {
                return ResourceManager.GetString("MainWindow_NewTournament", resourceCulture);
            }
        }
        
        public static string MainWindow_NoFinishedEvents {
            get {
                return ResourceManager.GetString("MainWindow_NoFinishedEvents", resourceCulture);
            }
        }
        
        public static string MainWindow_NoFinishedQualifiers {
            get {
                return ResourceManager.GetString("MainWindow_NoFinishedQualifiers", resourceCulture);
            }
        }
        
        public static string MainWindow_NoQuals {
            get {
                return ResourceManager.GetString("MainWindow_NoQuals", resourceCulture);
            }
        }
        
        public static string MainWindow_PublishError {
            get {
                return ResourceManager.GetString("MainWindow_PublishError", resourceCulture);
            }
        }
        
        public static string MainWindow_RefReportEvents {
            get {
                return ResourceManager.GetString("MainWindow_RefReportEvents", resourceCulture);
            }
        }
        
        public static string MainWindow_RefReportsCaption {
            get {
                return ResourceManager.GetString("MainWindow_RefReportsCaption", resourceCulture);
            }
        }
        
        public static string MainWindow_RefReportsCreated {
            get {
                return ResourceManager.GetString("MainWindow_RefReportsCreated", resourceCulture);
            }
        }
        
        public static string MainWindow_RefReportsSingleFile {
            get {
                return ResourceManager.GetString("MainWindow_RefReportsSingleFile", resourceCulture);
            }
        }
        
        public static string MainWindow_ResetDatabase {
            get {
                return ResourceManager.GetString("MainWindow_ResetDatabase", resourceCulture);
            }
        }
        
        public static string MainWindow_ResetDatabaseComplete {
            get {
                return ResourceManager.GetString("MainWindow_ResetDatabaseComplete", resourceCulture);
            }
        }
        
        public static string MainWindow_SaveSpreadsheetFile {
            get {
                return ResourceManager.GetString("MainWindow_SaveSpreadsheetFile", resourceCulture);
            }
        }
        
        public static string MainWindow_SavingTournament {
            get {
                return ResourceManager.GetString("MainWindow_SavingTournament", resourceCulture);
            }
        }
        
        public static string MainWindow_ScreenSize {
            get {
                return ResourceManager.GetString("MainWindow_ScreenSize", resourceCulture);
            }
        }
        
        public static string MainWindow_ScreenSizeMsg {
            get {
                return ResourceManager.GetString("MainWindow_ScreenSizeMsg", resourceCulture);
            }
        }
        
        public static string MainWindow_SelectFFFFolder {
            get {
                return ResourceManager.GetString("MainWindow_SelectFFFFolder", resourceCulture);
            }
        }
        
        public static string MainWindow_SelectHtmlFolder {
            get {
                return ResourceManager.GetString("MainWindow_SelectHtmlFolder", resourceCulture);
            }
        }
        
        public static string MainWindow_SeriousError {
            get {
                return ResourceManager.GetString("MainWindow_SeriousError", resourceCulture);
            }
        }
        
        public static string MainWindow_SpreadsheetFiles {
            get {
                return ResourceManager.GetString("MainWindow_SpreadsheetFiles", resourceCulture);
            }
        }
        
        public static string MainWindow_Tournament {
            get {
                return ResourceManager.GetString("MainWindow_Tournament", resourceCulture);
            }
        }
        
        public static string MainWindow_TournDeletedMsg {
            get {
                return ResourceManager.GetString("MainWindow_TournDeletedMsg", resourceCulture);
            }
        }
        
        public static string MainWindow_TournDeletedTitle {
            get {
                return ResourceManager.GetString("MainWindow_TournDeletedTitle", resourceCulture);
            }
        }
        
        public static string MainWindow_UnableToAccessFred {
            get {
                return ResourceManager.GetString("MainWindow_UnableToAccessFred", resourceCulture);
            }
        }
        
        public static string MainWindow_UnableToAccessWebsite {
            get {
                return ResourceManager.GetString("MainWindow_UnableToAccessWebsite", resourceCulture);
            }
        }
        
        public static string MainWindow_UnableToLoadTourn {
            get {
                return ResourceManager.GetString("MainWindow_UnableToLoadTourn", resourceCulture);
            }
        }
        
        public static string MainWindow_UnableToLoadUsersGuide {
            get {
                return ResourceManager.GetString("MainWindow_UnableToLoadUsersGuide", resourceCulture);
            }
        }
        
        public static string MainWindow_UnableToSave {
            get {
                return ResourceManager.GetString("MainWindow_UnableToSave", resourceCulture);
            }
        }
        
        public static string MainWindow_UsersGuideNotFound {
            get {
                return ResourceManager.GetString("MainWindow_UsersGuideNotFound", resourceCulture);
            }
        }
        
        public static string MainWindow_XmlFilesCreated {
            get {
                return ResourceManager.GetString("MainWindow_XmlFilesCreated", resourceCulture);
            }
        }
        
        public static string MatchSimilarClubsForm_CancelConfirm {
            get {
                return ResourceManager.GetString("MatchSimilarClubsForm_CancelConfirm", resourceCulture);
            }
        }
        
        public static string MatchSimilarClubsForm_ClubCount {
            get {
                return ResourceManager.GetString("MatchSimilarClubsForm_ClubCount", resourceCulture);
            }
        }
        
        public static string MatchSimilarClubsForm_Finish {
            get {
                return ResourceManager.GetString("MatchSimilarClubsForm_Finish", resourceCulture);
            }
        }
        
        public static string MatchSimilarClubsForm_Next {
            get {
                return ResourceManager.GetString("MatchSimilarClubsForm_Next", resourceCulture);
            }
        }
        
        public static string MatchSimilarPeopleForm_Cancel {
            get {
                return ResourceManager.GetString("MatchSimilarPeopleForm_Cancel", resourceCulture);
            }
        }
        
        public static string MatchSimilarPeopleForm_Finish {
            get {
                return ResourceManager.GetString("MatchSimilarPeopleForm_Finish", resourceCulture);
            }
        }
        
        public static string MatchSimilarPeopleForm_Next {
            get {
                return ResourceManager.GetString("MatchSimilarPeopleForm_Next", resourceCulture);
            }
        }
        
        public static string MatchSimilarPeopleForm_PersonCount {
            get {
                return ResourceManager.GetString("MatchSimilarPeopleForm_PersonCount", resourceCulture);
            }
        }
        
        public static string MembershipChecker_Cancelled {
            get {
                return ResourceManager.GetString("MembershipChecker_Cancelled", resourceCulture);
            }
        }
        
        public static string MembershipChecker_Handedness {
            get {
                return ResourceManager.GetString("MembershipChecker_Handedness", resourceCulture);
            }
        }
        
        public static string MembershipChecker_Kept {
            get {
                return ResourceManager.GetString("MembershipChecker_Kept", resourceCulture);
            }
        }
        
        public static string MembershipChecker_Member {
            get {
                return ResourceManager.GetString("MembershipChecker_Member", resourceCulture);
            }
        }
        
        public static string MembershipChecker_NeverExpires {
            get {
                return ResourceManager.GetString("MembershipChecker_NeverExpires", resourceCulture);
            }
        }
        
        public static string MembershipChecker_NoMemberName {
            get {
                return ResourceManager.GetString("MembershipChecker_NoMemberName", resourceCulture);
            }
        }
        
        public static string MembershipChecker_NoMemberNum {
            get {
                return ResourceManager.GetString("MembershipChecker_NoMemberNum", resourceCulture);
            }
        }
        
        public static string MembershipChecker_NoneChosen {
            get {
                return ResourceManager.GetString("MembershipChecker_NoneChosen", resourceCulture);
            }
        }
        
        public static string MembershipChecker_ServiceLost {
            get {
                return ResourceManager.GetString("MembershipChecker_ServiceLost", resourceCulture);
            }
        }
        
        public static string MembershipChecker_Updated {
            get {
                return ResourceManager.GetString("MembershipChecker_Updated", resourceCulture);
            }
        }
        
        public static string MedalistReport_AllMedalists {
            get {
                return ResourceManager.GetString("MedalistReport_AllMedalists", resourceCulture);
            }
        }
        
        public static string MedalistReport_Bronze3 {
            get {
                return ResourceManager.GetString("MedalistReport_Bronze3", resourceCulture);
            }
        }
        
        public static string MedalistReport_Bronze4 {
            get {
                return ResourceManager.GetString("MedalistReport_Bronze4", resourceCulture);
            }
        }
        
        public static string MedalistReport_Bronze5 {
            get {
                return ResourceManager.GetString("MedalistReport_Bronze5", resourceCulture);
            }
        }
        
        public static string MedalistReport_Bronze6 {
            get {
                return ResourceManager.GetString("MedalistReport_Bronze6", resourceCulture);
            }
        }
        
        public static string MedalistReport_Bronze7 {
            get {
                return ResourceManager.GetString("MedalistReport_Bronze7", resourceCulture);
            }
        }
        
        public static string MedalistReport_Bronze8 {
            get {
                return ResourceManager.GetString("MedalistReport_Bronze8", resourceCulture);
            }
        }
        
        public static string MedalistReport_Clubs {
            get {
                return ResourceManager.GetString("MedalistReport_Clubs", resourceCulture);
            }
        }
        
        public static string MedalistReport_Country {
            get {
                return ResourceManager.GetString("MedalistReport_Country", resourceCulture);
            }
        }
        
        public static string MedalistReport_Division {
            get {
                return ResourceManager.GetString("MedalistReport_Division", resourceCulture);
            }
        }
        
        public static string MedalistReport_Event {
            get {
                return ResourceManager.GetString("MedalistReport_Event", resourceCulture);
            }
        }
        
        public static string MedalistReport_Gold {
            get {
                return ResourceManager.GetString("MedalistReport_Gold", resourceCulture);
            }
        }
        
        public static string MedalistReport_Medal {
            get {
                return ResourceManager.GetString("MedalistReport_Medal", resourceCulture);
            }
        }
        
        public static string MedalistReport_Name {
            get {
                return ResourceManager.GetString("MedalistReport_Name", resourceCulture);
            }
        }
        
        public static string MedalistReport_Silver {
            get {
                return ResourceManager.GetString("MedalistReport_Silver", resourceCulture);
            }
        }
        
        public static string MedalsByCountryReport_Bronze {
            get {
                return ResourceManager.GetString("MedalsByCountryReport_Bronze", resourceCulture);
            }
        }
        
        public static string MedalsByCountryReport_Country {
            get {
                return ResourceManager.GetString("MedalsByCountryReport_Country", resourceCulture);
            }
        }
        
        public static string MedalsByCountryReport_Gold {
            get {
                return ResourceManager.GetString("MedalsByCountryReport_Gold", resourceCulture);
            }
        }
        
        public static string MedalsByCountryReport_MedalCount {
            get {
                return ResourceManager.GetString("MedalsByCountryReport_MedalCount", resourceCulture);
            }
        }
        
        public static string MedalsByCountryReport_Silver {
            get {
                return ResourceManager.GetString("MedalsByCountryReport_Silver", resourceCulture);
            }
        }
        
        public static string MedalsByCountryReport_Total {
            get {
                return ResourceManager.GetString("MedalsByCountryReport_Total", resourceCulture);
            }
        }
        
        public static string ModelStrings___0___1__in_pool___2__swapped_with___3___4__in_pool___5__to_resolve__6___7__conflict_ {
            get {
                return ResourceManager.GetString("ModelStrings___0___1__in_pool___2__swapped_with___3___4__in_pool___5__to_resolve__6___7__conflict_", resourceCulture);
            }
        }
        
        public static string ModelStrings__0____1___on_line___2__is_invalid__assuming_unknown {
            get {
                return ResourceManager.GetString("ModelStrings__0____1___on_line___2__is_invalid__assuming_unknown", resourceCulture);
            }
        }
        
        public static string ModelStrings__0__2__from__1___Per_pool_min_max___2___3_ {
            get {
                return ResourceManager.GetString("ModelStrings__0__2__from__1___Per_pool_min_max___2___3_", resourceCulture);
            }
        }
        
        public static string ModelStrings__0__counts_ {
            get {
                return ResourceManager.GetString("ModelStrings__0__counts_", resourceCulture);
            }
        }
        
        public static string ModelStrings__0__ranks_imported_ {
            get {
                return ResourceManager.GetString("ModelStrings__0__ranks_imported_", resourceCulture);
            }
        }
        
        public static string ModelStrings__0__ranks_imported_for__1___2___3__ {
            get {
                return ResourceManager.GetString("ModelStrings__0__ranks_imported_for__1___2___3__", resourceCulture);
            }
        }
        
        public static string ModelStrings__0__swaps_made {
            get {
                return ResourceManager.GetString("ModelStrings__0__swaps_made", resourceCulture);
            }
        }
        
        public static string ModelStrings__Empty_ {
            get {
                return ResourceManager.GetString("ModelStrings__Empty_", resourceCulture);
            }
        }
        
        public static string ModelStrings__None_ {
            get {
                return ResourceManager.GetString("ModelStrings__None_", resourceCulture);
            }
        }
        
        public static string ModelStrings_All_remaining_competitors_have_conflicts_in_pool___0__ {
            get {
                return ResourceManager.GetString("ModelStrings_All_remaining_competitors_have_conflicts_in_pool___0__", resourceCulture);
            }
        }
        
        public static string ModelStrings_An_entry_for_the__0___1___2__point_list_on_line__3__was_found_apart_from_the_other_list_entries__skipping_ {
            get {
                return ResourceManager.GetString("ModelStrings_An_entry_for_the__0___1___2__point_list_on_line__3__was_found_apart_from_the_other_list_entries__skipping_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Birthdate {
            get {
                return ResourceManager.GetString("ModelStrings_Birthdate", resourceCulture);
            }
        }
        
        public static string ModelStrings_Club {
            get {
                return ResourceManager.GetString("ModelStrings_Club", resourceCulture);
            }
        }
        
        public static string ModelStrings_Club_Abbreviation {
            get {
                return ResourceManager.GetString("ModelStrings_Club_Abbreviation", resourceCulture);
            }
        }
        
        public static string ModelStrings_Club_Location {
            get {
                return ResourceManager.GetString("ModelStrings_Club_Location", resourceCulture);
            }
        }
        
        public static string ModelStrings_Club_Member__ {
            get {
                return ResourceManager.GetString("ModelStrings_Club_Member__", resourceCulture);
            }
        }
        
        public static string ModelStrings_Club_member_number___0___on_line___1__is_unknown__defaulting_to_Unattached {
            get {
                return ResourceManager.GetString("ModelStrings_Club_member_number___0___on_line___1__is_unknown__defaulting_to_Unattached", resourceCulture);
            }
        }
        
        public static string ModelStrings_Club_Name {
            get {
                return ResourceManager.GetString("ModelStrings_Club_Name", resourceCulture);
            }
        }
        
        public static string ModelStrings_Club_name_is_missing_on_line___0___defaulting_to_Unattached {
            get {
                return ResourceManager.GetString("ModelStrings_Club_name_is_missing_on_line___0___defaulting_to_Unattached", resourceCulture);
            }
        }
        
        public static string ModelStrings_Club_name_is_missing_on_line__0___skipping_this_club_ {
            get {
                return ResourceManager.GetString("ModelStrings_Club_name_is_missing_on_line__0___skipping_this_club_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Country {
            get {
                return ResourceManager.GetString("ModelStrings_Country", resourceCulture);
            }
        }
        
        public static string ModelStrings_Country_code___0___on_line___1__is_unknown__defaulting_to_none {
            get {
                return ResourceManager.GetString("ModelStrings_Country_code___0___on_line___1__is_unknown__defaulting_to_none", resourceCulture);
            }
        }
        
        public static string ModelStrings_Country_code_is_missing_on_line___0___assuming_none_ {
            get {
                return ResourceManager.GetString("ModelStrings_Country_code_is_missing_on_line___0___assuming_none_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Custom_Rule {
            get {
                return ResourceManager.GetString("ModelStrings_Custom_Rule", resourceCulture);
            }
        }
        
        public static string ModelStrings_Default_Feed {
            get {
                return ResourceManager.GetString("ModelStrings_Default_Feed", resourceCulture);
            }
        }
        
        public static string ModelStrings_Division {
            get {
                return ResourceManager.GetString("ModelStrings_Division", resourceCulture);
            }
        }
        
        public static string ModelStrings_Division___0___on_line___1__is_unknown__defaulting_to_none {
            get {
                return ResourceManager.GetString("ModelStrings_Division___0___on_line___1__is_unknown__defaulting_to_none", resourceCulture);
            }
        }
        
        public static string ModelStrings_Division_is_missing_on_line___0___assuming_none_ {
            get {
                return ResourceManager.GetString("ModelStrings_Division_is_missing_on_line___0___assuming_none_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Epee_Classification {
            get {
                return ResourceManager.GetString("ModelStrings_Epee_Classification", resourceCulture);
            }
        }
        
        public static string ModelStrings_Epee_classification___0___on_line___1__is_invalid__assuming_unrated {
            get {
                return ResourceManager.GetString("ModelStrings_Epee_classification___0___on_line___1__is_invalid__assuming_unrated", resourceCulture);
            }
        }
        
        public static string ModelStrings_Epee_Referee_Rating {
            get {
                return ResourceManager.GetString("ModelStrings_Epee_Referee_Rating", resourceCulture);
            }
        }
        
        public static string ModelStrings_Epee_referee_rating___0___on_line___1__is_invalid__assuming_unrated {
            get {
                return ResourceManager.GetString("ModelStrings_Epee_referee_rating___0___on_line___1__is_invalid__assuming_unrated", resourceCulture);
            }
        }
        
        public static string ModelStrings_Event_Name {
            get {
                return ResourceManager.GetString("ModelStrings_Event_Name", resourceCulture);
            }
        }
        
        public static string ModelStrings_EventFeePaid {
            get {
                return ResourceManager.GetString("ModelStrings_EventFeePaid", resourceCulture);
            }
        }
        
        public static string ModelStrings_Expiration_date {
            get {
                return ResourceManager.GetString("ModelStrings_Expiration_date", resourceCulture);
            }
        }
        
        public static string ModelStrings_Female {
            get {
                return ResourceManager.GetString("ModelStrings_Female", resourceCulture);
            }
        }
        
        public static string ModelStrings_Fencer___0__on_team___1___has_no_member_number__ignoring_ {
            get {
                return ResourceManager.GetString("ModelStrings_Fencer___0__on_team___1___has_no_member_number__ignoring_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Fencer___0__on_team___1___has_no_name__ignoring_ {
            get {
                return ResourceManager.GetString("ModelStrings_Fencer___0__on_team___1___has_no_name__ignoring_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Fencer__0____1__on_line___2__not_found_in_database__skipping_ {
            get {
                return ResourceManager.GetString("ModelStrings_Fencer__0____1__on_line___2__not_found_in_database__skipping_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Fencer__1_Full_Name {
            get {
                return ResourceManager.GetString("ModelStrings_Fencer__1_Full_Name", resourceCulture);
            }
        }
        
        public static string ModelStrings_Fencer__1_Member__ {
            get {
                return ResourceManager.GetString("ModelStrings_Fencer__1_Member__", resourceCulture);
            }
        }
        
        public static string ModelStrings_Fencer__2_Full_Name {
            get {
                return ResourceManager.GetString("ModelStrings_Fencer__2_Full_Name", resourceCulture);
            }
        }
        
        public static string ModelStrings_Fencer__2_Member__ {
            get {
                return ResourceManager.GetString("ModelStrings_Fencer__2_Member__", resourceCulture);
            }
        }
        
        public static string ModelStrings_Fencer__3_Full_Name {
            get {
                return ResourceManager.GetString("ModelStrings_Fencer__3_Full_Name", resourceCulture);
            }
        }
        
        public static string ModelStrings_Fencer__3_Member__ {
            get {
                return ResourceManager.GetString("ModelStrings_Fencer__3_Member__", resourceCulture);
            }
        }
        
        public static string ModelStrings_Fencer__4_Full_Name {
            get {
                return ResourceManager.GetString("ModelStrings_Fencer__4_Full_Name", resourceCulture);
            }
        }
        
        public static string ModelStrings_Fencer__4_Member__ {
            get {
                return ResourceManager.GetString("ModelStrings_Fencer__4_Member__", resourceCulture);
            }
        }
        
        public static string ModelStrings_Fencer_on_line___0__not_found_in_database__skipping_ {
            get {
                return ResourceManager.GetString("ModelStrings_Fencer_on_line___0__not_found_in_database__skipping_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Final_layout_accuracy_factor___0___smaller_is_better_ {
            get {
                return ResourceManager.GetString("ModelStrings_Final_layout_accuracy_factor___0___smaller_is_better_", resourceCulture);
            }
        }
        
        public static string ModelStrings_First__0__competitors_placed_in__1__pool_s__of__2_ {
            get {
                return ResourceManager.GetString("ModelStrings_First__0__competitors_placed_in__1__pool_s__of__2_", resourceCulture);
            }
        }
        
        public static string ModelStrings_First_Name {
            get {
                return ResourceManager.GetString("ModelStrings_First_Name", resourceCulture);
            }
        }
        
        public static string ModelStrings_First_name_is_missing_on_line___0___skipping_this_person_ {
            get {
                return ResourceManager.GetString("ModelStrings_First_name_is_missing_on_line___0___skipping_this_person_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Foil_Classification {
            get {
                return ResourceManager.GetString("ModelStrings_Foil_Classification", resourceCulture);
            }
        }
        
        public static string ModelStrings_Foil_classification___0___on_line___1__is_invalid__assuming_unrated {
            get {
                return ResourceManager.GetString("ModelStrings_Foil_classification___0___on_line___1__is_invalid__assuming_unrated", resourceCulture);
            }
        }
        
        public static string ModelStrings_Foil_Referee_Rating {
            get {
                return ResourceManager.GetString("ModelStrings_Foil_Referee_Rating", resourceCulture);
            }
        }
        
        public static string ModelStrings_Foil_referee_rating___0___on_line___1__is_invalid__assuming_unrated {
            get {
                return ResourceManager.GetString("ModelStrings_Foil_referee_rating___0___on_line___1__is_invalid__assuming_unrated", resourceCulture);
            }
        }
        
        public static string ModelStrings_Full_Name__Last__First_ {
            get {
                return ResourceManager.GetString("ModelStrings_Full_Name__Last__First_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Full_name_is_missing_on_line___0___skipping_this_person_ {
            get {
                return ResourceManager.GetString("ModelStrings_Full_name_is_missing_on_line___0___skipping_this_person_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Gender {
            get {
                return ResourceManager.GetString("ModelStrings_Gender", resourceCulture);
            }
        }
        
        public static string ModelStrings_Gender___0___on_line___1__is_invalid_or_missing__must_be__M__or__F____assuming__M_ {
            get {
                return ResourceManager.GetString("ModelStrings_Gender___0___on_line___1__is_invalid_or_missing__must_be__M__or__F____assuming__M_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Initial_pool_layout_ {
            get {
                return ResourceManager.GetString("ModelStrings_Initial_pool_layout_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Invalid_ranking___0___for_fencer___1____2____skipping_ {
            get {
                return ResourceManager.GetString("ModelStrings_Invalid_ranking___0___for_fencer___1____2____skipping_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Last_Name {
            get {
                return ResourceManager.GetString("ModelStrings_Last_Name", resourceCulture);
            }
        }
        
        public static string ModelStrings_Last_name_is_missing_on_line___0___skipping_this_person_ {
            get {
                return ResourceManager.GetString("ModelStrings_Last_name_is_missing_on_line___0___skipping_this_person_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Left {
            get {
                return ResourceManager.GetString("ModelStrings_Left", resourceCulture);
            }
        }
        
        public static string ModelStrings_Male {
            get {
                return ResourceManager.GetString("ModelStrings_Male", resourceCulture);
            }
        }
        
        public static string ModelStrings_Member__ {
            get {
                return ResourceManager.GetString("ModelStrings_Member__", resourceCulture);
            }
        }
        
        public static string ModelStrings_Membership_Expiration_Date {
            get {
                return ResourceManager.GetString("ModelStrings_Membership_Expiration_Date", resourceCulture);
            }
        }
        
        public static string ModelStrings_Middle_Initial {
            get {
                return ResourceManager.GetString("ModelStrings_Middle_Initial", resourceCulture);
            }
        }
        
        public static string ModelStrings_Missing_point_list_gender_on_line__0___skipping_ {
            get {
                return ResourceManager.GetString("ModelStrings_Missing_point_list_gender_on_line__0___skipping_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Missing_point_list_name_on_line__0___skipping_ {
            get {
                return ResourceManager.GetString("ModelStrings_Missing_point_list_name_on_line__0___skipping_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Missing_point_list_weapon_on_line__0___skipping_ {
            get {
                return ResourceManager.GetString("ModelStrings_Missing_point_list_weapon_on_line__0___skipping_", resourceCulture);
            }
        }
        
        public static string ModelStrings_New_Point_List {
            get {
                return ResourceManager.GetString("ModelStrings_New_Point_List", resourceCulture);
            }
        }
        
        public static string ModelStrings_Nickname {
            get {
                return ResourceManager.GetString("ModelStrings_Nickname", resourceCulture);
            }
        }
        
        public static string ModelStrings_No_current_membership {
            get {
                return ResourceManager.GetString("ModelStrings_No_current_membership", resourceCulture);
            }
        }
        
        public static string ModelStrings_Not_eligible_for_the_event {
            get {
                return ResourceManager.GetString("ModelStrings_Not_eligible_for_the_event", resourceCulture);
            }
        }
        
        public static string ModelStrings_Point_List_Gender {
            get {
                return ResourceManager.GetString("ModelStrings_Point_List_Gender", resourceCulture);
            }
        }
        
        public static string ModelStrings_Point_List_Name {
            get {
                return ResourceManager.GetString("ModelStrings_Point_List_Name", resourceCulture);
            }
        }
    }
}
