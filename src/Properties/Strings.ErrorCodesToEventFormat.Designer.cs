namespace ValneTix.UI.Properties {
    public partial class Strings {
        
        public static string ErrorCodeStrings_Data_file_corrupted_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Data_file_corrupted_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Database_is_missing_DatabaseInfo_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Database_is_missing_DatabaseInfo_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Error_reading_the_age_limit_list_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Error_reading_the_age_limit_list_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Error_reading_the_authority_list_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Error_reading_the_authority_list_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Error_reading_the_country_list_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Error_reading_the_country_list_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Error_reading_the_division_list_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Error_reading_the_division_list_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Error_reading_the_point_list_list_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Error_reading_the_point_list_list_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Internal_data_transformation_failed_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Internal_data_transformation_failed_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Invalid_AskFRED_tournament_file {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Invalid_AskFRED_tournament_file", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Invalid_Railstation_registration_file {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Invalid_Railstation_registration_file", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_No_database_info_records_found_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_No_database_info_records_found_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_No_FIE_XML_files_were_located_in_the_specified_folder_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_No_FIE_XML_files_were_located_in_the_specified_folder_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Not_in_a_session_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Not_in_a_session_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Not_in_an_a_transaction {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Not_in_an_a_transaction", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Param_type_unknown {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Param_type_unknown", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Please_specify_a_team_name_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Please_specify_a_team_name_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Point_values_must_be_positive_numbers_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Point_values_must_be_positive_numbers_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Qualifier_events_are_not_supported_in_the_trial_version_of_ValneTix_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Qualifier_events_are_not_supported_in_the_trial_version_of_ValneTix_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Rank_values_must_be_positive_numbers_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Rank_values_must_be_positive_numbers_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Team_events_are_not_supported_in_the_trial_version_of_ValneTix_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Team_events_are_not_supported_in_the_trial_version_of_ValneTix_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_That_is_not_a_valid_letter_rating_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_That_is_not_a_valid_letter_rating_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_That_is_not_a_valid_letter_rating_in_the_form_of_LYY_or_LYYYY {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_That_is_not_a_valid_letter_rating_in_the_form_of_LYY_or_LYYYY", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_That_is_not_a_valid_numeric_weapon_rating_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_That_is_not_a_valid_numeric_weapon_rating_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_That_is_not_a_valid_referee_rating_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_That_is_not_a_valid_referee_rating_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_The_database_file_is_in_use_by_another_process___Rebooting_your_computer_may_fix_this_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_The_database_file_is_in_use_by_another_process___Rebooting_your_computer_may_fix_this_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_The_DataGrid_generated_an_error_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_The_DataGrid_generated_an_error_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_The_end_date_can_t_be_prior_to_the_start_date_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_The_end_date_can_t_be_prior_to_the_start_date_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_The_ValneTix_license_installed_on_this_computer_is_either_for_a_different_version_of_ValneTix__or_it_is_corrupt_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_The_ValneTix_license_installed_on_this_computer_is_either_for_a_different_version_of_ValneTix__or_it_is_corrupt_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_The_ValneTix_server_does_not_have_a_license_installed___To_install_a_purchased_license__run_the_ValneTix_Database_Manager_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_The_ValneTix_server_does_not_have_a_license_installed___To_install_a_purchased_license__run_the_ValneTix_Database_Manager_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_The_installed_database_is_not_compatible_with_this_version_of_ValneTix_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_The_installed_database_is_not_compatible_with_this_version_of_ValneTix_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_The_installed_database_needs_to_be_upgraded_in_order_to_work_with_this_version_of_ValneTix_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_The_installed_database_needs_to_be_upgraded_in_order_to_work_with_this_version_of_ValneTix_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_The_license_installed_on_the_ValneTix_server_is_either_for_a_different_version_of_ValneTix__or_it_is_corrupt___To_install_a_new_server_license__run_the_ValneTix_Database_Manager_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_The_license_installed_on_the_ValneTix_server_is_either_for_a_different_version_of_ValneTix__or_it_is_corrupt___To_install_a_new_server_license__run_the_ValneTix_Database_Manager_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_The_license_is_not_valid_for_this_version_of_ValneTix_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_The_license_is_not_valid_for_this_version_of_ValneTix_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_The_person_s_primary_and_secondary_clubs_must_be_different_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_The_person_s_primary_and_secondary_clubs_must_be_different_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_The_pool_in_this_file_is_not_a_pool_from_this_event {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_The_pool_in_this_file_is_not_a_pool_from_this_event", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_The_pool_in_this_file_is_not_a_pool_from_this_tournament {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_The_pool_in_this_file_is_not_a_pool_from_this_tournament", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_The_referee_rating_can_t_be_null_or_empty_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_The_referee_rating_can_t_be_null_or_empty_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_The_registration_fee_can_t_be_negative_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_The_registration_fee_can_t_be_negative_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_The_specified_abbreviation_is_already_used_by_another_point_list___Please_choose_another_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_The_specified_abbreviation_is_already_used_by_another_point_list___Please_choose_another_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_The_specified_folder_does_not_exist_or_is_inaccessible_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_The_specified_folder_does_not_exist_or_is_inaccessible_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_The_version_of_the_AskFRED_data_file_is_not_supported_by_this_version_of_ValneTix_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_The_version_of_the_AskFRED_data_file_is_not_supported_by_this_version_of_ValneTix_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_The_weapon_rating_can_t_be_null_or_empty_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_The_weapon_rating_can_t_be_null_or_empty_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_There_already_is_a_club_with_that_member_number_in_the_database_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_There_already_is_a_club_with_that_member_number_in_the_database_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_There_already_is_a_person_with_that_member_number_in_the_database_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_There_already_is_a_person_with_that_member_number_in_the_database_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_There_is_already_a_team_in_the_event_with_this_name___Please_choose_another_name_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_There_is_already_a_team_in_the_event_with_this_name___Please_choose_another_name_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_This_fencer_is_already_on_this_team_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_This_fencer_is_already_on_this_team_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_This_file_already_has_results_and_should_be_uploaded_to_AskFRED_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_This_file_already_has_results_and_should_be_uploaded_to_AskFRED_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_This_file_was_created_with_a_newer_version_of_ValneTix_and_is_unusable_in_this_version_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_This_file_was_created_with_a_newer_version_of_ValneTix_and_is_unusable_in_this_version_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_This_file_was_created_with_a_prior_version_of_ValneTix_and_is_unusable_in_this_version_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_This_file_was_created_with_a_prior_version_of_ValneTix_and_is_unusable_in_this_version_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_This_is_not_a_VSM_result_file {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_This_is_not_a_VSM_result_file", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_This_VSM_import_file_contains_invalid_data {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_This_VSM_import_file_contains_invalid_data", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Unable_to_access_the_ValneTix_website_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Unable_to_access_the_ValneTix_website_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Unable_to_connect_to_SQL_Compact_database_file {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Unable_to_connect_to_SQL_Compact_database_file", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Unable_to_connect_to_the_database_server {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Unable_to_connect_to_the_database_server", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Unable_to_create_a_backup_copy_of_the_current_database_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Unable_to_create_a_backup_copy_of_the_current_database_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Unable_to_create_a_new_database_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Unable_to_create_a_new_database_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Unable_to_load_event_classification_chart_file_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Unable_to_load_event_classification_chart_file_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Unable_to_load_event_templates_file_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Unable_to_load_event_templates_file_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Unable_to_load_script_resource_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Unable_to_load_script_resource_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Unable_to_load_seeding_rules_file_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Unable_to_load_seeding_rules_file_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Unable_to_load_USFA_qualifier_rules_file_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Unable_to_load_USFA_qualifier_rules_file_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Unable_to_reconnect_to_the_old_database {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Unable_to_reconnect_to_the_old_database", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Unable_to_restore_database_backup_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Unable_to_restore_database_backup_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Unknown_authority_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Unknown_authority_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Unknown_qualification_rule_event_code_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Unknown_qualification_rule_event_code_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Unknown_seed_strategy {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Unknown_seed_strategy", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Unknown_weapon_rating_factory_type_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Unknown_weapon_rating_factory_type_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_You_can_not_delete_a_club_with_active_members_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_You_can_not_delete_a_club_with_active_members_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_You_can_not_give_a_club_a_name_similar_to__Unattached__ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_You_can_not_give_a_club_a_name_similar_to__Unattached__", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_You_can_not_give_a_club_an_abbreviation_similar_to__UNAT__ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_You_can_not_give_a_club_an_abbreviation_similar_to__UNAT__", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_You_can_not_have_more_than_16_fencers_per_event_in_the_trial_version_of_ValneTix_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_You_can_not_have_more_than_16_fencers_per_event_in_the_trial_version_of_ValneTix_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_You_can_only_have_one_event_per_tournament_in_the_trial_version_of_ValneTix_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_You_can_only_have_one_event_per_tournament_in_the_trial_version_of_ValneTix_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_You_can_t_add_to_add_a_fencer_to_a_full_team_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_You_can_t_add_to_add_a_fencer_to_a_full_team_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_You_have_specified_a_column_with_the_primary_club_abbreviation_but_not_the_club_name___You_must_select_a_column_with_the_club_name_when_using_the_club_abbreviation_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_You_have_specified_a_column_with_the_primary_club_abbreviation_but_not_the_club_name___You_must_select_a_column_with_the_club_name_when_using_the_club_abbreviation_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_You_have_specified_a_column_with_the_secondary_club_abbreviation_but_not_the_club_name___You_must_select_a_column_with_the_club_name_when_using_the_club_abbreviation_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_You_have_specified_a_column_with_the_secondary_club_abbreviation_but_not_the_club_name___You_must_select_a_column_with_the_club_name_when_using_the_club_abbreviation_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_You_have_specified_that_the_CSV_file_contains_a_column_for_the_full_name_as_well_as_a_separate_middle_name_column___Since_the_middle_name_should_be_part_of_the_full_name__you_can_not_specify_both_at_the_same_time_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_You_have_specified_that_the_CSV_file_contains_a_column_for_the_full_name_as_well_as_a_separate_middle_name_column___Since_the_middle_name_should_be_part_of_the_full_name__you_can_not_specify_both_at_the_same_time_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_You_have_specified_that_the_CSV_file_contains_a_column_for_the_full_name_as_well_as_a_separate_nickname_column___Since_the_nickname_should_be_part_of_the_full_name__you_can_not_specify_both_at_the_same_time_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_You_have_specified_that_the_CSV_file_contains_a_column_for_the_full_name_as_well_as_a_separate_nickname_column___Since_the_nickname_should_be_part_of_the_full_name__you_can_not_specify_both_at_the_same_time_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_You_have_specified_that_the_CSV_file_contains_a_column_for_the_full_name_as_well_as_a_separate_suffix_column___Since_the_suffix_should_be_part_of_the_full_name__you_can_not_specify_both_at_the_same_time_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_You_have_specified_that_the_CSV_file_contains_a_column_for_the_full_name_as_well_as_a_separate_suffix_column___Since_the_suffix_should_be_part_of_the_full_name__you_can_not_specify_both_at_the_same_time_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_You_have_specified_that_the_CSV_file_contains_a_column_for_the_full_name_as_well_as_separate_first_and_or_last_name_columns___Please_select_either_the_full_name_column__or_the_first_and_last_name_columns_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_You_have_specified_that_the_CSV_file_contains_a_column_for_the_full_name_as_well_as_separate_first_and_or_last_name_columns___Please_select_either_the_full_name_column__or_the_first_and_last_name_columns_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_You_must_specify_a_column_containing_either_the_name_or_member_number_of_fencer__1_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_You_must_specify_a_column_containing_either_the_name_or_member_number_of_fencer__1_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_You_must_specify_a_column_containing_either_the_name_or_member_number_of_fencer__2_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_You_must_specify_a_column_containing_either_the_name_or_member_number_of_fencer__2_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_You_must_specify_a_column_containing_either_the_name_or_member_number_of_fencer__3_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_You_must_specify_a_column_containing_either_the_name_or_member_number_of_fencer__3_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_You_must_specify_a_column_for_the_team_name_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_You_must_specify_a_column_for_the_team_name_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Your_copy_of_ValneTix_is_not_licensed_to_run_tournaments_hosted_by_this_tournament_s_authority_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Your_copy_of_ValneTix_is_not_licensed_to_run_tournaments_hosted_by_this_tournament_s_authority_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Your_CSV_file_must_include_a_column_for_the_club_name_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Your_CSV_file_must_include_a_column_for_the_club_name_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Your_CSV_file_must_include_a_column_for_the_fencer_ranking_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Your_CSV_file_must_include_a_column_for_the_fencer_ranking_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Your_CSV_file_must_include_columns_for_both_the_first_and_last_name___No_name_columns_are_currently_specified___Please_select_which_column_s__contain_the_first_and_last_name_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Your_CSV_file_must_include_columns_for_both_the_first_and_last_name___No_name_columns_are_currently_specified___Please_select_which_column_s__contain_the_first_and_last_name_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Your_CSV_file_must_include_columns_for_both_the_first_and_last_name___Only_one_of_the_two_is_currently_specified___Please_select_which_column_contains_the_other_part_of_the_name_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Your_CSV_file_must_include_columns_for_both_the_first_and_last_name___Only_one_of_the_two_is_currently_specified___Please_select_which_column_contains_the_other_part_of_the_name_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Your_CSV_file_must_include_columns_for_either_the_fencer_member_number_or_name___No_member_number_nor_name_columns_are_currently_specified___Please_select_which_column_s__contain_the_fencer_member_number_or_name_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Your_CSV_file_must_include_columns_for_either_the_fencer_member_number_or_name___No_member_number_nor_name_columns_are_currently_specified___Please_select_which_column_s__contain_the_fencer_member_number_or_name_", resourceCulture);
            }
        }
        
        public static string ErrorCodeStrings_Your_CSV_file_must_include_columns_for_the_point_list_name__gender__and_weapon_ {
            get {
                return ResourceManager.GetString("ErrorCodeStrings_Your_CSV_file_must_include_columns_for_the_point_list_name__gender__and_weapon_", resourceCulture);
            }
        }
        
        public static string EventControl_AbortRound {
            get {
                return ResourceManager.GetString("EventControl_AbortRound", resourceCulture);
            }
        }
        
        public static string EventControl_AbortRoundButton {
            get {
                return ResourceManager.GetString("EventControl_AbortRoundButton", resourceCulture);
            }
        }
        
        public static string EventControl_AgeLevel {
            get {
                return ResourceManager.GetString("EventControl_AgeLevel", resourceCulture);
            }
        }
        
        public static string EventControl_ChangeSeeding {
            get {
                return ResourceManager.GetString("EventControl_ChangeSeeding", resourceCulture);
            }
        }
        
        public static string EventControl_CompetitorsButton {
            get {
                return ResourceManager.GetString("EventControl_CompetitorsButton", resourceCulture);
            }
        }
        
        public static string EventControl_ConfirmAbortRound {
            get {
                return ResourceManager.GetString("EventControl_ConfirmAbortRound", resourceCulture);
            }
        }
        
        public static string EventControl_ConfirmAbortRound2 {
            get {
                return ResourceManager.GetString("EventControl_ConfirmAbortRound2", resourceCulture);
            }
        }
        
        public static string EventControl_ConfirmUnfinish {
            get {
                return ResourceManager.GetString("EventControl_ConfirmUnfinish", resourceCulture);
            }
        }
        
        public static string EventControl_Date {
            get {
                return ResourceManager.GetString("EventControl_Date", resourceCulture);
            }
        }
        
        public static string EventControl_EventFee {
            get {
                return ResourceManager.GetString("EventControl_EventFee", resourceCulture);
            }
        }
        
        public static string EventControl_EventSettings {
            get {
                return ResourceManager.GetString("EventControl_EventSettings", resourceCulture);
            }
        }
        
        public static string EventControl_FilterResults {
            get {
                return ResourceManager.GetString("EventControl_FilterResults", resourceCulture);
            }
        }
        
        public static string EventControl_FinalResults {
            get {
                return ResourceManager.GetString("EventControl_FinalResults", resourceCulture);
            }
        }
        
        public static string EventControl_FinancialSummaryReport {
            get {
                return ResourceManager.GetString("EventControl_FinancialSummaryReport", resourceCulture);
            }
        }
        
        public static string EventControl_FinishEvent {
            get {
                return ResourceManager.GetString("EventControl_FinishEvent", resourceCulture);
            }
        }
        
        public static string EventControl_GenderMix {
            get {
                return ResourceManager.GetString("EventControl_GenderMix", resourceCulture);
            }
        }
        
        public static string EventControl_MarkTimeButton {
            get {
                return ResourceManager.GetString("EventControl_MarkTimeButton", resourceCulture);
            }
        }
        
        public static string EventControl_NotesButton {
            get {
                return ResourceManager.GetString("EventControl_NotesButton", resourceCulture);
            }
        }
        
        public static string EventControl_Qual {
            get {
                return ResourceManager.GetString("EventControl_Qual", resourceCulture);
            }
        }
        
        public static string EventControl_QualifierReport {
            get {
                return ResourceManager.GetString("EventControl_QualifierReport", resourceCulture);
            }
        }
        
        public static string EventControl_RatingLevel {
            get {
                return ResourceManager.GetString("EventControl_RatingLevel", resourceCulture);
            }
        }
        
        public static string EventControl_RatingsPresentReport {
            get {
                return ResourceManager.GetString("EventControl_RatingsPresentReport", resourceCulture);
            }
        }
        
        public static string EventControl_RefereeUsageReport {
            get {
                return ResourceManager.GetString("EventControl_RefereeUsageReport", resourceCulture);
            }
        }
        
        public static string EventControl_Reports {
            get {
                return ResourceManager.GetString("EventControl_Reports", resourceCulture);
            }
        }
        
        public static string EventControl_ResultsTab {
            get {
                return ResourceManager.GetString("EventControl_ResultsTab", resourceCulture);
            }
        }
        
        public static string EventControl_SeedingButton {
            get {
                return ResourceManager.GetString("EventControl_SeedingButton", resourceCulture);
            }
        }
        
        public static string EventControl_SeedingMethod {
            get {
                return ResourceManager.GetString("EventControl_SeedingMethod", resourceCulture);
            }
        }
        
        public static string EventControl_StartEventButton {
            get {
                return ResourceManager.GetString("EventControl_StartEventButton", resourceCulture);
            }
        }
        
        public static string EventControl_StartNextRound {
            get {
                return ResourceManager.GetString("EventControl_StartNextRound", resourceCulture);
            }
        }
        
        public static string EventControl_StartNextRoundButton {
            get {
                return ResourceManager.GetString("EventControl_StartNextRoundButton", resourceCulture);
            }
        }
        
        public static string EventControl_SummaryTab {
            get {
                return ResourceManager.GetString("EventControl_SummaryTab", resourceCulture);
            }
        }
        
        public static string EventControl_UnfinishEvent {
            get {
                return ResourceManager.GetString("EventControl_UnfinishEvent", resourceCulture);
            }
        }
        
        public static string EventControl_UnfinishEventButton {
            get {
                return ResourceManager.GetString("EventControl_UnfinishEventButton", resourceCulture);
            }
        }
        
        public static string EventControl_USFASanctionedEvent {
            get {
                return ResourceManager.GetString("EventControl_USFASanctionedEvent", resourceCulture);
            }
        }
        
        public static string EventFormatReportPrintDoc_EventFormatReport {
            get {
                return ResourceManager.GetString("EventFormatReportPrintDoc_EventFormatReport", resourceCulture);
            }
        }
        
        public static string EventFormatReportPrintDoc_NumCompetitors {
            get {
                return ResourceManager.GetString("EventFormatReportPrintDoc_NumCompetitors", resourceCulture);
            }
        }
        
        public static string EventFormatReportPrintDoc_Round_Num {
            get {
                return ResourceManager.GetString("EventFormatReportPrintDoc_Round_Num", resourceCulture);
            }
        }
    }
}
