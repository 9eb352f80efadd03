namespace ValneTix.UI.Properties {
    public partial class Strings {

        public static string GridColumnDesc_ClubName {
            get {
                return ResourceManager.GetString("GridColumnDesc_ClubName", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_Clubs {
            get {
                return ResourceManager.GetString("GridColumnDesc_Clubs", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_Competitor1 {
            get {
                return ResourceManager.GetString("GridColumnDesc_Competitor1", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_Competitor2 {
            get {
                return ResourceManager.GetString("GridColumnDesc_Competitor2", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_CompName {
            get {
                return ResourceManager.GetString("GridColumnDesc_CompName", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_Country {
            get {
                return ResourceManager.GetString("GridColumnDesc_Country", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_Description {
            get {
                return ResourceManager.GetString("GridColumnDesc_Description", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_Division {
            get {
                return ResourceManager.GetString("GridColumnDesc_Division", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_Earned {
            get {
                return ResourceManager.GetString("GridColumnDesc_Earned", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_EpeeRefRating {
            get {
                return ResourceManager.GetString("GridColumnDesc_EpeeRefRating", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_EpeeWeaponRating {
            get {
                return ResourceManager.GetString("GridColumnDesc_EpeeWeaponRating", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_EventName {
            get {
                return ResourceManager.GetString("GridColumnDesc_EventName", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_EventPaid {
            get {
                return ResourceManager.GetString("GridColumnDesc_EventPaid", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_ExclusionStatus {
            get {
                return ResourceManager.GetString("GridColumnDesc_ExclusionStatus", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_ExpirationDate {
            get {
                return ResourceManager.GetString("GridColumnDesc_ExpirationDate", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_FirstName {
            get {
                return ResourceManager.GetString("GridColumnDesc_FirstName", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_FoilRefRating {
            get {
                return ResourceManager.GetString("GridColumnDesc_FoilRefRating", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_FoilWeaponRating {
            get {
                return ResourceManager.GetString("GridColumnDesc_FoilWeaponRating", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_Gender {
            get {
                return ResourceManager.GetString("GridColumnDesc_Gender", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_LastName {
            get {
                return ResourceManager.GetString("GridColumnDesc_LastName", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_MaskNum {
            get {
                return ResourceManager.GetString("GridColumnDesc_MaskNum", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_MemberNum {
            get {
                return ResourceManager.GetString("GridColumnDesc_MemberNum", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_MemCurrent {
            get {
                return ResourceManager.GetString("GridColumnDesc_MemCurrent", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_MemLicenseNum {
            get {
                return ResourceManager.GetString("GridColumnDesc_MemLicenseNum", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_MiddleName {
            get {
                return ResourceManager.GetString("GridColumnDesc_MiddleName", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_Name {
            get {
                return ResourceManager.GetString("GridColumnDesc_Name", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_NickName {
            get {
                return ResourceManager.GetString("GridColumnDesc_NickName", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_Notes {
            get {
                return ResourceManager.GetString("GridColumnDesc_Notes", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_PoolNum {
            get {
                return ResourceManager.GetString("GridColumnDesc_PoolNum", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_PreQualified {
            get {
                return ResourceManager.GetString("GridColumnDesc_PreQualified", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_PriClubAbbr {
            get {
                return ResourceManager.GetString("GridColumnDesc_PriClubAbbr", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_PrimaryClub {
            get {
                return ResourceManager.GetString("GridColumnDesc_PrimaryClub", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_PrimaryRank {
            get {
                return ResourceManager.GetString("GridColumnDesc_PrimaryRank", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_Protected {
            get {
                return ResourceManager.GetString("GridColumnDesc_Protected", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_QualifiedFor {
            get {
                return ResourceManager.GetString("GridColumnDesc_QualifiedFor", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_Rating {
            get {
                return ResourceManager.GetString("GridColumnDesc_Rating", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_RefClub {
            get {
                return ResourceManager.GetString("GridColumnDesc_RefClub", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_RefCountry {
            get {
                return ResourceManager.GetString("GridColumnDesc_RefCountry", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_RefDivision {
            get {
                return ResourceManager.GetString("GridColumnDesc_RefDivision", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_Referee {
            get {
                return ResourceManager.GetString("GridColumnDesc_Referee", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_Referee1 {
            get {
                return ResourceManager.GetString("GridColumnDesc_Referee1", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_Referee2 {
            get {
                return ResourceManager.GetString("GridColumnDesc_Referee2", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_Referee3 {
            get {
                return ResourceManager.GetString("GridColumnDesc_Referee3", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_RefereeOrVideo {
            get {
                return ResourceManager.GetString("GridColumnDesc_RefereeOrVideo", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_RefName {
            get {
                return ResourceManager.GetString("GridColumnDesc_RefName", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_RefRating {
            get {
                return ResourceManager.GetString("GridColumnDesc_RefRating", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_RefStats {
            get {
                return ResourceManager.GetString("GridColumnDesc_RefStats", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_RegPaid {
            get {
                return ResourceManager.GetString("GridColumnDesc_RegPaid", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_SaberRefRating {
            get {
                return ResourceManager.GetString("GridColumnDesc_SaberRefRating", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_SaberWeaponRating {
            get {
                return ResourceManager.GetString("GridColumnDesc_SaberWeaponRating", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_SecClubAbbr {
            get {
                return ResourceManager.GetString("GridColumnDesc_SecClubAbbr", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_SecondaryClub {
            get {
                return ResourceManager.GetString("GridColumnDesc_SecondaryClub", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_SecondaryRank {
            get {
                return ResourceManager.GetString("GridColumnDesc_SecondaryRank", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_Seed {
            get {
                return ResourceManager.GetString("GridColumnDesc_Seed", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_StripNum {
            get {
                return ResourceManager.GetString("GridColumnDesc_StripNum", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_StripTime {
            get {
                return ResourceManager.GetString("GridColumnDesc_StripTime", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_Suffix {
            get {
                return ResourceManager.GetString("GridColumnDesc_Suffix", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_Table {
            get {
                return ResourceManager.GetString("GridColumnDesc_Table", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_TeamCaptain {
            get {
                return ResourceManager.GetString("GridColumnDesc_TeamCaptain", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_TeamClub {
            get {
                return ResourceManager.GetString("GridColumnDesc_TeamClub", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_TeamClubAbbr {
            get {
                return ResourceManager.GetString("GridColumnDesc_TeamClubAbbr", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_TeamMembers {
            get {
                return ResourceManager.GetString("GridColumnDesc_TeamMembers", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_TeamName {
            get {
                return ResourceManager.GetString("GridColumnDesc_TeamName", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_TeamPoints {
            get {
                return ResourceManager.GetString("GridColumnDesc_TeamPoints", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_TeamRank {
            get {
                return ResourceManager.GetString("GridColumnDesc_TeamRank", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_TimeMarkTime {
            get {
                return ResourceManager.GetString("GridColumnDesc_TimeMarkTime", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_ValidThru {
            get {
                return ResourceManager.GetString("GridColumnDesc_ValidThru", resourceCulture);
            }
        }
        
        public static string GridColumnDesc_Video {
            get {
                return ResourceManager.GetString("GridColumnDesc_Video", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_AlreadyFenced {
            get {
                return ResourceManager.GetString("GridColumnHeader_AlreadyFenced", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Authority {
            get {
                return ResourceManager.GetString("GridColumnHeader_Authority", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Born {
            get {
                return ResourceManager.GetString("GridColumnHeader_Born", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_BoutNum {
            get {
                return ResourceManager.GetString("GridColumnHeader_BoutNum", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_ChangeType {
            get {
                return ResourceManager.GetString("GridColumnHeader_ChangeType", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_CheckedIn {
            get {
                return ResourceManager.GetString("GridColumnHeader_CheckedIn", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_CheckIn {
            get {
                return ResourceManager.GetString("GridColumnHeader_CheckIn", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Club {
            get {
                return ResourceManager.GetString("GridColumnHeader_Club", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Club1 {
            get {
                return ResourceManager.GetString("GridColumnHeader_Club1", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Club2 {
            get {
                return ResourceManager.GetString("GridColumnHeader_Club2", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_ClubAbbr {
            get {
                return ResourceManager.GetString("GridColumnHeader_ClubAbbr", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_ClubLocation {
            get {
                return ResourceManager.GetString("GridColumnHeader_ClubLocation", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_ClubName {
            get {
                return ResourceManager.GetString("GridColumnHeader_ClubName", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Clubs {
            get {
                return ResourceManager.GetString("GridColumnHeader_Clubs", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_ColumnInCsv {
            get {
                return ResourceManager.GetString("GridColumnHeader_ColumnInCsv", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Competitor1 {
            get {
                return ResourceManager.GetString("GridColumnHeader_Competitor1", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Competitor2 {
            get {
                return ResourceManager.GetString("GridColumnHeader_Competitor2", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_CompName {
            get {
                return ResourceManager.GetString("GridColumnHeader_CompName", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Country {
            get {
                return ResourceManager.GetString("GridColumnHeader_Country", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_DataType {
            get {
                return ResourceManager.GetString("GridColumnHeader_DataType", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Description {
            get {
                return ResourceManager.GetString("GridColumnHeader_Description", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Division {
            get {
                return ResourceManager.GetString("GridColumnHeader_Division", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Earned {
            get {
                return ResourceManager.GetString("GridColumnHeader_Earned", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_EventName {
            get {
                return ResourceManager.GetString("GridColumnHeader_EventName", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_EventPaid {
            get {
                return ResourceManager.GetString("GridColumnHeader_EventPaid", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_ExpirationDate {
            get {
                return ResourceManager.GetString("GridColumnHeader_ExpirationDate", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_FencerName {
            get {
                return ResourceManager.GetString("GridColumnHeader_FencerName", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_FirstName {
            get {
                return ResourceManager.GetString("GridColumnHeader_FirstName", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Gender {
            get {
                return ResourceManager.GetString("GridColumnHeader_Gender", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_LastName {
            get {
                return ResourceManager.GetString("GridColumnHeader_LastName", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_MaskNum {
            get {
                return ResourceManager.GetString("GridColumnHeader_MaskNum", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_MemberNum {
            get {
                return ResourceManager.GetString("GridColumnHeader_MemberNum", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_MemCurrent {
            get {
                return ResourceManager.GetString("GridColumnHeader_MemCurrent", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_MemLicenseNum {
            get {
                return ResourceManager.GetString("GridColumnHeader_MemLicenseNum", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_MiddleName {
            get {
                return ResourceManager.GetString("GridColumnHeader_MiddleName", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Name {
            get {
                return ResourceManager.GetString("GridColumnHeader_Name", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_NickName {
            get {
                return ResourceManager.GetString("GridColumnHeader_NickName", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Notes {
            get {
                return ResourceManager.GetString("GridColumnHeader_Notes", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Part {
            get {
                return ResourceManager.GetString("GridColumnHeader_Part", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_PartPodNum {
            get {
                return ResourceManager.GetString("GridColumnHeader_PartPodNum", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_PointRank {
            get {
                return ResourceManager.GetString("GridColumnHeader_PointRank", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_PoolNum {
            get {
                return ResourceManager.GetString("GridColumnHeader_PoolNum", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_PriClubAbbr {
            get {
                return ResourceManager.GetString("GridColumnHeader_PriClubAbbr", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_PrimaryClubName {
            get {
                return ResourceManager.GetString("GridColumnHeader_PrimaryClubName", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Protected {
            get {
                return ResourceManager.GetString("GridColumnHeader_Protected", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Pts {
            get {
                return ResourceManager.GetString("GridColumnHeader_Pts", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Qualified {
            get {
                return ResourceManager.GetString("GridColumnHeader_Qualified", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_QualifiedFor {
            get {
                return ResourceManager.GetString("GridColumnHeader_QualifiedFor", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Rank {
            get {
                return ResourceManager.GetString("GridColumnHeader_Rank", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Rank2 {
            get {
                return ResourceManager.GetString("GridColumnHeader_Rank2", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Rating {
            get {
                return ResourceManager.GetString("GridColumnHeader_Rating", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_RatingShort {
            get {
                return ResourceManager.GetString("GridColumnHeader_RatingShort", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Referee {
            get {
                return ResourceManager.GetString("GridColumnHeader_Referee", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Referee1 {
            get {
                return ResourceManager.GetString("GridColumnHeader_Referee1", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Referee2 {
            get {
                return ResourceManager.GetString("GridColumnHeader_Referee2", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Referee3 {
            get {
                return ResourceManager.GetString("GridColumnHeader_Referee3", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_RefereeOrVideo {
            get {
                return ResourceManager.GetString("GridColumnHeader_RefereeOrVideo", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_RefRating {
            get {
                return ResourceManager.GetString("GridColumnHeader_RefRating", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_RegPaid {
            get {
                return ResourceManager.GetString("GridColumnHeader_RegPaid", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_SecClubAbbr {
            get {
                return ResourceManager.GetString("GridColumnHeader_SecClubAbbr", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_SecondaryClubName {
            get {
                return ResourceManager.GetString("GridColumnHeader_SecondaryClubName", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Seed {
            get {
                return ResourceManager.GetString("GridColumnHeader_Seed", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Stats {
            get {
                return ResourceManager.GetString("GridColumnHeader_Stats", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Status {
            get {
                return ResourceManager.GetString("GridColumnHeader_Status", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_StripNum {
            get {
                return ResourceManager.GetString("GridColumnHeader_StripNum", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_StripTime {
            get {
                return ResourceManager.GetString("GridColumnHeader_StripTime", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Suffix {
            get {
                return ResourceManager.GetString("GridColumnHeader_Suffix", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Table {
            get {
                return ResourceManager.GetString("GridColumnHeader_Table", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_TeamCaptain {
            get {
                return ResourceManager.GetString("GridColumnHeader_TeamCaptain", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_TeamClub {
            get {
                return ResourceManager.GetString("GridColumnHeader_TeamClub", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_TeamClubAbbr {
            get {
                return ResourceManager.GetString("GridColumnHeader_TeamClubAbbr", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_TeamMembers {
            get {
                return ResourceManager.GetString("GridColumnHeader_TeamMembers", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_TeamMembersClassRank {
            get {
                return ResourceManager.GetString("GridColumnHeader_TeamMembersClassRank", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_TeamName {
            get {
                return ResourceManager.GetString("GridColumnHeader_TeamName", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_TeamPoints {
            get {
                return ResourceManager.GetString("GridColumnHeader_TeamPoints", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_TeamRank {
            get {
                return ResourceManager.GetString("GridColumnHeader_TeamRank", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Time {
            get {
                return ResourceManager.GetString("GridColumnHeader_Time", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_TimeMarkTime {
            get {
                return ResourceManager.GetString("GridColumnHeader_TimeMarkTime", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_ValidThru {
            get {
                return ResourceManager.GetString("GridColumnHeader_ValidThru", resourceCulture);
            }
        }
        
        public static string GridColumnHeader_Video {
            get {
                return ResourceManager.GetString("GridColumnHeader_Video", resourceCulture);
            }
        }
        
        public static string GridContextMenu_DeselectAll {
            get {
                return ResourceManager.GetString("GridContextMenu_DeselectAll", resourceCulture);
            }
        }
        
        public static string GridContextMenu_SelectAll {
            get {
                return ResourceManager.GetString("GridContextMenu_SelectAll", resourceCulture);
            }
        }
        
        public static string GridCoulmunDesc_Place {
            get {
                return ResourceManager.GetString("GridCoulmunDesc_Place", resourceCulture);
            }
        }
        
        public static string GridCoulmunHeader_Place {
            get {
                return ResourceManager.GetString("GridCoulmunHeader_Place", resourceCulture);
            }
        }
        
        public static string GridManager_CheckAll {
            get {
                return ResourceManager.GetString("GridManager_CheckAll", resourceCulture);
            }
        }
        
        public static string GridManager_CheckSelected {
            get {
                return ResourceManager.GetString("GridManager_CheckSelected", resourceCulture);
            }
        }
        
        public static string GridManager_UnableToSave {
            get {
                return ResourceManager.GetString("GridManager_UnableToSave", resourceCulture);
            }
        }
        
        public static string GridManager_UncheckAll {
            get {
                return ResourceManager.GetString("GridManager_UncheckAll", resourceCulture);
            }
        }
        
        public static string GridManager_UncheckSelected {
            get {
                return ResourceManager.GetString("GridManager_UncheckSelected", resourceCulture);
            }
        }
        
        public static string GridWriter_Absent {
            get {
                return ResourceManager.GetString("GridWriter_Absent", resourceCulture);
            }
        }
        
        public static string GridWriter_CheckedIn {
            get {
                return ResourceManager.GetString("GridWriter_CheckedIn", resourceCulture);
            }
        }
        
        public static string GridWriter_Scratched {
            get {
                return ResourceManager.GetString("GridWriter_Scratched", resourceCulture);
            }
        }
        
        public static string ImportClubsWizard_Title {
            get {
                return ResourceManager.GetString("ImportClubsWizard_Title", resourceCulture);
            }
        }
        
        public static string ImportCsvWizard_Fields_IgnoreColumn {
            get {
                return ResourceManager.GetString("ImportCsvWizard_Fields_IgnoreColumn", resourceCulture);
            }
        }
        
        public static string ImportCsvWizard_Fields_MultipleAssignments {
            get {
                return ResourceManager.GetString("ImportCsvWizard_Fields_MultipleAssignments", resourceCulture);
            }
        }
        
        public static string ImportCsvWizard_Fields_NoClubCol {
            get {
                return ResourceManager.GetString("ImportCsvWizard_Fields_NoClubCol", resourceCulture);
            }
        }
        
        public static string ImportCsvWizard_SelectDivs_AtLeastOne {
            get {
                return ResourceManager.GetString("ImportCsvWizard_SelectDivs_AtLeastOne", resourceCulture);
            }
        }
        
        public static string ImportEventRegCsvWizard_SelectEvent_NoEvents {
            get {
                return ResourceManager.GetString("ImportEventRegCsvWizard_SelectEvent_NoEvents", resourceCulture);
            }
        }
        
        public static string ImportEventRegPresenter_AlreadyEntered {
            get {
                return ResourceManager.GetString("ImportEventRegPresenter_AlreadyEntered", resourceCulture);
            }
        }
        
        public static string ImportEventRegPresenter_AlreadyOnATeam {
            get {
                return ResourceManager.GetString("ImportEventRegPresenter_AlreadyOnATeam", resourceCulture);
            }
        }
        
        public static string ImportEventRegPresenter_TeamAlreadyEntered {
            get {
                return ResourceManager.GetString("ImportEventRegPresenter_TeamAlreadyEntered", resourceCulture);
            }
        }
        
        public static string ImportEventRegPresenter_TeamHasNoName {
            get {
                return ResourceManager.GetString("ImportEventRegPresenter_TeamHasNoName", resourceCulture);
            }
        }
        
        public static string ImportEventRegWizard_NumToImport {
            get {
                return ResourceManager.GetString("ImportEventRegWizard_NumToImport", resourceCulture);
            }
        }
        
        public static string ImportEventRegWizard_Title {
            get {
                return ResourceManager.GetString("ImportEventRegWizard_Title", resourceCulture);
            }
        }
        
        public static string ImportFencerWizard_Title {
            get {
                return ResourceManager.GetString("ImportFencerWizard_Title", resourceCulture);
            }
        }
        
        public static string ImportPointRanksWizard_NumToImport {
            get {
                return ResourceManager.GetString("ImportPointRanksWizard_NumToImport", resourceCulture);
            }
        }
        
        public static string ImportPointRanksWizard_Title {
            get {
                return ResourceManager.GetString("ImportPointRanksWizard_Title", resourceCulture);
            }
        }
        
        public static string ImportRefereeWizard_NumToImport {
            get {
                return ResourceManager.GetString("ImportRefereeWizard_NumToImport", resourceCulture);
            }
        }
        
        public static string ImportRefereeWizard_Title {
            get {
                return ResourceManager.GetString("ImportRefereeWizard_Title", resourceCulture);
            }
        }
        
        public static string InitialSeedingForm_SaveChanges {
            get {
                return ResourceManager.GetString("InitialSeedingForm_SaveChanges", resourceCulture);
            }
        }
        
        public static string InitialSeedingForm_SaveChangesTitle {
            get {
                return ResourceManager.GetString("InitialSeedingForm_SaveChangesTitle", resourceCulture);
            }
        }
        
        public static string LayoutMoveToPoolForm_MoveTo {
            get {
                return ResourceManager.GetString("LayoutMoveToPoolForm_MoveTo", resourceCulture);
            }
        }
        
        public static string LayoutPoolControl_ClubOver {
            get {
                return ResourceManager.GetString("LayoutPoolControl_ClubOver", resourceCulture);
            }
        }
        
        public static string LayoutPoolControl_ClubUnder {
            get {
                return ResourceManager.GetString("LayoutPoolControl_ClubUnder", resourceCulture);
            }
        }
        
        public static string LayoutPoolControl_CountryOver {
            get {
                return ResourceManager.GetString("LayoutPoolControl_CountryOver", resourceCulture);
            }
        }
        
        public static string LayoutPoolControl_CountryUnder {
            get {
                return ResourceManager.GetString("LayoutPoolControl_CountryUnder", resourceCulture);
            }
        }
        
        public static string LayoutPoolControl_DivisionOver {
            get {
                return ResourceManager.GetString("LayoutPoolControl_DivisionOver", resourceCulture);
            }
        }
        
        public static string LayoutPoolControl_DivisionUnder {
            get {
                return ResourceManager.GetString("LayoutPoolControl_DivisionUnder", resourceCulture);
            }
        }
        
        public static string LayoutPoolControl_PoolErrors {
            get {
                return ResourceManager.GetString("LayoutPoolControl_PoolErrors", resourceCulture);
            }
        }
        
        public static string LayoutPoolControl_PoolSize {
            get {
                return ResourceManager.GetString("LayoutPoolControl_PoolSize", resourceCulture);
            }
        }
        
        public static string LayoutPoolControl_PoolStrength {
            get {
                return ResourceManager.GetString("LayoutPoolControl_PoolStrength", resourceCulture);
            }
        }
        
        public static string LayoutPoolControl_PoolTooLarge {
            get {
                return ResourceManager.GetString("LayoutPoolControl_PoolTooLarge", resourceCulture);
            }
        }
        
        public static string LayoutPoolControl_PoolTooSmall {
            get {
                return ResourceManager.GetString("LayoutPoolControl_PoolTooSmall", resourceCulture);
            }
        }
        
        public static string LayoutPoolControl_PoolWarnings {
            get {
                return ResourceManager.GetString("LayoutPoolControl_PoolWarnings", resourceCulture);
            }
        }
        
        public static string LayoutPoolControl_PossibleNameConflict {
            get {
                return ResourceManager.GetString("LayoutPoolControl_PossibleNameConflict", resourceCulture);
            }
        }
        
        public static string LayoutPoolControl_ProtectedAbbr {
            get {
                return ResourceManager.GetString("LayoutPoolControl_ProtectedAbbr", resourceCulture);
            }
        }
        
        public static string LayoutPoolControl_RefereeClubConflict {
            get {
                return ResourceManager.GetString("LayoutPoolControl_RefereeClubConflict", resourceCulture);
            }
        }
        
        public static string LayoutPoolControl_RefereeCountryConflict {
            get {
                return ResourceManager.GetString("LayoutPoolControl_RefereeCountryConflict", resourceCulture);
            }
        }
        
        public static string LayoutPoolControl_RefereeDivisionConflict {
            get {
                return ResourceManager.GetString("LayoutPoolControl_RefereeDivisionConflict", resourceCulture);
            }
        }
        
        public static string LayoutPoolOptionsForm_Clubs {
            get {
                return ResourceManager.GetString("LayoutPoolOptionsForm_Clubs", resourceCulture);
            }
        }
        
        public static string LayoutPoolOptionsForm_Countries {
            get {
                return ResourceManager.GetString("LayoutPoolOptionsForm_Countries", resourceCulture);
            }
        }
        
        public static string LayoutPoolOptionsForm_Divisions {
            get {
                return ResourceManager.GetString("LayoutPoolOptionsForm_Divisions", resourceCulture);
            }
        }
        
        public static string LayoutPoolOptionsForm_Pass1NumericError {
            get {
                return ResourceManager.GetString("LayoutPoolOptionsForm_Pass1NumericError", resourceCulture);
            }
        }
        
        public static string LayoutPoolOptionsForm_Pass2NumericError {
            get {
                return ResourceManager.GetString("LayoutPoolOptionsForm_Pass2NumericError", resourceCulture);
            }
        }
        
        public static string LayoutPoolOptionsForm_TeamClub {
            get {
                return ResourceManager.GetString("LayoutPoolOptionsForm_TeamClub", resourceCulture);
            }
        }
    }
}
