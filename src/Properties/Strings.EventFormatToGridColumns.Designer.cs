namespace ValneTix.UI.Properties {
    public partial class Strings {
        
        public static string EventFormatReportPrintDoc_TotalNumPools {
            get {
                return Strings.ResourceManager.GetString("EventFormatReportPrintDoc_TotalNumPools", Strings.resourceCulture);
            }
        }
        
        public static string EventNameBuilder_FormatString {
            get {
                return Strings.ResourceManager.GetString("EventNameBuilder_FormatString", Strings.resourceCulture);
            }
        }
        
        public static string EventNameBuilder_Wheelchair {
            get {
                return Strings.ResourceManager.GetString("EventNameBuilder_Wheelchair", Strings.resourceCulture);
            }
        }
        
        public static string EventNameBuilder_Wheelchair_A {
            get {
                return Strings.ResourceManager.GetString("EventNameBuilder_Wheelchair_A", Strings.resourceCulture);
            }
        }
        
        public static string EventNameBuilder_Wheelchair_B {
            get {
                return Strings.ResourceManager.GetString("EventNameBuilder_Wheelchair_B", Strings.resourceCulture);
            }
        }
        
        public static string EventNameBuilder_Wheelchair_C {
            get {
                return Strings.ResourceManager.GetString("EventNameBuilder_Wheelchair_C", Strings.resourceCulture);
            }
        }
        
        public static string EventScheduleReport_Event {
            get {
                return Strings.ResourceManager.GetString("EventScheduleReport_Event", Strings.resourceCulture);
            }
        }
        
        public static string EventScheduleReport_FencingRound {
            get {
                return Strings.ResourceManager.GetString("EventScheduleReport_FencingRound", Strings.resourceCulture);
            }
        }
        
        public static string EventScheduleReport_Finished {
            get {
                return Strings.ResourceManager.GetString("EventScheduleReport_Finished", Strings.resourceCulture);
            }
        }
        
        public static string EventScheduleReport_Status {
            get {
                return Strings.ResourceManager.GetString("EventScheduleReport_Status", Strings.resourceCulture);
            }
        }
        
        public static string EventScheduleReport_Time {
            get {
                return Strings.ResourceManager.GetString("EventScheduleReport_Time", Strings.resourceCulture);
            }
        }
        
        public static string EventScheduleReport_Title {
            get {
                return Strings.ResourceManager.GetString("EventScheduleReport_Title", Strings.resourceCulture);
            }
        }
        
        public static string EventTabControl_CloseAllButThisMenu {
            get {
                return Strings.ResourceManager.GetString("EventTabControl_CloseAllButThisMenu", Strings.resourceCulture);
            }
        }
        
        public static string EventTabControl_CloseAllMenu {
            get {
                return Strings.ResourceManager.GetString("EventTabControl_CloseAllMenu", Strings.resourceCulture);
            }
        }
        
        public static string EventTabControl_CloseMenu {
            get {
                return Strings.ResourceManager.GetString("EventTabControl_CloseMenu", Strings.resourceCulture);
            }
        }
        
        public static string EventTabControl_EventCancelled {
            get {
                return Strings.ResourceManager.GetString("EventTabControl_EventCancelled", Strings.resourceCulture);
            }
        }
        
        public static string EventTabControl_EventCancelledTitle {
            get {
                return Strings.ResourceManager.GetString("EventTabControl_EventCancelledTitle", Strings.resourceCulture);
            }
        }
        
        public static string EventTemplateDescription_APF {
            get {
                return Strings.ResourceManager.GetString("EventTemplateDescription_APF", Strings.resourceCulture);
            }
        }
        
        public static string EventTemplateDescription_AtLeast {
            get {
                return Strings.ResourceManager.GetString("EventTemplateDescription_AtLeast", Strings.resourceCulture);
            }
        }
        
        public static string EventTemplateDescription_DEFinals {
            get {
                return Strings.ResourceManager.GetString("EventTemplateDescription_DEFinals", Strings.resourceCulture);
            }
        }
        
        public static string EventTemplateDescription_DETo {
            get {
                return Strings.ResourceManager.GetString("EventTemplateDescription_DETo", Strings.resourceCulture);
            }
        }
        
        public static string EventTemplateDescription_ExactPercentPromoted {
            get {
                return Strings.ResourceManager.GetString("EventTemplateDescription_ExactPercentPromoted", Strings.resourceCulture);
            }
        }
        
        public static string EventTemplateDescription_FenceOff {
            get {
                return Strings.ResourceManager.GetString("EventTemplateDescription_FenceOff", Strings.resourceCulture);
            }
        }
        
        public static string EventTemplateDescription_NoFenceOff {
            get {
                return Strings.ResourceManager.GetString("EventTemplateDescription_NoFenceOff", Strings.resourceCulture);
            }
        }
        
        public static string EventTemplateDescription_NumPromoted {
            get {
                return Strings.ResourceManager.GetString("EventTemplateDescription_NumPromoted", Strings.resourceCulture);
            }
        }
        
        public static string EventTemplateDescription_PercentPromoted {
            get {
                return Strings.ResourceManager.GetString("EventTemplateDescription_PercentPromoted", Strings.resourceCulture);
            }
        }
        
        public static string EventTemplateDescription_Pools {
            get {
                return Strings.ResourceManager.GetString("EventTemplateDescription_Pools", Strings.resourceCulture);
            }
        }
        
        public static string EventTemplateDescription_Repechage {
            get {
                return Strings.ResourceManager.GetString("EventTemplateDescription_Repechage", Strings.resourceCulture);
            }
        }
        
        public static string EventTemplateDescription_RoundNum {
            get {
                return Strings.ResourceManager.GetString("EventTemplateDescription_RoundNum", Strings.resourceCulture);
            }
        }
        
        public static string EventTemplateDescription_TopByes {
            get {
                return Strings.ResourceManager.GetString("EventTemplateDescription_TopByes", Strings.resourceCulture);
            }
        }
        
        public static string EventTemplateDescription_User {
            get {
                return Strings.ResourceManager.GetString("EventTemplateDescription_User", Strings.resourceCulture);
            }
        }
        
        public static string EventTemplateDescription_UserSelected {
            get {
                return Strings.ResourceManager.GetString("EventTemplateDescription_UserSelected", Strings.resourceCulture);
            }
        }
        
        public static string ExportFIEResultsForm_Club {
            get {
                return Strings.ResourceManager.GetString("ExportFIEResultsForm_Club", Strings.resourceCulture);
            }
        }
        
        public static string ExportFIEResultsForm_International {
            get {
                return Strings.ResourceManager.GetString("ExportFIEResultsForm_International", Strings.resourceCulture);
            }
        }
        
        public static string ExportFIEResultsForm_League {
            get {
                return Strings.ResourceManager.GetString("ExportFIEResultsForm_League", Strings.resourceCulture);
            }
        }
        
        public static string ExportFIEResultsForm_National {
            get {
                return Strings.ResourceManager.GetString("ExportFIEResultsForm_National", Strings.resourceCulture);
            }
        }
        
        public static string ExportFIEResultsForm_OutputFolder {
            get {
                return Strings.ResourceManager.GetString("ExportFIEResultsForm_OutputFolder", Strings.resourceCulture);
            }
        }
        
        public static string ExportFIEResultsForm_Regional {
            get {
                return Strings.ResourceManager.GetString("ExportFIEResultsForm_Regional", Strings.resourceCulture);
            }
        }
        
        public static string ExportFIEResultsForm_TournName {
            get {
                return Strings.ResourceManager.GetString("ExportFIEResultsForm_TournName", Strings.resourceCulture);
            }
        }
        
        public static string FeedConfigForm_ConfirmDelete {
            get {
                return Strings.ResourceManager.GetString("FeedConfigForm_ConfirmDelete", Strings.resourceCulture);
            }
        }
        
        public static string FeedConfigForm_ConfirmDeleteFeed {
            get {
                return Strings.ResourceManager.GetString("FeedConfigForm_ConfirmDeleteFeed", Strings.resourceCulture);
            }
        }
        
        public static string FeedConfigForm_NewFeed {
            get {
                return Strings.ResourceManager.GetString("FeedConfigForm_NewFeed", Strings.resourceCulture);
            }
        }
        
        public static string FeedItem_Announcement {
            get {
                return Strings.ResourceManager.GetString("FeedItem_Announcement", Strings.resourceCulture);
            }
        }
        
        public static string FeedItem_CheckInStatus {
            get {
                return Strings.ResourceManager.GetString("FeedItem_CheckInStatus", Strings.resourceCulture);
            }
        }
        
        public static string FeedItem_DEStrips {
            get {
                return Strings.ResourceManager.GetString("FeedItem_DEStrips", Strings.resourceCulture);
            }
        }
        
        public static string FeedItem_FinalResults {
            get {
                return Strings.ResourceManager.GetString("FeedItem_FinalResults", Strings.resourceCulture);
            }
        }
        
        public static string FeedItem_InitialSeeding {
            get {
                return Strings.ResourceManager.GetString("FeedItem_InitialSeeding", Strings.resourceCulture);
            }
        }
        
        public static string FeedItem_PoolScores {
            get {
                return Strings.ResourceManager.GetString("FeedItem_PoolScores", Strings.resourceCulture);
            }
        }
        
        public static string FeedItem_PoolStrips {
            get {
                return Strings.ResourceManager.GetString("FeedItem_PoolStrips", Strings.resourceCulture);
            }
        }
        
        public static string FeedItem_ResultsSoFar {
            get {
                return Strings.ResourceManager.GetString("FeedItem_ResultsSoFar", Strings.resourceCulture);
            }
        }
        
        public static string FeedItem_RoundSeeding {
            get {
                return Strings.ResourceManager.GetString("FeedItem_RoundSeeding", Strings.resourceCulture);
            }
        }
        
        public static string FeedItem_Schedule {
            get {
                return Strings.ResourceManager.GetString("FeedItem_Schedule", Strings.resourceCulture);
            }
        }
        
        public static string FeedItem_Tableaus {
            get {
                return Strings.ResourceManager.GetString("FeedItem_Tableaus", Strings.resourceCulture);
            }
        }
        
        public static string FencerBioPrintDocument_FencerBioForm {
            get {
                return Strings.ResourceManager.GetString("FencerBioPrintDocument_FencerBioForm", Strings.resourceCulture);
            }
        }
        
        public static string FencerDatabaseForm_ClickSearch {
            get {
                return Strings.ResourceManager.GetString("FencerDatabaseForm_ClickSearch", Strings.resourceCulture);
            }
        }
        
        public static string FencerDatabaseForm_CloseBeforeImport {
            get {
                return Strings.ResourceManager.GetString("FencerDatabaseForm_CloseBeforeImport", Strings.resourceCulture);
            }
        }
        
        public static string FencerDatabaseForm_ConfirmDelete {
            get {
                return Strings.ResourceManager.GetString("FencerDatabaseForm_ConfirmDelete", Strings.resourceCulture);
            }
        }
        
        public static string FencerDatabaseForm_ConfirmDeleteTitle {
            get {
                return Strings.ResourceManager.GetString("FencerDatabaseForm_ConfirmDeleteTitle", Strings.resourceCulture);
            }
        }
        
        public static string FencerDatabaseForm_EventsFor {
            get {
                return Strings.ResourceManager.GetString("FencerDatabaseForm_EventsFor", Strings.resourceCulture);
            }
        }
        
        public static string FencerDatabaseForm_FindEventsFenced {
            get {
                return Strings.ResourceManager.GetString("FencerDatabaseForm_FindEventsFenced", Strings.resourceCulture);
            }
        }
        
        public static string FencerDatabaseForm_ImportCSVData {
            get {
                return Strings.ResourceManager.GetString("FencerDatabaseForm_ImportCSVData", Strings.resourceCulture);
            }
        }
        
        public static string FencerDatabaseForm_LimitResults {
            get {
                return Strings.ResourceManager.GetString("FencerDatabaseForm_LimitResults", Strings.resourceCulture);
            }
        }
        
        public static string FencerDatabaseForm_MatchingFencers {
            get {
                return Strings.ResourceManager.GetString("FencerDatabaseForm_MatchingFencers", Strings.resourceCulture);
            }
        }
        
        public static string FencerDatabaseForm_NoMatches {
            get {
                return Strings.ResourceManager.GetString("FencerDatabaseForm_NoMatches", Strings.resourceCulture);
            }
        }
        
        public static string FencerDatabaseForm_ReportTitle {
            get {
                return Strings.ResourceManager.GetString("FencerDatabaseForm_ReportTitle", Strings.resourceCulture);
            }
        }
        
        public static string FencerDatabaseForm_Searching {
            get {
                return Strings.ResourceManager.GetString("FencerDatabaseForm_Searching", Strings.resourceCulture);
            }
        }
        
        public static string FencerDatabaseForm_SingleFencerFind {
            get {
                return Strings.ResourceManager.GetString("FencerDatabaseForm_SingleFencerFind", Strings.resourceCulture);
            }
        }
        
        public static string FencerSearchControlManager_AllClubs {
            get {
                return Strings.ResourceManager.GetString("FencerSearchControlManager_AllClubs", Strings.resourceCulture);
            }
        }
        
        public static string FencerSearchControlManager_AllCountries {
            get {
                return Strings.ResourceManager.GetString("FencerSearchControlManager_AllCountries", Strings.resourceCulture);
            }
        }
        
        public static string FencerSearchControlManager_AllDivisions {
            get {
                return Strings.ResourceManager.GetString("FencerSearchControlManager_AllDivisions", Strings.resourceCulture);
            }
        }
        
        public static string FencerSearchControlManager_AnyBirthYear {
            get {
                return Strings.ResourceManager.GetString("FencerSearchControlManager_AnyBirthYear", Strings.resourceCulture);
            }
        }
        
        public static string FencerSearchControlManager_AnyWeapon {
            get {
                return Strings.ResourceManager.GetString("FencerSearchControlManager_AnyWeapon", Strings.resourceCulture);
            }
        }
        
        public static string FencerSearchControlManager_BirthYearAfter {
            get {
                return Strings.ResourceManager.GetString("FencerSearchControlManager_BirthYearAfter", Strings.resourceCulture);
            }
        }
        
        public static string FencerSearchControlManager_BirthYearBefore {
            get {
                return Strings.ResourceManager.GetString("FencerSearchControlManager_BirthYearBefore", Strings.resourceCulture);
            }
        }
        
        public static string FencerSearchControlManager_BirthYearBetween {
            get {
                return Strings.ResourceManager.GetString("FencerSearchControlManager_BirthYearBetween", Strings.resourceCulture);
            }
        }
        
        public static string FencerSearchControlManager_BirthYearIn {
            get {
                return Strings.ResourceManager.GetString("FencerSearchControlManager_BirthYearIn", Strings.resourceCulture);
            }
        }
        
        public static string FencerSearchControlManager_EitherGender {
            get {
                return Strings.ResourceManager.GetString("FencerSearchControlManager_EitherGender", Strings.resourceCulture);
            }
        }
        
        public static string FencerSearchControlManager_Unrated {
            get {
                return Strings.ResourceManager.GetString("FencerSearchControlManager_Unrated", Strings.resourceCulture);
            }
        }
        
        public static string ValneTixApp_MultiUpdates {
            get {
                return Strings.ResourceManager.GetString("ValneTixApp_MultiUpdates", Strings.resourceCulture);
            }
        }
        
        public static string ValneTixApp_OneUpdate {
            get {
                return Strings.ResourceManager.GetString("ValneTixApp_OneUpdate", Strings.resourceCulture);
            }
        }
        
        public static string ValneTixApp_UpdateFailed {
            get {
                return Strings.ResourceManager.GetString("ValneTixApp_UpdateFailed", Strings.resourceCulture);
            }
        }
        
        public static string ValneTixApp_UpdateValneTix {
            get {
                return Strings.ResourceManager.GetString("ValneTixApp_UpdateValneTix", Strings.resourceCulture);
            }
        }
        
        public static string ValneTixApp_UpdateSuccess {
            get {
                return Strings.ResourceManager.GetString("ValneTixApp_UpdateSuccess", Strings.resourceCulture);
            }
        }
        
        public static string ValneTixApp_UpdateSuccessTitle {
            get {
                return Strings.ResourceManager.GetString("ValneTixApp_UpdateSuccessTitle", Strings.resourceCulture);
            }
        }
        
        public static string FIEChangeReport_AbortedRound {
            get {
                return Strings.ResourceManager.GetString("FIEChangeReport_AbortedRound", Strings.resourceCulture);
            }
        }
        
        public static string FIEChangeReport_CompetitorUnexcluded {
            get {
                return Strings.ResourceManager.GetString("FIEChangeReport_CompetitorUnexcluded", Strings.resourceCulture);
            }
        }
        
        public static string FIEChangeReport_CompetitorUnscratched {
            get {
                return Strings.ResourceManager.GetString("FIEChangeReport_CompetitorUnscratched", Strings.resourceCulture);
            }
        }
        
        public static string FIEChangeReport_CompetitorUnwithdrawn {
            get {
                return Strings.ResourceManager.GetString("FIEChangeReport_CompetitorUnwithdrawn", Strings.resourceCulture);
            }
        }
        
        public static string FIEChangeReport_EventModificationReport {
            get {
                return Strings.ResourceManager.GetString("FIEChangeReport_EventModificationReport", Strings.resourceCulture);
            }
        }
        
        public static string FIEChangeReport_MoveFencer {
            get {
                return Strings.ResourceManager.GetString("FIEChangeReport_MoveFencer", Strings.resourceCulture);
            }
        }
        
        public static string FIEChangeReport_RefereeChanged {
            get {
                return Strings.ResourceManager.GetString("FIEChangeReport_RefereeChanged", Strings.resourceCulture);
            }
        }
        
        public static string FIEChangeReport_RefereeDeleted {
            get {
                return Strings.ResourceManager.GetString("FIEChangeReport_RefereeDeleted", Strings.resourceCulture);
            }
        }
        
        public static string FIEChangeReport_SwapFencer {
            get {
                return Strings.ResourceManager.GetString("FIEChangeReport_SwapFencer", Strings.resourceCulture);
            }
        }
        
        public static string FIEChangeReport_UnfinishedEvent {
            get {
                return Strings.ResourceManager.GetString("FIEChangeReport_UnfinishedEvent", Strings.resourceCulture);
            }
        }
        
        public static string FIEChangeReportForm_ChangesMade {
            get {
                return Strings.ResourceManager.GetString("FIEChangeReportForm_ChangesMade", Strings.resourceCulture);
            }
        }
        
        public static string FIEChangeReportPrintDocument_Description {
            get {
                return Strings.ResourceManager.GetString("FIEChangeReportPrintDocument_Description", Strings.resourceCulture);
            }
        }
        
        public static string FIEChangeReportPrintDocument_Reason {
            get {
                return Strings.ResourceManager.GetString("FIEChangeReportPrintDocument_Reason", Strings.resourceCulture);
            }
        }
        
        public static string FIEChangeReportPrintDocument_Signature {
            get {
                return Strings.ResourceManager.GetString("FIEChangeReportPrintDocument_Signature", Strings.resourceCulture);
            }
        }
        
        public static string FinalResultsReport_Born {
            get {
                return Strings.ResourceManager.GetString("FinalResultsReport_Born", Strings.resourceCulture);
            }
        }
        
        public static string FinalResultsReport_Classification {
            get {
                return Strings.ResourceManager.GetString("FinalResultsReport_Classification", Strings.resourceCulture);
            }
        }
        
        public static string FinalResultsReport_Club {
            get {
                return Strings.ResourceManager.GetString("FinalResultsReport_Club", Strings.resourceCulture);
            }
        }
        
        public static string FinalResultsReport_Country {
            get {
                return Strings.ResourceManager.GetString("FinalResultsReport_Country", Strings.resourceCulture);
            }
        }
        
        public static string FinalResultsReport_Division {
            get {
                return Strings.ResourceManager.GetString("FinalResultsReport_Division", Strings.resourceCulture);
            }
        }
        
        public static string FinalResultsReport_Earned {
            get {
                return Strings.ResourceManager.GetString("FinalResultsReport_Earned", Strings.resourceCulture);
            }
        }
        
        public static string FinalResultsReport_FencerExcluded {
            get {
                return Strings.ResourceManager.GetString("FinalResultsReport_FencerExcluded", Strings.resourceCulture);
            }
        }
        
        public static string FinalResultsReport_FencerScratched {
            get {
                return Strings.ResourceManager.GetString("FinalResultsReport_FencerScratched", Strings.resourceCulture);
            }
        }
        
        public static string FinalResultsReport_FinalResults {
            get {
                return Strings.ResourceManager.GetString("FinalResultsReport_FinalResults", Strings.resourceCulture);
            }
        }
        
        public static string FinalResultsReport_FinalResultsMens {
            get {
                return Strings.ResourceManager.GetString("FinalResultsReport_FinalResultsMens", Strings.resourceCulture);
            }
        }
        
        public static string FinalResultsReport_FinalResultsWomens {
            get {
                return Strings.ResourceManager.GetString("FinalResultsReport_FinalResultsWomens", Strings.resourceCulture);
            }
        }
        
        public static string FinalResultsReport_MemberNum {
            get {
                return Strings.ResourceManager.GetString("FinalResultsReport_MemberNum", Strings.resourceCulture);
            }
        }
        
        public static string FinalResultsReport_Members {
            get {
                return Strings.ResourceManager.GetString("FinalResultsReport_Members", Strings.resourceCulture);
            }
        }
        
        public static string FinalResultsReport_Name {
            get {
                return Strings.ResourceManager.GetString("FinalResultsReport_Name", Strings.resourceCulture);
            }
        }
        
        public static string FinalResultsReport_Place {
            get {
                return Strings.ResourceManager.GetString("FinalResultsReport_Place", Strings.resourceCulture);
            }
        }
        
        public static string FinalResultsReport_Qualified {
            get {
                return Strings.ResourceManager.GetString("FinalResultsReport_Qualified", Strings.resourceCulture);
            }
        }
        
        public static string FinalResultsReport_TeamExcluded {
            get {
                return Strings.ResourceManager.GetString("FinalResultsReport_TeamExcluded", Strings.resourceCulture);
            }
        }
        
        public static string FinalResultsReport_TeamScratched {
            get {
                return Strings.ResourceManager.GetString("FinalResultsReport_TeamScratched", Strings.resourceCulture);
            }
        }
        
        public static string FinishRoundResponder_NoCompetitors {
            get {
                return Strings.ResourceManager.GetString("FinishRoundResponder_NoCompetitors", Strings.resourceCulture);
            }
        }
        
        public static string FinishTournForm_ExportFIE {
            get {
                return Strings.ResourceManager.GetString("FinishTournForm_ExportFIE", Strings.resourceCulture);
            }
        }
        
        public static string FTExceptionDialog_CopyToClipboard {
            get {
                return Strings.ResourceManager.GetString("FTExceptionDialog_CopyToClipboard", Strings.resourceCulture);
            }
        }
        
        public static string FTExceptionDialog_EmailInstructions {
            get {
                return Strings.ResourceManager.GetString("FTExceptionDialog_EmailInstructions", Strings.resourceCulture);
            }
        }
        
        public static string FTExceptionDialog_ErrorDetails {
            get {
                return Strings.ResourceManager.GetString("FTExceptionDialog_ErrorDetails", Strings.resourceCulture);
            }
        }
        
        public static string FTExceptionDialog_FogBugzInstructions {
            get {
                return Strings.ResourceManager.GetString("FTExceptionDialog_FogBugzInstructions", Strings.resourceCulture);
            }
        }
        
        public static string FTExceptionDialog_Instructions {
            get {
                return Strings.ResourceManager.GetString("FTExceptionDialog_Instructions", Strings.resourceCulture);
            }
        }
        
        public static string FTExceptionDialog_Thanks {
            get {
                return Strings.ResourceManager.GetString("FTExceptionDialog_Thanks", Strings.resourceCulture);
            }
        }
        
        public static string FTExceptionDialog_Title {
            get {
                return Strings.ResourceManager.GetString("FTExceptionDialog_Title", Strings.resourceCulture);
            }
        }
        
        public static string FTExceptionHandler_ConnectionLost {
            get {
                return Strings.ResourceManager.GetString("FTExceptionHandler_ConnectionLost", Strings.resourceCulture);
            }
        }
        
        public static string General_All {
            get {
                return Strings.ResourceManager.GetString("General_All", Strings.resourceCulture);
            }
        }
        
        public static string General_Authority {
            get {
                return Strings.ResourceManager.GetString("General_Authority", Strings.resourceCulture);
            }
        }
        
        public static string General_Bye {
            get {
                return Strings.ResourceManager.GetString("General_Bye", Strings.resourceCulture);
            }
        }
        
        public static string General_Cancel {
            get {
                return Strings.ResourceManager.GetString("General_Cancel", Strings.resourceCulture);
            }
        }
        
        public static string General_Close {
            get {
                return Strings.ResourceManager.GetString("General_Close", Strings.resourceCulture);
            }
        }
        
        public static string General_ClubUnattached {
            get {
                return Strings.ResourceManager.GetString("General_ClubUnattached", Strings.resourceCulture);
            }
        }
        
        public static string General_ClubUnattachedAbbr {
            get {
                return Strings.ResourceManager.GetString("General_ClubUnattachedAbbr", Strings.resourceCulture);
            }
        }
        
        public static string General_Epee {
            get {
                return Strings.ResourceManager.GetString("General_Epee", Strings.resourceCulture);
            }
        }
        
        public static string General_EpeeAbbr {
            get {
                return Strings.ResourceManager.GetString("General_EpeeAbbr", Strings.resourceCulture);
            }
        }
        
        public static string General_Error {
            get {
                return Strings.ResourceManager.GetString("General_Error", Strings.resourceCulture);
            }
        }
        
        public static string General_Excluded {
            get {
                return Strings.ResourceManager.GetString("General_Excluded", Strings.resourceCulture);
            }
        }
        
        public static string General_Female {
            get {
                return Strings.ResourceManager.GetString("General_Female", Strings.resourceCulture);
            }
        }
        
        public static string General_FencerExcluded {
            get {
                return Strings.ResourceManager.GetString("General_FencerExcluded", Strings.resourceCulture);
            }
        }
        
        public static string General_FencerScratched {
            get {
                return Strings.ResourceManager.GetString("General_FencerScratched", Strings.resourceCulture);
            }
        }
        
        public static string General_ValneTix {
            get {
                return Strings.ResourceManager.GetString("General_ValneTix", Strings.resourceCulture);
            }
        }
        
        public static string General_FinalResults {
            get {
                return Strings.ResourceManager.GetString("General_FinalResults", Strings.resourceCulture);
            }
        }
        
        public static string General_Foil {
            get {
                return Strings.ResourceManager.GetString("General_Foil", Strings.resourceCulture);
            }
        }
        
        public static string General_FoilAbbr {
            get {
                return Strings.ResourceManager.GetString("General_FoilAbbr", Strings.resourceCulture);
            }
        }
        
        public static string General_GenderMixMens {
            get {
                return Strings.ResourceManager.GetString("General_GenderMixMens", Strings.resourceCulture);
            }
        }
        
        public static string General_GenderMixMens_SingleLetterAbbr {
            get {
                return Strings.ResourceManager.GetString("General_GenderMixMens_SingleLetterAbbr", Strings.resourceCulture);
            }
        }
        
        public static string General_GenderMixMixed {
            get {
                return Strings.ResourceManager.GetString("General_GenderMixMixed", Strings.resourceCulture);
            }
        }
        
        public static string General_GenderMixMixed_SingleLetterAbbr {
            get {
                return Strings.ResourceManager.GetString("General_GenderMixMixed_SingleLetterAbbr", Strings.resourceCulture);
            }
        }
        
        public static string General_GenderMixWomens {
            get {
                return Strings.ResourceManager.GetString("General_GenderMixWomens", Strings.resourceCulture);
            }
        }
        
        public static string General_GenderMixWomens_SingleLetterAbbr {
            get {
                return Strings.ResourceManager.GetString("General_GenderMixWomens_SingleLetterAbbr", Strings.resourceCulture);
            }
        }
        
        public static string General_Left {
            get {
                return Strings.ResourceManager.GetString("General_Left", Strings.resourceCulture);
            }
        }
        
        public static string General_Loading {
            get {
                return Strings.ResourceManager.GetString("General_Loading", Strings.resourceCulture);
            }
        }
        
        public static string General_LoadTournFileMask {
            get {
                return Strings.ResourceManager.GetString("General_LoadTournFileMask", Strings.resourceCulture);
            }
        }
        
        public static string General_LoadTournFileTitle {
            get {
                return Strings.ResourceManager.GetString("General_LoadTournFileTitle", Strings.resourceCulture);
            }
        }
        
        public static string General_Male {
            get {
                return Strings.ResourceManager.GetString("General_Male", Strings.resourceCulture);
            }
        }
        
        public static string General_MensEpee {
            get {
                return Strings.ResourceManager.GetString("General_MensEpee", Strings.resourceCulture);
            }
        }
        
        public static string General_MensFoil {
            get {
                return Strings.ResourceManager.GetString("General_MensFoil", Strings.resourceCulture);
            }
        }
        
        public static string General_MensSaber {
            get {
                return Strings.ResourceManager.GetString("General_MensSaber", Strings.resourceCulture);
            }
        }
        
        public static string General_MixedEpee {
            get {
                return Strings.ResourceManager.GetString("General_MixedEpee", Strings.resourceCulture);
            }
        }
        
        public static string General_MixedFoil {
            get {
                return Strings.ResourceManager.GetString("General_MixedFoil", Strings.resourceCulture);
            }
        }
        
        public static string General_MixedSaber {
            get {
                return Strings.ResourceManager.GetString("General_MixedSaber", Strings.resourceCulture);
            }
        }
        
        public static string General_NewReferee {
            get {
                return Strings.ResourceManager.GetString("General_NewReferee", Strings.resourceCulture);
            }
        }
        
        public static string General_No {
            get {
                return Strings.ResourceManager.GetString("General_No", Strings.resourceCulture);
            }
        }
        
        public static string General_None {
            get {
                return Strings.ResourceManager.GetString("General_None", Strings.resourceCulture);
            }
        }
        
        public static string General_NoneParens {
            get {
                return Strings.ResourceManager.GetString("General_NoneParens", Strings.resourceCulture);
            }
        }
        
        public static string General_OK {
            get {
                return Strings.ResourceManager.GetString("General_OK", Strings.resourceCulture);
            }
        }
        
        public static string General_OverMaxScore {
            get {
                return Strings.ResourceManager.GetString("General_OverMaxScore", Strings.resourceCulture);
            }
        }
        
        public static string General_Page {
            get {
                return Strings.ResourceManager.GetString("General_Page", Strings.resourceCulture);
            }
        }
        
        public static string General_PoolNum {
            get {
                return Strings.ResourceManager.GetString("General_PoolNum", Strings.resourceCulture);
            }
        }
        
        public static string General_Referee {
            get {
                return Strings.ResourceManager.GetString("General_Referee", Strings.resourceCulture);
            }
        }
        
        public static string General_Right {
            get {
                return Strings.ResourceManager.GetString("General_Right", Strings.resourceCulture);
            }
        }
        
        public static string General_Saber {
            get {
                return Strings.ResourceManager.GetString("General_Saber", Strings.resourceCulture);
            }
        }
        
        public static string General_SaberAbbr {
            get {
                return Strings.ResourceManager.GetString("General_SaberAbbr", Strings.resourceCulture);
            }
        }
        
        public static string General_SaveTournFileMask {
            get {
                return Strings.ResourceManager.GetString("General_SaveTournFileMask", Strings.resourceCulture);
            }
        }
        
        public static string General_SaveTournFileTitle {
            get {
                return Strings.ResourceManager.GetString("General_SaveTournFileTitle", Strings.resourceCulture);
            }
        }
        
        public static string General_Scratched {
            get {
                return Strings.ResourceManager.GetString("General_Scratched", Strings.resourceCulture);
            }
        }
        
        public static string General_StripColors {
            get {
                return Strings.ResourceManager.GetString("General_StripColors", Strings.resourceCulture);
            }
        }
        
        public static string General_Team {
            get {
                return Strings.ResourceManager.GetString("General_Team", Strings.resourceCulture);
            }
        }
        
        public static string General_TeamEvent_SingleLetterAbbr {
            get {
                return Strings.ResourceManager.GetString("General_TeamEvent_SingleLetterAbbr", Strings.resourceCulture);
            }
        }
        
        public static string General_TeamExcluded {
            get {
                return Strings.ResourceManager.GetString("General_TeamExcluded", Strings.resourceCulture);
            }
        }
        
        public static string General_TeamScratched {
            get {
                return Strings.ResourceManager.GetString("General_TeamScratched", Strings.resourceCulture);
            }
        }
        
        public static string General_ToBeDetermined {
            get {
                return Strings.ResourceManager.GetString("General_ToBeDetermined", Strings.resourceCulture);
            }
        }
        
        public static string General_TrialVersion {
            get {
                return Strings.ResourceManager.GetString("General_TrialVersion", Strings.resourceCulture);
            }
        }
        
        public static string General_Unattached {
            get {
                return Strings.ResourceManager.GetString("General_Unattached", Strings.resourceCulture);
            }
        }
        
        public static string General_Unknown {
            get {
                return Strings.ResourceManager.GetString("General_Unknown", Strings.resourceCulture);
            }
        }
        
        public static string General_Unranked {
            get {
                return Strings.ResourceManager.GetString("General_Unranked", Strings.resourceCulture);
            }
        }
        
        public static string General_Unrated {
            get {
                return Strings.ResourceManager.GetString("General_Unrated", Strings.resourceCulture);
            }
        }
        
        public static string General_Version {
            get {
                return Strings.ResourceManager.GetString("General_Version", Strings.resourceCulture);
            }
        }
        
        public static string General_Video {
            get {
                return Strings.ResourceManager.GetString("General_Video", Strings.resourceCulture);
            }
        }
        
        public static string General_Warning {
            get {
                return Strings.ResourceManager.GetString("General_Warning", Strings.resourceCulture);
            }
        }
        
        public static string General_Wheelchair {
            get {
                return Strings.ResourceManager.GetString("General_Wheelchair", Strings.resourceCulture);
            }
        }
        
        public static string General_Wheelchair_Abbr {
            get {
                return Strings.ResourceManager.GetString("General_Wheelchair_Abbr", Strings.resourceCulture);
            }
        }
        
        public static string General_Withdrawn {
            get {
                return Strings.ResourceManager.GetString("General_Withdrawn", Strings.resourceCulture);
            }
        }
        
        public static string General_WomensEpee {
            get {
                return Strings.ResourceManager.GetString("General_WomensEpee", Strings.resourceCulture);
            }
        }
        
        public static string General_WomensFoil {
            get {
                return Strings.ResourceManager.GetString("General_WomensFoil", Strings.resourceCulture);
            }
        }
        
        public static string General_WomensSaber {
            get {
                return Strings.ResourceManager.GetString("General_WomensSaber", Strings.resourceCulture);
            }
        }
        
        public static string General_Yes {
            get {
                return Strings.ResourceManager.GetString("General_Yes", Strings.resourceCulture);
            }
        }
        
        public static string GridColumnDesc_AlreadyFenced {
            get {
                return Strings.ResourceManager.GetString("GridColumnDesc_AlreadyFenced", Strings.resourceCulture);
            }
        }
        
        public static string GridColumnDesc_Authority {
            get {
                return Strings.ResourceManager.GetString("GridColumnDesc_Authority", Strings.resourceCulture);
            }
        }
        
        public static string GridColumnDesc_Born {
            get {
                return Strings.ResourceManager.GetString("GridColumnDesc_Born", Strings.resourceCulture);
            }
        }
        
        public static string GridColumnDesc_BoutNum {
            get {
                return Strings.ResourceManager.GetString("GridColumnDesc_BoutNum", Strings.resourceCulture);
            }
        }
        
        public static string GridColumnDesc_ChangeTime {
            get {
                return Strings.ResourceManager.GetString("GridColumnDesc_ChangeTime", Strings.resourceCulture);
            }
        }
        
        public static string GridColumnDesc_ChangeType {
            get {
                return Strings.ResourceManager.GetString("GridColumnDesc_ChangeType", Strings.resourceCulture);
            }
        }
        
        public static string GridColumnDesc_CheckedIn {
            get {
                return Strings.ResourceManager.GetString("GridColumnDesc_CheckedIn", Strings.resourceCulture);
            }
        }
        
        public static string GridColumnDesc_CheckIn {
            get {
                return Strings.ResourceManager.GetString("GridColumnDesc_CheckIn", Strings.resourceCulture);
            }
        }
        
        public static string GridColumnDesc_ClubAbbr {
            get {
                return Strings.ResourceManager.GetString("GridColumnDesc_ClubAbbr", Strings.resourceCulture);
            }
        }
        
        public static string GridColumnDesc_ClubLocation {
            get {
                return Strings.ResourceManager.GetString("GridColumnDesc_ClubLocation", Strings.resourceCulture);
            }
        }
    }
}
