namespace ValneTix.UI.Properties {
    public partial class Strings {
        
        public static string ModelStrings_Point_List_Weapon {
            get {
                return ResourceManager.GetString("ModelStrings_Point_List_Weapon", resourceCulture);
            }
        }
        
        public static string ModelStrings_Pool___0__in {
            get {
                return ResourceManager.GetString("ModelStrings_Pool___0__in", resourceCulture);
            }
        }
        
        public static string ModelStrings_Pool_setup_completed {
            get {
                return ResourceManager.GetString("ModelStrings_Pool_setup_completed", resourceCulture);
            }
        }
        
        public static string ModelStrings_Post_layout_conflict_resolution_ {
            get {
                return ResourceManager.GetString("ModelStrings_Post_layout_conflict_resolution_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Primary_Club_Abbreviation {
            get {
                return ResourceManager.GetString("ModelStrings_Primary_Club_Abbreviation", resourceCulture);
            }
        }
        
        public static string ModelStrings_Primary_Club_Member__ {
            get {
                return ResourceManager.GetString("ModelStrings_Primary_Club_Member__", resourceCulture);
            }
        }
        
        public static string ModelStrings_Primary_Club_Name {
            get {
                return ResourceManager.GetString("ModelStrings_Primary_Club_Name", resourceCulture);
            }
        }
        
        public static string ModelStrings_Ranking {
            get {
                return ResourceManager.GetString("ModelStrings_Ranking", resourceCulture);
            }
        }
        
        public static string ModelStrings_RegistrationFeePaid {
            get {
                return ResourceManager.GetString("ModelStrings_RegistrationFeePaid", resourceCulture);
            }
        }
        
        public static string ModelStrings_Remaining__0__competitors_placed_in__1__pool_s__of__2_ {
            get {
                return ResourceManager.GetString("ModelStrings_Remaining__0__competitors_placed_in__1__pool_s__of__2_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Right {
            get {
                return ResourceManager.GetString("ModelStrings_Right", resourceCulture);
            }
        }
        
        public static string ModelStrings_Saber_Classification {
            get {
                return ResourceManager.GetString("ModelStrings_Saber_Classification", resourceCulture);
            }
        }
        
        public static string ModelStrings_Saber_classification___0___on_line___1__is_invalid__assuming_unrated {
            get {
                return ResourceManager.GetString("ModelStrings_Saber_classification___0___on_line___1__is_invalid__assuming_unrated", resourceCulture);
            }
        }
        
        public static string ModelStrings_Saber_Referee_Rating {
            get {
                return ResourceManager.GetString("ModelStrings_Saber_Referee_Rating", resourceCulture);
            }
        }
        
        public static string ModelStrings_Saber_referee_rating___0___on_line___1__is_invalid__assuming_unrated {
            get {
                return ResourceManager.GetString("ModelStrings_Saber_referee_rating___0___on_line___1__is_invalid__assuming_unrated", resourceCulture);
            }
        }
        
        public static string ModelStrings_Secondary_Club_Abbreviation {
            get {
                return ResourceManager.GetString("ModelStrings_Secondary_Club_Abbreviation", resourceCulture);
            }
        }
        
        public static string ModelStrings_Secondary_Club_Member__ {
            get {
                return ResourceManager.GetString("ModelStrings_Secondary_Club_Member__", resourceCulture);
            }
        }
        
        public static string ModelStrings_Secondary_Club_Name {
            get {
                return ResourceManager.GetString("ModelStrings_Secondary_Club_Name", resourceCulture);
            }
        }
        
        public static string ModelStrings_Shark_pool___0__is__1__competitors_ {
            get {
                return ResourceManager.GetString("ModelStrings_Shark_pool___0__is__1__competitors_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Suffix {
            get {
                return ResourceManager.GetString("ModelStrings_Suffix", resourceCulture);
            }
        }
        
        public static string ModelStrings_Team_Captain {
            get {
                return ResourceManager.GetString("ModelStrings_Team_Captain", resourceCulture);
            }
        }
        
        public static string ModelStrings_Team_Name {
            get {
                return ResourceManager.GetString("ModelStrings_Team_Name", resourceCulture);
            }
        }
        
        public static string ModelStrings_The_gender_of_fencer___0____1___does_not_match_the_gender_of_the_point_list_being_imported__skipping_ {
            get {
                return ResourceManager.GetString("ModelStrings_The_gender_of_fencer___0____1___does_not_match_the_gender_of_the_point_list_bein" +
                        "g_imported__skipping_", resourceCulture);
            }
        }
        
        public static string ModelStrings_The_gender_of_fencer___0____1___does_not_match_the_gender_of_the_point_list_on_line__2___skipping_ {
            get {
                return ResourceManager.GetString("ModelStrings_The_gender_of_fencer___0____1___does_not_match_the_gender_of_the_point_list_on_l" +
                        "ine__2___skipping_", resourceCulture);
            }
        }
        
        public static string ModelStrings_The_header_for_column___0__was_incorrect___The_header_should_be___1___but___2___was_found_ {
            get {
                return ResourceManager.GetString("ModelStrings_The_header_for_column___0__was_incorrect___The_header_should_be___1___but___2___w" +
                        "as_found_", resourceCulture);
            }
        }
        
        public static string ModelStrings_The_remaining__0__competitors_will_be_put_into__1__minnows_pools_ {
            get {
                return ResourceManager.GetString("ModelStrings_The_remaining__0__competitors_will_be_put_into__1__minnows_pools_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Unable_to_find_fencer___0___on_team___1___in_the_database__ignoring_ {
            get {
                return ResourceManager.GetString("ModelStrings_Unable_to_find_fencer___0___on_team___1___in_the_database__ignoring_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Unable_to_find_fencer_with_member___0__on_team___1___in_the_database__ignoring_ {
            get {
                return ResourceManager.GetString("ModelStrings_Unable_to_find_fencer_with_member___0__on_team___1___in_the_database__ignoring_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Unable_to_put__0__in_pool___1____Club_conflict___2_ {
            get {
                return ResourceManager.GetString("ModelStrings_Unable_to_put__0__in_pool___1____Club_conflict___2_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Unable_to_put__0__in_pool___1____Country_conflict___2_ {
            get {
                return ResourceManager.GetString("ModelStrings_Unable_to_put__0__in_pool___1____Country_conflict___2_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Unable_to_put__0__in_pool___1____Division_conflict___2_ {
            get {
                return ResourceManager.GetString("ModelStrings_Unable_to_put__0__in_pool___1____Division_conflict___2_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Unattached {
            get {
                return ResourceManager.GetString("ModelStrings_Unattached", resourceCulture);
            }
        }
        
        public static string ModelStrings_Unknown {
            get {
                return ResourceManager.GetString("ModelStrings_Unknown", resourceCulture);
            }
        }
        
        public static string ModelStrings_Unknown_point_list___0___on_line__1___skipping_ {
            get {
                return ResourceManager.GetString("ModelStrings_Unknown_point_list___0___on_line__1___skipping_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Unknown_point_list_gender___0___on_line__1___skipping_ {
            get {
                return ResourceManager.GetString("ModelStrings_Unknown_point_list_gender___0___on_line__1___skipping_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Unknown_point_list_weapon___0___on_line__1___skipping_ {
            get {
                return ResourceManager.GetString("ModelStrings_Unknown_point_list_weapon___0___on_line__1___skipping_", resourceCulture);
            }
        }
        
        public static string ModelStrings_Unlimited {
            get {
                return ResourceManager.GetString("ModelStrings_Unlimited", resourceCulture);
            }
        }
        
        public static string MoveBetweenPoolsForm_CantMove {
            get {
                return ResourceManager.GetString("MoveBetweenPoolsForm_CantMove", resourceCulture);
            }
        }
        
        public static string MoveBetweenPoolsForm_PoolAndSize {
            get {
                return ResourceManager.GetString("MoveBetweenPoolsForm_PoolAndSize", resourceCulture);
            }
        }
        
        public static string MultiDocPrintDocument_MultipleDocuments {
            get {
                return ResourceManager.GetString("MultiDocPrintDocument_MultipleDocuments", resourceCulture);
            }
        }
        
        public static string NewEventWizard_AgeCategory {
            get {
                return ResourceManager.GetString("NewEventWizard_AgeCategory", resourceCulture);
            }
        }
        
        public static string NewEventWizard_AgeTitle {
            get {
                return ResourceManager.GetString("NewEventWizard_AgeTitle", resourceCulture);
            }
        }
        
        public static string NewEventWizard_DateFee_DateTime {
            get {
                return ResourceManager.GetString("NewEventWizard_DateFee_DateTime", resourceCulture);
            }
        }
        
        public static string NewEventWizard_DateFee_EventFee {
            get {
                return ResourceManager.GetString("NewEventWizard_DateFee_EventFee", resourceCulture);
            }
        }
        
        public static string NewEventWizard_DateFee_Title {
            get {
                return ResourceManager.GetString("NewEventWizard_DateFee_Title", resourceCulture);
            }
        }
        
        public static string NewEventWizard_Gender_Men {
            get {
                return ResourceManager.GetString("NewEventWizard_Gender_Men", resourceCulture);
            }
        }
        
        public static string NewEventWizard_Gender_Mixed {
            get {
                return ResourceManager.GetString("NewEventWizard_Gender_Mixed", resourceCulture);
            }
        }
        
        public static string NewEventWizard_Gender_Title {
            get {
                return ResourceManager.GetString("NewEventWizard_Gender_Title", resourceCulture);
            }
        }
        
        public static string NewEventWizard_Gender_Women {
            get {
                return ResourceManager.GetString("NewEventWizard_Gender_Women", resourceCulture);
            }
        }
        
        public static string NewEventWizard_Level_DivisionI {
            get {
                return ResourceManager.GetString("NewEventWizard_Level_DivisionI", resourceCulture);
            }
        }
        
        public static string NewEventWizard_Level_DivisionIA {
            get {
                return ResourceManager.GetString("NewEventWizard_Level_DivisionIA", resourceCulture);
            }
        }
        
        public static string NewEventWizard_Level_DivisionII {
            get {
                return ResourceManager.GetString("NewEventWizard_Level_DivisionII", resourceCulture);
            }
        }
        
        public static string NewEventWizard_Level_DivisionIII {
            get {
                return ResourceManager.GetString("NewEventWizard_Level_DivisionIII", resourceCulture);
            }
        }
        
        public static string NewEventWizard_Level_EAndUnder {
            get {
                return ResourceManager.GetString("NewEventWizard_Level_EAndUnder", resourceCulture);
            }
        }
        
        public static string NewEventWizard_Level_Open {
            get {
                return ResourceManager.GetString("NewEventWizard_Level_Open", resourceCulture);
            }
        }
        
        public static string NewEventWizard_Level_Title {
            get {
                return ResourceManager.GetString("NewEventWizard_Level_Title", resourceCulture);
            }
        }
        
        public static string NewEventWizard_Level_Unrated {
            get {
                return ResourceManager.GetString("NewEventWizard_Level_Unrated", resourceCulture);
            }
        }
        
        public static string NewEventWizard_Qual_Instructions {
            get {
                return ResourceManager.GetString("NewEventWizard_Qual_Instructions", resourceCulture);
            }
        }
        
        public static string NewEventWizard_Qual_No {
            get {
                return ResourceManager.GetString("NewEventWizard_Qual_No", resourceCulture);
            }
        }
        
        public static string NewEventWizard_Qual_Note {
            get {
                return ResourceManager.GetString("NewEventWizard_Qual_Note", resourceCulture);
            }
        }
        
        public static string NewEventWizard_Qual_Title {
            get {
                return ResourceManager.GetString("NewEventWizard_Qual_Title", resourceCulture);
            }
        }
        
        public static string NewEventWizard_Qual_Yes {
            get {
                return ResourceManager.GetString("NewEventWizard_Qual_Yes", resourceCulture);
            }
        }
        
        public static string NewEventWizard_Seed_Change {
            get {
                return ResourceManager.GetString("NewEventWizard_Seed_Change", resourceCulture);
            }
        }
        
        public static string NewEventWizard_Seed_Method {
            get {
                return ResourceManager.GetString("NewEventWizard_Seed_Method", resourceCulture);
            }
        }
        
        public static string NewEventWizard_Seed_Seeding {
            get {
                return ResourceManager.GetString("NewEventWizard_Seed_Seeding", resourceCulture);
            }
        }
        
        public static string NewEventWizard_Seed_Title {
            get {
                return ResourceManager.GetString("NewEventWizard_Seed_Title", resourceCulture);
            }
        }
        
        public static string NewEventWizard_Title {
            get {
                return ResourceManager.GetString("NewEventWizard_Title", resourceCulture);
            }
        }
        
        public static string NewEventWizard_TypeWeap_IndividualEvent {
            get {
                return ResourceManager.GetString("NewEventWizard_TypeWeap_IndividualEvent", resourceCulture);
            }
        }
        
        public static string NewEventWizard_TypeWeap_Instructions {
            get {
                return ResourceManager.GetString("NewEventWizard_TypeWeap_Instructions", resourceCulture);
            }
        }
        
        public static string NewEventWizard_TypeWeap_TeamEvent {
            get {
                return ResourceManager.GetString("NewEventWizard_TypeWeap_TeamEvent", resourceCulture);
            }
        }
        
        public static string NewEventWizard_TypeWeap_Title {
            get {
                return ResourceManager.GetString("NewEventWizard_TypeWeap_Title", resourceCulture);
            }
        }
        
        public static string NewEventWizard_TypeWeap_WhatWeapon {
            get {
                return ResourceManager.GetString("NewEventWizard_TypeWeap_WhatWeapon", resourceCulture);
            }
        }
        
        public static string NewEventWizard_TypeWeap_Wheelchair {
            get {
                return ResourceManager.GetString("NewEventWizard_TypeWeap_Wheelchair", resourceCulture);
            }
        }
        
        public static string NewFIETournWizard_MissingFolder {
            get {
                return ResourceManager.GetString("NewFIETournWizard_MissingFolder", resourceCulture);
            }
        }
        
        public static string NewFIETournWizard_Title {
            get {
                return ResourceManager.GetString("NewFIETournWizard_Title", resourceCulture);
            }
        }
        
        public static string NewFIETournWizard_TournInfo_European_Cadet_Circuit {
            get {
                return ResourceManager.GetString("NewFIETournWizard_TournInfo_European_Cadet_Circuit", resourceCulture);
            }
        }
        
        public static string NewFIETournWizard_TournInfo_European_U23_Circuit {
            get {
                return ResourceManager.GetString("NewFIETournWizard_TournInfo_European_U23_Circuit", resourceCulture);
            }
        }
        
        public static string NewFIETournWizard_TournInfo_GrandPrix {
            get {
                return ResourceManager.GetString("NewFIETournWizard_TournInfo_GrandPrix", resourceCulture);
            }
        }
        
        public static string NewFIETournWizard_TournInfo_OlympicGames {
            get {
                return ResourceManager.GetString("NewFIETournWizard_TournInfo_OlympicGames", resourceCulture);
            }
        }
        
        public static string NewFIETournWizard_TournInfo_Other {
            get {
                return ResourceManager.GetString("NewFIETournWizard_TournInfo_Other", resourceCulture);
            }
        }
        
        public static string NewFIETournWizard_TournInfo_Satellite_World_Cup {
            get {
                return ResourceManager.GetString("NewFIETournWizard_TournInfo_Satellite_World_Cup", resourceCulture);
            }
        }
        
        public static string NewFIETournWizard_TournInfo_Unspecified {
            get {
                return ResourceManager.GetString("NewFIETournWizard_TournInfo_Unspecified", resourceCulture);
            }
        }
        
        public static string NewFIETournWizard_TournInfo_WorldChampionships {
            get {
                return ResourceManager.GetString("NewFIETournWizard_TournInfo_WorldChampionships", resourceCulture);
            }
        }
        
        public static string NewFIETournWizard_TournInfo_WorldCup {
            get {
                return ResourceManager.GetString("NewFIETournWizard_TournInfo_WorldCup", resourceCulture);
            }
        }
        
        public static string NewFIETournWizard_TournInfo_ZonalChampionships {
            get {
                return ResourceManager.GetString("NewFIETournWizard_TournInfo_ZonalChampionships", resourceCulture);
            }
        }
        
        public static string OmarElimBoutScoreSheetRenderer_Bout {
            get {
                return ResourceManager.GetString("OmarElimBoutScoreSheetRenderer_Bout", resourceCulture);
            }
        }
        
        public static string OmarElimBoutScoreSheetRenderer_Cards {
            get {
                return ResourceManager.GetString("OmarElimBoutScoreSheetRenderer_Cards", resourceCulture);
            }
        }
        
        public static string OmarElimBoutScoreSheetRenderer_Name {
            get {
                return ResourceManager.GetString("OmarElimBoutScoreSheetRenderer_Name", resourceCulture);
            }
        }
        
        public static string OmarElimBoutScoreSheetRenderer_PartPod {
            get {
                return ResourceManager.GetString("OmarElimBoutScoreSheetRenderer_PartPod", resourceCulture);
            }
        }
        
        public static string OmarElimBoutScoreSheetRenderer_Recorded {
            get {
                return ResourceManager.GetString("OmarElimBoutScoreSheetRenderer_Recorded", resourceCulture);
            }
        }
        
        public static string OmarElimBoutScoreSheetRenderer_Referee {
            get {
                return ResourceManager.GetString("OmarElimBoutScoreSheetRenderer_Referee", resourceCulture);
            }
        }
        
        public static string OmarElimBoutScoreSheetRenderer_Referees {
            get {
                return ResourceManager.GetString("OmarElimBoutScoreSheetRenderer_Referees", resourceCulture);
            }
        }
        
        public static string OmarElimBoutScoreSheetRenderer_Replays {
            get {
                return ResourceManager.GetString("OmarElimBoutScoreSheetRenderer_Replays", resourceCulture);
            }
        }
        
        public static string OmarElimBoutScoreSheetRenderer_Seed {
            get {
                return ResourceManager.GetString("OmarElimBoutScoreSheetRenderer_Seed", resourceCulture);
            }
        }
        
        public static string OmarElimBoutScoreSheetRenderer_Signature {
            get {
                return ResourceManager.GetString("OmarElimBoutScoreSheetRenderer_Signature", resourceCulture);
            }
        }
        
        public static string OmarElimBoutScoreSheetRenderer_StartTime {
            get {
                return ResourceManager.GetString("OmarElimBoutScoreSheetRenderer_StartTime", resourceCulture);
            }
        }
        
        public static string OmarElimBoutScoreSheetRenderer_StripNum {
            get {
                return ResourceManager.GetString("OmarElimBoutScoreSheetRenderer_StripNum", resourceCulture);
            }
        }
        
        public static string OmarElimBoutScoreSheetRenderer_Table {
            get {
                return ResourceManager.GetString("OmarElimBoutScoreSheetRenderer_Table", resourceCulture);
            }
        }
        
        public static string OmarElimBoutScoreSheetRenderer_Video {
            get {
                return ResourceManager.GetString("OmarElimBoutScoreSheetRenderer_Video", resourceCulture);
            }
        }
        
        public static string OrganizeEventListForm_AgeCol {
            get {
                return ResourceManager.GetString("OrganizeEventListForm_AgeCol", resourceCulture);
            }
        }
        
        public static string OrganizeEventListForm_ClickSort {
            get {
                return ResourceManager.GetString("OrganizeEventListForm_ClickSort", resourceCulture);
            }
        }
        
        public static string OrganizeEventListForm_EventNameCol {
            get {
                return ResourceManager.GetString("OrganizeEventListForm_EventNameCol", resourceCulture);
            }
        }
        
        public static string OrganizeEventListForm_FencingAPF16 {
            get {
                return ResourceManager.GetString("OrganizeEventListForm_FencingAPF16", resourceCulture);
            }
        }
        
        public static string OrganizeEventListForm_FencingAPF8 {
            get {
                return ResourceManager.GetString("OrganizeEventListForm_FencingAPF8", resourceCulture);
            }
        }
        
        public static string OrganizeEventListForm_FencingInThe {
            get {
                return ResourceManager.GetString("OrganizeEventListForm_FencingInThe", resourceCulture);
            }
        }
        
        public static string OrganizeEventListForm_FencingRep16 {
            get {
                return ResourceManager.GetString("OrganizeEventListForm_FencingRep16", resourceCulture);
            }
        }
        
        public static string OrganizeEventListForm_FencingRep32 {
            get {
                return ResourceManager.GetString("OrganizeEventListForm_FencingRep32", resourceCulture);
            }
        }
        
        public static string OrganizeEventListForm_Finished {
            get {
                return ResourceManager.GetString("OrganizeEventListForm_Finished", resourceCulture);
            }
        }
        
        public static string OrganizeEventListForm_FinishedDETableau {
            get {
                return ResourceManager.GetString("OrganizeEventListForm_FinishedDETableau", resourceCulture);
            }
        }
        
        public static string OrganizeEventListForm_GenderCol {
            get {
                return ResourceManager.GetString("OrganizeEventListForm_GenderCol", resourceCulture);
            }
        }
        
        public static string OrganizeEventListForm_InProgress {
            get {
                return ResourceManager.GetString("OrganizeEventListForm_InProgress", resourceCulture);
            }
        }
        
        public static string OrganizeEventListForm_LevelCol {
            get {
                return ResourceManager.GetString("OrganizeEventListForm_LevelCol", resourceCulture);
            }
        }
        
        public static string OrganizeEventListForm_PoolsFinished {
            get {
                return ResourceManager.GetString("OrganizeEventListForm_PoolsFinished", resourceCulture);
            }
        }
        
        public static string OrganizeEventListForm_ScheduledTimeCol {
            get {
                return ResourceManager.GetString("OrganizeEventListForm_ScheduledTimeCol", resourceCulture);
            }
        }
        
        public static string OrganizeEventListForm_SettingUpPools {
            get {
                return ResourceManager.GetString("OrganizeEventListForm_SettingUpPools", resourceCulture);
            }
        }
        
        public static string OrganizeEventListForm_SizeCol {
            get {
                return ResourceManager.GetString("OrganizeEventListForm_SizeCol", resourceCulture);
            }
        }
        
        public static string OrganizeEventListForm_StatusCol {
            get {
                return ResourceManager.GetString("OrganizeEventListForm_StatusCol", resourceCulture);
            }
        }
        
        public static string OrganizeEventListForm_Title {
            get {
                return ResourceManager.GetString("OrganizeEventListForm_Title", resourceCulture);
            }
        }
        
        public static string OrganizeEventListForm_Unstarted {
            get {
                return ResourceManager.GetString("OrganizeEventListForm_Unstarted", resourceCulture);
            }
        }
        
        public static string OrganizeEventListForm_WeaponCol {
            get {
                return ResourceManager.GetString("OrganizeEventListForm_WeaponCol", resourceCulture);
            }
        }
        
        public static string PodStripControl_PodNum {
            get {
                return ResourceManager.GetString("PodStripControl_PodNum", resourceCulture);
            }
        }
        
        public static string PointListDatabaseForm_CantModify {
            get {
                return ResourceManager.GetString("PointListDatabaseForm_CantModify", resourceCulture);
            }
        }
        
        public static string PointListDatabaseForm_Custom {
            get {
                return ResourceManager.GetString("PointListDatabaseForm_Custom", resourceCulture);
            }
        }
        
        public static string PointListDatabaseForm_DeleteList {
            get {
                return ResourceManager.GetString("PointListDatabaseForm_DeleteList", resourceCulture);
            }
        }
        
        public static string PointListDatabaseForm_EditList {
            get {
                return ResourceManager.GetString("PointListDatabaseForm_EditList", resourceCulture);
            }
        }
        
        public static string PointListDatabaseForm_NewList {
            get {
                return ResourceManager.GetString("PointListDatabaseForm_NewList", resourceCulture);
            }
        }
        
        public static string PointListDatabaseForm_Standard {
            get {
                return ResourceManager.GetString("PointListDatabaseForm_Standard", resourceCulture);
            }
        }
        
        public static string PointListDatabaseForm_Title {
            get {
                return ResourceManager.GetString("PointListDatabaseForm_Title", resourceCulture);
            }
        }
        
        public static string PointListDatabaseForm_UserLists {
            get {
                return ResourceManager.GetString("PointListDatabaseForm_UserLists", resourceCulture);
            }
        }
        
        public static string PointListDatabaseForm_ViewDetails {
            get {
                return ResourceManager.GetString("PointListDatabaseForm_ViewDetails", resourceCulture);
            }
        }
        
        public static string PoolAssignmentReport_Name {
            get {
                return ResourceManager.GetString("PoolAssignmentReport_Name", resourceCulture);
            }
        }
        
        public static string PoolAssignmentReport_PoolNum {
            get {
                return ResourceManager.GetString("PoolAssignmentReport_PoolNum", resourceCulture);
            }
        }
        
        public static string PoolAssignmentReport_Strip {
            get {
                return ResourceManager.GetString("PoolAssignmentReport_Strip", resourceCulture);
            }
        }
        
        public static string PoolAssignmentReport_StripNum {
            get {
                return ResourceManager.GetString("PoolAssignmentReport_StripNum", resourceCulture);
            }
        }
        
        public static string PoolAssignmentReport_Time {
            get {
                return ResourceManager.GetString("PoolAssignmentReport_Time", resourceCulture);
            }
        }
        
        public static string PoolAssignmentReport_Title {
            get {
                return ResourceManager.GetString("PoolAssignmentReport_Title", resourceCulture);
            }
        }
        
        public static string PoolControl_AddLatecomerCaption {
            get {
                return ResourceManager.GetString("PoolControl_AddLatecomerCaption", resourceCulture);
            }
        }
        
        public static string PoolControl_BoutNotAvail {
            get {
                return ResourceManager.GetString("PoolControl_BoutNotAvail", resourceCulture);
            }
        }
        
        public static string PoolControl_BoutNotAvailTitle {
            get {
                return ResourceManager.GetString("PoolControl_BoutNotAvailTitle", resourceCulture);
            }
        }
        
        public static string PoolControl_ClearReferees {
            get {
                return ResourceManager.GetString("PoolControl_ClearReferees", resourceCulture);
            }
        }
        
        public static string PoolControl_ClearScores {
            get {
                return ResourceManager.GetString("PoolControl_ClearScores", resourceCulture);
            }
        }
        
        public static string PoolControl_ClearScoresTitle {
            get {
                return ResourceManager.GetString("PoolControl_ClearScoresTitle", resourceCulture);
            }
        }
        
        public static string PoolControl_CompletePoolSetup {
            get {
                return ResourceManager.GetString("PoolControl_CompletePoolSetup", resourceCulture);
            }
        }
        
        public static string PoolControl_ConfirmClearRefs {
            get {
                return ResourceManager.GetString("PoolControl_ConfirmClearRefs", resourceCulture);
            }
        }
        
        public static string PoolControl_ConfirmCompleteSetup {
            get {
                return ResourceManager.GetString("PoolControl_ConfirmCompleteSetup", resourceCulture);
            }
        }
        
        public static string PoolControl_Export_Pool_to_VSM {
            get {
                return ResourceManager.GetString("PoolControl_Export_Pool_to_VSM", resourceCulture);
            }
        }
        
        public static string PoolControl_FencerAlreadyInEvent {
            get {
                return ResourceManager.GetString("PoolControl_FencerAlreadyInEvent", resourceCulture);
            }
        }
        
        public static string PoolControl_FT_to_VSM_files {
            get {
                return ResourceManager.GetString("PoolControl_FT_to_VSM_files", resourceCulture);
            }
        }
        
        public static string PoolControl_Import_Pool_Scores_from_VSM {
            get {
                return ResourceManager.GetString("PoolControl_Import_Pool_Scores_from_VSM", resourceCulture);
            }
        }
        
        public static string PoolControl_ImportConfirm {
            get {
                return ResourceManager.GetString("PoolControl_ImportConfirm", resourceCulture);
            }
        }
        
        public static string PoolControl_ImportTitle {
            get {
                return ResourceManager.GetString("PoolControl_ImportTitle", resourceCulture);
            }
        }
        
        public static string PoolControl_IneligibleFencer {
            get {
                return ResourceManager.GetString("PoolControl_IneligibleFencer", resourceCulture);
            }
        }
        
        public static string PoolControl_InvalidNumComps {
            get {
                return ResourceManager.GetString("PoolControl_InvalidNumComps", resourceCulture);
            }
        }
        
        public static string PoolControl_LatecomerIneligible {
            get {
                return ResourceManager.GetString("PoolControl_LatecomerIneligible", resourceCulture);
            }
        }
        
        public static string PoolControl_LayoutLog {
            get {
                return ResourceManager.GetString("PoolControl_LayoutLog", resourceCulture);
            }
        }
        
        public static string PoolControl_MoveCompetitors {
            get {
                return ResourceManager.GetString("PoolControl_MoveCompetitors", resourceCulture);
            }
        }
        
        public static string PoolControl_NumPools {
            get {
                return ResourceManager.GetString("PoolControl_NumPools", resourceCulture);
            }
        }
        
        public static string PoolControl_NumPoolsOut {
            get {
                return ResourceManager.GetString("PoolControl_NumPoolsOut", resourceCulture);
            }
        }
        
        public static string PoolControl_PoolAssignments {
            get {
                return ResourceManager.GetString("PoolControl_PoolAssignments", resourceCulture);
            }
        }
        
        public static string PoolControl_PoolNum {
            get {
                return ResourceManager.GetString("PoolControl_PoolNum", resourceCulture);
            }
        }
        
        public static string PoolControl_PoolsMustContain1 {
            get {
                return ResourceManager.GetString("PoolControl_PoolsMustContain1", resourceCulture);
            }
        }
        
        public static string PoolControl_PoolsMustContain2 {
            get {
                return ResourceManager.GetString("PoolControl_PoolsMustContain2", resourceCulture);
            }
        }
        
        public static string PoolControl_PossibleConflicts {
            get {
                return ResourceManager.GetString("PoolControl_PossibleConflicts", resourceCulture);
            }
        }
        
        public static string PoolControl_Random {
            get {
                return ResourceManager.GetString("PoolControl_Random", resourceCulture);
            }
        }
        
        public static string PoolControl_RandomScores {
            get {
                return ResourceManager.GetString("PoolControl_RandomScores", resourceCulture);
            }
        }
        
        public static string PoolControl_RandomScoresTitle {
            get {
                return ResourceManager.GetString("PoolControl_RandomScoresTitle", resourceCulture);
            }
        }
        
        public static string PoolControl_Seeded {
            get {
                return ResourceManager.GetString("PoolControl_Seeded", resourceCulture);
            }
        }
        
        public static string PoolControl_SetupTeamMatch {
            get {
                return ResourceManager.GetString("PoolControl_SetupTeamMatch", resourceCulture);
            }
        }
        
        public static string PoolControl_TeamMemberIneligible {
            get {
                return ResourceManager.GetString("PoolControl_TeamMemberIneligible", resourceCulture);
            }
        }
        
        public static string PoolControl_Unable_to_export_pool_to_scoring_device {
            get {
                return ResourceManager.GetString("PoolControl_Unable_to_export_pool_to_scoring_device", resourceCulture);
            }
        }
        
        public static string PoolControl_ViewMatchScores {
            get {
                return ResourceManager.GetString("PoolControl_ViewMatchScores", resourceCulture);
            }
        }
        
        public static string PoolControl_VSM_to_FT_files {
            get {
                return ResourceManager.GetString("PoolControl_VSM_to_FT_files", resourceCulture);
            }
        }
        
        public static string PoolGrid_Excluded {
            get {
                return ResourceManager.GetString("PoolGrid_Excluded", resourceCulture);
            }
        }
        
        public static string PoolGrid_InvalidScore {
            get {
                return ResourceManager.GetString("PoolGrid_InvalidScore", resourceCulture);
            }
        }
        
        public static string PoolGrid_InvalidScoreTitle {
            get {
                return ResourceManager.GetString("PoolGrid_InvalidScoreTitle", resourceCulture);
            }
        }
        
        public static string PoolGrid_NoShow {
            get {
                return ResourceManager.GetString("PoolGrid_NoShow", resourceCulture);
            }
        }
        
        public static string PoolGrid_PoolNum {
            get {
                return ResourceManager.GetString("PoolGrid_PoolNum", resourceCulture);
            }
        }
    }
}
