/*
 * Turns an FTErrorCode into a message string a user can read, taking each message from the Strings
 * resource class. Get is one switch with one return per case. It holds no state and needs no
 * setup, so it can be called from anywhere in the UI assembly at any time. Some codes share one
 * message, so the text alone does not always tell which code was raised. A code with no case of
 * its own falls to the default branch, which returns the enum's own text, so callers always get a
 * string to show and never an exception from this method.
 */
using ValneTix.Common;
using ValneTix.UI.Properties;

namespace ValneTix.UI
{
  /// <summary>
  /// Static and internal: it has no instances and no fields, and nothing outside this assembly can
  /// call it.
  /// </summary>
  internal static class ErrorCodeStrings
  {
    /// <summary>
    /// Returns the resource string matched to errorCode, or the code's enum text when no case
    /// matches. For example, Get(FTErrorCode.DbConnectionLost) and
    /// Get(FTErrorCode.CONNECTION_FAILED) return the same resource, while Get on a code with no
    /// case returns its member name.
    /// </summary>
    public static string Get(FTErrorCode errorCode)
    {
      // C# rejects two case labels with the same constant value, so each code can map to at most
      // one message. The order of the cases has no effect on the result. To support a new code,
      // add one case line here; until then the default branch shows its enum text.
      switch (errorCode)
      {
        // Unknown has its own explicit resource, so it does not reach the default branch and show
        // its raw enum name.
        case FTErrorCode.Unknown: return Strings.ErrorCodeStrings_Param_type_unknown;
        // The cases from here to the connection-lost group cover opening a database file or
        // reaching a database server, and checking that its info records exist.
        case FTErrorCode.DbFileConnection: return Strings.ErrorCodeStrings_Unable_to_connect_to_SQL_Compact_database_file;
        case FTErrorCode.DbFileInUse: return Strings.ErrorCodeStrings_The_database_file_is_in_use_by_another_process___Rebooting_your_computer_may_fix_this_;
        case FTErrorCode.DbScriptResourceNotFound: return Strings.ErrorCodeStrings_Unable_to_load_script_resource_;
        case FTErrorCode.DbDatabaseInfoMissing: return Strings.ErrorCodeStrings_No_database_info_records_found_;
        case FTErrorCode.DbServerConnection: return Strings.ErrorCodeStrings_Unable_to_connect_to_the_database_server;
        case FTErrorCode.DbNotInitialized: return Strings.ErrorCodeStrings_Database_is_missing_DatabaseInfo_;
        // DbConnectionLost, DatabaseConnection and CONNECTION_FAILED all return the same resource.
        // The user sees identical text for all three, and changing that resource changes the
        // message for all of them.
        case FTErrorCode.DbConnectionLost: return Strings.ErrorCodeStrings_Connection_to_the_database_was_lost_;
        case FTErrorCode.DatabaseConnection: return Strings.ErrorCodeStrings_Connection_to_the_database_was_lost_;
        case FTErrorCode.CONNECTION_FAILED: return Strings.ErrorCodeStrings_Connection_to_the_database_was_lost_;
        // ConcurrencyError and DbOptimisticConcurrency share one resource, so both conflict codes
        // give the user the same message.
        case FTErrorCode.ConcurrencyError: return Strings.ErrorCodeStrings_Another_user_has_made_a_change_that_conflicts_with_your_change___Your_changes_must_be_redone___operation_cancelled_;
        case FTErrorCode.DbOptimisticConcurrency: return Strings.ErrorCodeStrings_Another_user_has_made_a_change_that_conflicts_with_your_change___Your_changes_must_be_redone___operation_cancelled_;
        // Transaction and session-key codes each map to their own resource key, paired exactly as
        // written on these lines.
        case FTErrorCode.DbTransactionAlreadyInProgress: return Strings.ErrorCodeStrings_A_transaction_has_not_been_ended_;
        case FTErrorCode.DbTransactionNotCommitted: return Strings.ErrorCodeStrings_Already_in_an_a_transaction;
        case FTErrorCode.DbTransactionNotFound: return Strings.ErrorCodeStrings_Not_in_an_a_transaction;
        case FTErrorCode.DbSessionKeyNotFound: return Strings.ErrorCodeStrings_Not_in_a_session_;
        // A rejected database logon gets a single message, whatever the cause of the rejection.
        case FTErrorCode.DbLogonFailure: return Strings.ErrorCodeStrings_Access_denied__Invalid_username_or_password_;
        // DbOldCode and DbOldDatabase use separate resources, one for a database this program
        // cannot use and one for a database that needs an upgrade. The two license codes below
        // them cover a missing server license and a server license that cannot be used.
        case FTErrorCode.DbOldCode: return Strings.ErrorCodeStrings_The_installed_database_is_not_compatible_with_this_version_of_ValneTix_;
        case FTErrorCode.DbOldDatabase: return Strings.ErrorCodeStrings_The_installed_database_needs_to_be_upgraded_in_order_to_work_with_this_version_of_ValneTix_;
        case FTErrorCode.DbMissingDbLicense: return Strings.ErrorCodeStrings_The_ValneTix_server_does_not_have_a_license_installed___To_install_a_purchased_license__run_the_ValneTix_Database_Manager_;
        case FTErrorCode.DbInvalidDbLicense: return Strings.ErrorCodeStrings_The_license_installed_on_the_ValneTix_server_is_either_for_a_different_version_of_ValneTix__or_it_is_corrupt___To_install_a_new_server_license__run_the_ValneTix_Database_Manager_;
        // Older and newer tournament-file versions get separate messages, so the user can tell
        // which way the mismatch goes.
        case FTErrorCode.TournamentFileOlderVersion: return Strings.ErrorCodeStrings_This_file_was_created_with_a_prior_version_of_ValneTix_and_is_unusable_in_this_version_;
        case FTErrorCode.TournamentFileNewerVersion: return Strings.ErrorCodeStrings_This_file_was_created_with_a_newer_version_of_ValneTix_and_is_unusable_in_this_version_;
        case FTErrorCode.SeedingStrategyNotFound: return Strings.ErrorCodeStrings_Unknown_seed_strategy;
        // Codes for reading outside data files each get their own message: corrupt data,
        // Railstation registration files, and the AskFRED cases (bad file, wrong version, results
        // already present, other errors).
        case FTErrorCode.DataFileCorrupted: return Strings.ErrorCodeStrings_Data_file_corrupted_;
        case FTErrorCode.BadRailstationFile: return Strings.ErrorCodeStrings_Invalid_Railstation_registration_file;
        case FTErrorCode.BadAskFREDFile: return Strings.ErrorCodeStrings_Invalid_AskFRED_tournament_file;
        case FTErrorCode.WrongAskFREDFileVersion: return Strings.ErrorCodeStrings_The_version_of_the_AskFRED_data_file_is_not_supported_by_this_version_of_ValneTix_;
        case FTErrorCode.AskFREDFileHasResults: return Strings.ErrorCodeStrings_This_file_already_has_results_and_should_be_uploaded_to_AskFRED_;
        case FTErrorCode.AskFREDFileOtherError: return Strings.ErrorCodeStrings_An_error_occurred_while_trying_to_load_the_AskFRED_data_file;
        // FIE XML folder import and export codes. A missing folder, a folder with no XML files,
        // and failures during import or export each get a separate message.
        case FTErrorCode.FolderNotFound: return Strings.ErrorCodeStrings_The_specified_folder_does_not_exist_or_is_inaccessible_;
        case FTErrorCode.XmlFileNotFound: return Strings.ErrorCodeStrings_No_FIE_XML_files_were_located_in_the_specified_folder_;
        case FTErrorCode.XmlImportErrors: return Strings.ErrorCodeStrings_An_error_occurred_while_importing_the_FIE_files_;
        case FTErrorCode.XmlExportErrors: return Strings.ErrorCodeStrings_An_error_occurred_while_exporting_the_FIE_XML_results_;
        // Missing club and missing person during XML import get separate messages.
        case FTErrorCode.XmlMissingClub: return Strings.ErrorCodeStrings_A_club_in_the_file_is_missing_;
        case FTErrorCode.XmlMissingPerson: return Strings.ErrorCodeStrings_A_person_in_file_is_missing_;
        // Each step of the backup, create, restore and reopen cycle has its own message, so the
        // user can see which step failed.
        case FTErrorCode.DatabaseBackupError: return Strings.ErrorCodeStrings_Unable_to_create_a_backup_copy_of_the_current_database_;
        case FTErrorCode.DatabaseCreateError: return Strings.ErrorCodeStrings_Unable_to_create_a_new_database_;
        case FTErrorCode.DatabaseRestoreError: return Strings.ErrorCodeStrings_Unable_to_restore_database_backup_;
        case FTErrorCode.DatabaseReopenError: return Strings.ErrorCodeStrings_Unable_to_reconnect_to_the_old_database;
        // From here to the tournament range code, each case is the message for one entity
        // validation rule: clubs, teams, people, point lists and tournaments.
        case FTErrorCode.ClubMissingName: return Strings.ErrorCodeStrings_A_club_name_must_be_provided_;
        case FTErrorCode.ClubReservedName: return Strings.ErrorCodeStrings_You_can_not_give_a_club_a_name_similar_to__Unattached__;
        case FTErrorCode.ClubMissingAbbr: return Strings.ErrorCodeStrings_A_club_abbreviation_must_be_provided_;
        case FTErrorCode.ClubReservedAbbr: return Strings.ErrorCodeStrings_You_can_not_give_a_club_an_abbreviation_similar_to__UNAT__;
        // Club and person duplicate-membership-number codes use separate resources, even though
        // both report a number already in use.
        case FTErrorCode.ClubDuplicateMembershipNumber: return Strings.ErrorCodeStrings_There_already_is_a_club_with_that_member_number_in_the_database_;
        case FTErrorCode.ClubHasMembers: return Strings.ErrorCodeStrings_You_can_not_delete_a_club_with_active_members_;
        case FTErrorCode.TeamMissingName: return Strings.ErrorCodeStrings_Please_specify_a_team_name_;
        case FTErrorCode.TeamDuplicateName: return Strings.ErrorCodeStrings_There_is_already_a_team_in_the_event_with_this_name___Please_choose_another_name_;
        case FTErrorCode.TeamFull: return Strings.ErrorCodeStrings_You_can_t_add_to_add_a_fencer_to_a_full_team_;
        case FTErrorCode.TeamHasMember: return Strings.ErrorCodeStrings_This_fencer_is_already_on_this_team_;
        case FTErrorCode.PersonMissingFirstName: return Strings.ErrorCodeStrings_A_first_name_must_be_provided_;
        case FTErrorCode.PersonMissingLastName: return Strings.ErrorCodeStrings_A_last_name_must_be_provided_;
        case FTErrorCode.PersonDuplicateMembershipNumber: return Strings.ErrorCodeStrings_There_already_is_a_person_with_that_member_number_in_the_database_;
        case FTErrorCode.PersonClubMatchError: return Strings.ErrorCodeStrings_The_person_s_primary_and_secondary_clubs_must_be_different_;
        case FTErrorCode.PointListMissingName: return Strings.ErrorCodeStrings_A_name_must_be_specified_for_the_point_list_;
        case FTErrorCode.PointListMissingAbbr: return Strings.ErrorCodeStrings_An_abbreviation_must_be_specified_for_the_point_list_;
        case FTErrorCode.PointListDuplicateAbbr: return Strings.ErrorCodeStrings_The_specified_abbreviation_is_already_used_by_another_point_list___Please_choose_another_;
        case FTErrorCode.PointListNegativePointValues: return Strings.ErrorCodeStrings_Point_values_must_be_positive_numbers_;
        case FTErrorCode.PointListNegativeRankValues: return Strings.ErrorCodeStrings_Rank_values_must_be_positive_numbers_;
        case FTErrorCode.TournamentMissingName: return Strings.ErrorCodeStrings_A_tournament_name_must_be_specified_;
        case FTErrorCode.TournamentEndBeforeStart: return Strings.ErrorCodeStrings_The_end_date_can_t_be_prior_to_the_start_date_;
        case FTErrorCode.TournamentNegativeFee: return Strings.ErrorCodeStrings_The_registration_fee_can_t_be_negative_;
        case FTErrorCode.TournamentAuthorityNotSet: return Strings.ErrorCodeStrings_An_authority_must_be_specified_for_the_tournament_;
        case FTErrorCode.TournamentBadRange: return Strings.ErrorCodeStrings_An_invalid_range_was_supplied_;
        // Column-mapping checks for CSV import. Each code names one missing column, or one
        // conflicting pair of column choices, that the user must fix before the import can go on.
        case FTErrorCode.TournamentImportCsvMissingRequiredNameColumns: return Strings.ErrorCodeStrings_Your_CSV_file_must_include_columns_for_both_the_first_and_last_name___No_name_columns_are_currently_specified___Please_select_which_column_s__contain_the_first_and_last_name_;
        case FTErrorCode.TournamentImportCsvPartiallySpecifiedNames: return Strings.ErrorCodeStrings_Your_CSV_file_must_include_columns_for_both_the_first_and_last_name___Only_one_of_the_two_is_currently_specified___Please_select_which_column_contains_the_other_part_of_the_name_;
        // The full-name conflict codes, on this line and the three below, cover a full-name column
        // chosen together with a separate part-name column. There is one code each for first/last,
        // middle name, nickname and suffix.
        case FTErrorCode.TournamentImportCsvFullNameConflict: return Strings.ErrorCodeStrings_You_have_specified_that_the_CSV_file_contains_a_column_for_the_full_name_as_well_as_separate_first_and_or_last_name_columns___Please_select_either_the_full_name_column__or_the_first_and_last_name_columns_;
        case FTErrorCode.TournamentImportCsvMiddleNameConflict: return Strings.ErrorCodeStrings_You_have_specified_that_the_CSV_file_contains_a_column_for_the_full_name_as_well_as_a_separate_middle_name_column___Since_the_middle_name_should_be_part_of_the_full_name__you_can_not_specify_both_at_the_same_time_;
        case FTErrorCode.TournamentImportCsvNickNameConflict: return Strings.ErrorCodeStrings_You_have_specified_that_the_CSV_file_contains_a_column_for_the_full_name_as_well_as_a_separate_nickname_column___Since_the_nickname_should_be_part_of_the_full_name__you_can_not_specify_both_at_the_same_time_;
        case FTErrorCode.TournamentImportCsvSuffixConflict: return Strings.ErrorCodeStrings_You_have_specified_that_the_CSV_file_contains_a_column_for_the_full_name_as_well_as_a_separate_suffix_column___Since_the_suffix_should_be_part_of_the_full_name__you_can_not_specify_both_at_the_same_time_;
        // Primary and secondary club abbreviations each need a matching club-name column, and each
        // side has its own message.
        case FTErrorCode.TournamentImportCsvUnspecifiedActualPrimaryClubName: return Strings.ErrorCodeStrings_You_have_specified_a_column_with_the_primary_club_abbreviation_but_not_the_club_name___You_must_select_a_column_with_the_club_name_when_using_the_club_abbreviation_;
        case FTErrorCode.TournamentImportCsvUnspecifiedActualSecondaryClubName: return Strings.ErrorCodeStrings_You_have_specified_a_column_with_the_secondary_club_abbreviation_but_not_the_club_name___You_must_select_a_column_with_the_club_name_when_using_the_club_abbreviation_;
        case FTErrorCode.TournamentImportCsvMissingClubName: return Strings.ErrorCodeStrings_Your_CSV_file_must_include_a_column_for_the_club_name_;
        case FTErrorCode.TournamentImportCsvMissingFencerRanking: return Strings.ErrorCodeStrings_Your_CSV_file_must_include_a_column_for_the_fencer_ranking_;
        case FTErrorCode.TournamentImportCsvMissingFencerNameAndMembershipNumbers: return Strings.ErrorCodeStrings_Your_CSV_file_must_include_columns_for_either_the_fencer_member_number_or_name___No_member_number_nor_name_columns_are_currently_specified___Please_select_which_column_s__contain_the_fencer_member_number_or_name_;
        case FTErrorCode.TournamentImportCsvMissingPointListNameGenderAndWeapon: return Strings.ErrorCodeStrings_Your_CSV_file_must_include_columns_for_the_point_list_name__gender__and_weapon_;
        case FTErrorCode.TournamentImportCsvMissingTeamName: return Strings.ErrorCodeStrings_You_must_specify_a_column_for_the_team_name_;
        // Team CSV imports check fencers one, two and three separately. Each slot needs either a
        // name or a member-number column, and each has its own message.
        case FTErrorCode.TournamentImportCsvMissingPrimaryFencerNameOrMembershipNumber: return Strings.ErrorCodeStrings_You_must_specify_a_column_containing_either_the_name_or_member_number_of_fencer__1_;
        case FTErrorCode.TournamentImportCsvMissingSecondaryFencerNameOrMembershipNumber: return Strings.ErrorCodeStrings_You_must_specify_a_column_containing_either_the_name_or_member_number_of_fencer__2_;
        case FTErrorCode.TournamentImportCsvMissingTertiaryFencerNameOrMembershipNumber: return Strings.ErrorCodeStrings_You_must_specify_a_column_containing_either_the_name_or_member_number_of_fencer__3_;
        // Referee and weapon rating validation. Missing and invalid values are reported apart, and
        // a weapon rating has three separate invalid forms: numeric, letter, and letter with
        // years.
        case FTErrorCode.RefereeRatingMissing: return Strings.ErrorCodeStrings_The_referee_rating_can_t_be_null_or_empty_;
        case FTErrorCode.RefereeRatingInvalid: return Strings.ErrorCodeStrings_That_is_not_a_valid_referee_rating_;
        case FTErrorCode.WeaponRatingMissing: return Strings.ErrorCodeStrings_The_weapon_rating_can_t_be_null_or_empty_;
        case FTErrorCode.WeaponRatingInvalidNumeric: return Strings.ErrorCodeStrings_That_is_not_a_valid_numeric_weapon_rating_;
        case FTErrorCode.WeaponRatingInvalidLetter: return Strings.ErrorCodeStrings_That_is_not_a_valid_letter_rating_;
        case FTErrorCode.WeaponRatingInvalidLetterYears: return Strings.ErrorCodeStrings_That_is_not_a_valid_letter_rating_in_the_form_of_LYY_or_LYYYY;
        // Errors raised by the data grid are passed on to the user as one general message.
        case FTErrorCode.DataGridException: return Strings.ErrorCodeStrings_The_DataGrid_generated_an_error_;
        // Failures loading the country, division, authority, age-limit and point-list lookups each
        // get a named message.
        case FTErrorCode.ListReadCountryError: return Strings.ErrorCodeStrings_Error_reading_the_country_list_;
        case FTErrorCode.ListReadDivisionError: return Strings.ErrorCodeStrings_Error_reading_the_division_list_;
        case FTErrorCode.ListReadAuthorityError: return Strings.ErrorCodeStrings_Error_reading_the_authority_list_;
        case FTErrorCode.ListReadAgeLimitError: return Strings.ErrorCodeStrings_Error_reading_the_age_limit_list_;
        case FTErrorCode.ListReadPointListError: return Strings.ErrorCodeStrings_Error_reading_the_point_list_list_;
        // Failed lookups by key (authority, rating factory type) and access to the website each
        // map to their own message.
        case FTErrorCode.TournamentAuthorityNotFound: return Strings.ErrorCodeStrings_Unknown_authority_;
        case FTErrorCode.RatingFactoryTypeNotFound: return Strings.ErrorCodeStrings_Unknown_weapon_rating_factory_type_;
        case FTErrorCode.MembershipWebException: return Strings.ErrorCodeStrings_Unable_to_access_the_ValneTix_website_;
        // Failures loading the classification, seeding-rules, event-template and qualifier-rule
        // files each map to a separate message. Transform and reporting failures share this block.
        case FTErrorCode.XmlClassificationError: return Strings.ErrorCodeStrings_Unable_to_load_event_classification_chart_file_;
        case FTErrorCode.XmlSeedingRulesError: return Strings.ErrorCodeStrings_Unable_to_load_seeding_rules_file_;
        case FTErrorCode.TransformError: return Strings.ErrorCodeStrings_Internal_data_transformation_failed_;
        case FTErrorCode.ReportingError: return Strings.ErrorCodeStrings_An_error_occurred_while_creating_the_report_;
        case FTErrorCode.XmlEventTemplatesError: return Strings.ErrorCodeStrings_Unable_to_load_event_templates_file_;
        case FTErrorCode.UsfaTransferFileFormatError: return Strings.ErrorCodeStrings_Unable_to_load_USFA_qualifier_rules_file_;
        case FTErrorCode.UsfaQualificationRuleEventCodeUnknown: return Strings.ErrorCodeStrings_Unknown_qualification_rule_event_code_;
        // BadFTLicense and InvalidFTLicense are two separate license codes with two separate
        // messages.
        case FTErrorCode.BadFTLicense: return Strings.ErrorCodeStrings_The_license_is_not_valid_for_this_version_of_ValneTix_;
        case FTErrorCode.InvalidFTLicense: return Strings.ErrorCodeStrings_The_ValneTix_license_installed_on_this_computer_is_either_for_a_different_version_of_ValneTix__or_it_is_corrupt_;
        // Trial and authority license limits. Each code stands for one blocked action (extra
        // events, team events, too many fencers, qualifiers, an unlicensed authority), so the user
        // learns which limit was hit.
        case FTErrorCode.EventsPerTournamentLicenseException: return Strings.ErrorCodeStrings_You_can_only_have_one_event_per_tournament_in_the_trial_version_of_ValneTix_;
        case FTErrorCode.TeamEventsLicenseException: return Strings.ErrorCodeStrings_Team_events_are_not_supported_in_the_trial_version_of_ValneTix_;
        case FTErrorCode.FencersPerEventLicenseException: return Strings.ErrorCodeStrings_You_can_not_have_more_than_16_fencers_per_event_in_the_trial_version_of_ValneTix_;
        case FTErrorCode.QualifierLicenseException: return Strings.ErrorCodeStrings_Qualifier_events_are_not_supported_in_the_trial_version_of_ValneTix_;
        case FTErrorCode.AuthorityLicenseException: return Strings.ErrorCodeStrings_Your_copy_of_ValneTix_is_not_licensed_to_run_tournaments_hosted_by_this_tournament_s_authority_;
        // A failure starting the remote monitor server is shown as a startup message, not as a
        // general error.
        case FTErrorCode.RemoteMonitorServerStartException: return Strings.ErrorCodeStrings_An_error_occurred_at_startup___The_ValneTix_Remote_Monitor_will_not_be_able_to_connect_to_ValneTix_directly_;
        // VSM result-file import codes. They cover a file that is not a result file, a pool from
        // another tournament or event, and invalid data in the file.
        case FTErrorCode.VSMNotResultFile: return  Strings.ErrorCodeStrings_This_is_not_a_VSM_result_file;            
        case FTErrorCode.VSMPoolMismatchIncorrectTournament: return Strings.ErrorCodeStrings_The_pool_in_this_file_is_not_a_pool_from_this_tournament;
        case FTErrorCode.VSMPoolMismatchIncorrectEvent: return Strings.ErrorCodeStrings_The_pool_in_this_file_is_not_a_pool_from_this_event;
        case FTErrorCode.VSMDataException: return Strings.ErrorCodeStrings_This_VSM_import_file_contains_invalid_data;

        // Any code without a case above, including a numeric value that is not a defined member,
        // returns the result of Enum.ToString: the member name, or the number when no member
        // matches.
        default:
          return errorCode.ToString();
      }
    }
  }
}
