/*
 * Turns a StringCode value into display text drawn from the UI's Strings resources, so code that
 * deals only in codes can get localized wording through the IStringProvider interface that
 * ModelStrings implements. GetString is the single entry point: one switch maps each listed code
 * to one resource property and returns it at once, with no formatting, caching or state kept
 * between calls. Codes with no case fall to the default branch and yield String.Empty. Several
 * codes share one resource, so editing such a resource changes the text for every code that points
 * at it.
 */
using System;
using System.Windows.Forms;
using ValneTix.Common;
using ValneTix.UI.Properties;
using ValneTix.Model.Core;
using ValneTix.UI.Forms;

namespace ValneTix.UI
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of callers; each result depends only on
    /// the code passed in and on the resource set.
    /// </summary>
    public class ModelStrings : IStringProvider
    {
        /// <summary>
        /// Only selects text and never fills any placeholders the text may hold; supplying
        /// arguments is left to whoever receives the string.
        /// </summary>
        public string GetString(StringCode code)
        {
            // A flat lookup: the matching case returns immediately, so the order of cases has no
            // effect, and C# rejects a code appearing in two cases, so each code has exactly one
            // mapping here.
            switch (code)
            {
                // Three header column codes; only the club one has a resource of its own, since
                // the division and country ones share their resources with parse codes further
                // down.
                case StringCode.HeaderColumn_Club:
                    return Strings.ModelStrings_Club;
                // Shares ModelStrings_Division with Parse_Division, so changing that resource
                // alters both the header column text and the parse text.
                case StringCode.HeaderColumn_Division:
                    return Strings.ModelStrings_Division;
                // Shares ModelStrings_Country with Parse_Country, with the same effect as the
                // division pair above.
                case StringCode.HeaderColumn_Country:
                    return Strings.ModelStrings_Country;
                // The three conflict codes differ only in the attribute named; each has its own
                // resource, so wording can change per attribute without touching the others.
                case StringCode.Seed_Club_Conflict:
                    return Strings.ModelStrings_Unable_to_put__0__in_pool___1____Club_conflict___2_;
                case StringCode.Seed_Division_Conflict:
                    return Strings.ModelStrings_Unable_to_put__0__in_pool___1____Division_conflict___2_;
                case StringCode.Seed_Country_Conflict:
                    return Strings.ModelStrings_Unable_to_put__0__in_pool___1____Country_conflict___2_;
                case StringCode.Seed_X_counts:
                    return Strings.ModelStrings__0__counts_;
                // The code name and the resource name use different marker sets, so the stored
                // resource text, not either name, decides what arguments the template expects.
                case StringCode.Seed_X_of_Y_for_Z_min_max_T_U:
                    return Strings.ModelStrings__0__2__from__1___Per_pool_min_max___2___3_;
                case StringCode.Seed_Unlimited:
                    return Strings.ModelStrings_Unlimited;
                // Initial placement and remaining placement use parallel but separate resources,
                // so keep their wording in step by editing both.
                case StringCode.Seed_Initial_Placement:
                    return Strings.ModelStrings_First__0__competitors_placed_in__1__pool_s__of__2_;
                case StringCode.Seed_Initial_Remaining:
                    return Strings.ModelStrings_Remaining__0__competitors_placed_in__1__pool_s__of__2_;
                // The resource name carries markers from 0 to 7, the most of any mapping here;
                // check the stored text before changing how many values a caller passes.
                case StringCode.Seed_Conflict_Resolution:
                    return Strings.ModelStrings___0___1__in_pool___2__swapped_with___3___4__in_pool___5__to_resolve__6___7__conflict_;
                case StringCode.Seed_Initial_Layout:
                    return Strings.ModelStrings_Initial_pool_layout_;
                case StringCode.Seed_Post_Placement:
                    return Strings.ModelStrings_Post_layout_conflict_resolution_;
                case StringCode.Seed_Swaps_Made:
                    return Strings.ModelStrings__0__swaps_made;
                case StringCode.Seed_Accuracy:
                    return Strings.ModelStrings_Final_layout_accuracy_factor___0___smaller_is_better_;
                case StringCode.Seed_Sharking_Size:
                    return Strings.ModelStrings_Shark_pool___0__is__1__competitors_;
                case StringCode.Seed_Num_Remaining:
                    return Strings.ModelStrings_The_remaining__0__competitors_will_be_put_into__1__minnows_pools_;
                case StringCode.Seed_No_Pool_Found:
                    return Strings.ModelStrings_All_remaining_competitors_have_conflicts_in_pool___0__;
                case StringCode.Seed_Pool_X_in:
                    return Strings.ModelStrings_Pool___0__in;
                case StringCode.Seed_Pool_Setup_Completed:
                    return Strings.ModelStrings_Pool_setup_completed;

                // Start Of Values that are displayed by the UI
                case StringCode.Unattached:
                    return Strings.ModelStrings_Unattached;
                // The Empty code returns its own resource, not String.Empty; an empty result comes
                // from the default branch unless some resource's stored text is itself empty.
                case StringCode.Empty:
                    return Strings.ModelStrings__Empty_;
                case StringCode.New_Point_List:
                    return Strings.ModelStrings_New_Point_List;
                case StringCode.Male:
                    return Strings.ModelStrings_Male;
                case StringCode.Female:
                    return Strings.ModelStrings_Female;
                case StringCode.Unknown:
                    return Strings.ModelStrings_Unknown;
                case StringCode.None:
                    return Strings.ModelStrings__None_;
                // Code name and resource name differ here, as they do for several cases below, so
                // search by the resource name when changing the displayed text.
                case StringCode.New_CustomRule:
                    return Strings.ModelStrings_Custom_Rule;
                case StringCode.Default_DataFeed:
                    return Strings.ModelStrings_Default_Feed;
                case StringCode.Left:
                    return Strings.ModelStrings_Left;
                case StringCode.Right:
                    return Strings.ModelStrings_Right;
                // End Of Values that are displayed by the UI

                case StringCode.HeaderIncorrect:
                    return Strings.ModelStrings_The_header_for_column___0__was_incorrect___The_header_should_be___1___but___2___was_found_;
                case StringCode.Club_Name:
                    return Strings.ModelStrings_Club_Name;
                case StringCode.Club_Abbreviation:
                    return Strings.ModelStrings_Club_Abbreviation;
                // Club_Number reads the Club_Member__ resource, so the caption follows the member
                // wording rather than the code name.
                case StringCode.Club_Number:
                    return Strings.ModelStrings_Club_Member__;
                case StringCode.Club_Location:
                    return Strings.ModelStrings_Club_Location;
                // Shares its resource with HeaderColumn_Country above.
                case StringCode.Parse_Country:
                    return Strings.ModelStrings_Country;
                // Shares its resource with HeaderColumn_Division above.
                case StringCode.Parse_Division:
                    return Strings.ModelStrings_Division;
                // Codes ending in _X, _XY or _XYZ are returned exactly as stored, the same as the
                // plain captions.
                case StringCode.ClubMissingName_X:
                    return Strings.ModelStrings_Club_name_is_missing_on_line__0___skipping_this_club_;
                case StringCode.DivisionMissing_X:
                    return Strings.ModelStrings_Division_is_missing_on_line___0___assuming_none_;
                case StringCode.DivisionUnknown_XYZ:
                    return Strings.ModelStrings_Division___0___on_line___1__is_unknown__defaulting_to_none;
                case StringCode.CountryCodeMissing_X:
                    return Strings.ModelStrings_Country_code_is_missing_on_line___0___assuming_none_;
                case StringCode.CountryCodeUnknown_XYZ:
                    return Strings.ModelStrings_Country_code___0___on_line___1__is_unknown__defaulting_to_none;
                case StringCode.Fencer_Full_Name:
                    return Strings.ModelStrings_Full_Name__Last__First_;
                case StringCode.Fencer_First_Name:
                    return Strings.ModelStrings_First_Name;
                // Fencer_Middle_Name is mapped to the Middle_Initial resource, so the caption
                // shows an initial rather than a full middle name.
                case StringCode.Fencer_Middle_Name:
                    return Strings.ModelStrings_Middle_Initial;
                case StringCode.Fencer_Last_Name:
                    return Strings.ModelStrings_Last_Name;
                case StringCode.Fencer_Suffix:
                    return Strings.ModelStrings_Suffix;
                case StringCode.Fencer_Nickname:
                    return Strings.ModelStrings_Nickname;
                case StringCode.Fencer_Gender:
                    return Strings.ModelStrings_Gender;
                case StringCode.Fencer_Birthdate:
                    return Strings.ModelStrings_Birthdate;
                case StringCode.Fencer_Primary_Club_Name:
                    return Strings.ModelStrings_Primary_Club_Name;
                case StringCode.Fencer_Primary_Abbrev:
                    return Strings.ModelStrings_Primary_Club_Abbreviation;
                case StringCode.Fencer_Primary_Club_Number:
                    return Strings.ModelStrings_Primary_Club_Member__;
                case StringCode.Fencer_Secondary_Club_Name:
                    return Strings.ModelStrings_Secondary_Club_Name;
                case StringCode.Fencer_Secondary_Abbrev:
                    return Strings.ModelStrings_Secondary_Club_Abbreviation;
                case StringCode.Fencer_Secondary_Club_Number:
                    return Strings.ModelStrings_Secondary_Club_Member__;
                // Fencer_Team_Number reads the general Member__ resource, not a team-specific one.
                case StringCode.Fencer_Team_Number:
                    return Strings.ModelStrings_Member__;
                // Fencer_Member_Expiration_Date and Fencer_Expiration point at two distinct
                // resources, so each can be worded separately.
                case StringCode.Fencer_Member_Expiration_Date:
                    return Strings.ModelStrings_Membership_Expiration_Date;
                case StringCode.Fencer_Expiration:
                    return Strings.ModelStrings_Expiration_date;
                case StringCode.FencerMissingFullName_X:
                    return Strings.ModelStrings_Full_name_is_missing_on_line___0___skipping_this_person_;
                case StringCode.FencerMissingFirstName_X:
                    return Strings.ModelStrings_First_name_is_missing_on_line___0___skipping_this_person_;
                case StringCode.FencerMissingLastName_X:
                    return Strings.ModelStrings_Last_name_is_missing_on_line___0___skipping_this_person_;
                // Returns only the stored message text; no gender value is read or substituted
                // here.
                case StringCode.FencerInvalidGender_XYZ:
                    return Strings.ModelStrings_Gender___0___on_line___1__is_invalid_or_missing__must_be__M__or__F____assuming__M_;
                case StringCode.FencerInvalidValue_XYZ:
                    return Strings.ModelStrings__0____1___on_line___2__is_invalid__assuming_unknown;
                case StringCode.FencerClubUnknown_XYZ:
                    return Strings.ModelStrings_Club_member_number___0___on_line___1__is_unknown__defaulting_to_Unattached;
                case StringCode.FencerClubMissing_X:
                    return Strings.ModelStrings_Club_name_is_missing_on_line___0___defaulting_to_Unattached;
                
                // The Sabre codes map to resources spelled Saber; the enum and resource spellings
                // differ, so search for both when renaming.
                case StringCode.Foil_Classification:
                    return Strings.ModelStrings_Foil_Classification;
                case StringCode.Epee_Classification:
                    return Strings.ModelStrings_Epee_Classification;
                case StringCode.Sabre_Classification:
                    return Strings.ModelStrings_Saber_Classification;
                // Each weapon has its own invalid-classification resource, so a wording change
                // must be made three times to stay uniform.
                case StringCode.FoilClassUnknown_XYZ:
                    return Strings.ModelStrings_Foil_classification___0___on_line___1__is_invalid__assuming_unrated;
                case StringCode.EpeeClassUnknown_XYZ:
                    return Strings.ModelStrings_Epee_classification___0___on_line___1__is_invalid__assuming_unrated;
                case StringCode.SabreClassUnknown_XYZ:
                    return Strings.ModelStrings_Saber_classification___0___on_line___1__is_invalid__assuming_unrated;

                // Referee ratings follow the same per-weapon layout as the classifications above,
                // again with Saber spelling on the resource side.
                case StringCode.Foil_Referee_Rating:
                    return Strings.ModelStrings_Foil_Referee_Rating;
                case StringCode.Epee_Referee_Rating:
                    return Strings.ModelStrings_Epee_Referee_Rating;
                case StringCode.Sabre_Referee_Rating:
                    return Strings.ModelStrings_Saber_Referee_Rating;
                case StringCode.FoilRefRatingUnknown_XYZ:
                    return Strings.ModelStrings_Foil_referee_rating___0___on_line___1__is_invalid__assuming_unrated;
                case StringCode.EpeeRefRatingUnknown_XYZ:
                    return Strings.ModelStrings_Epee_referee_rating___0___on_line___1__is_invalid__assuming_unrated;
                case StringCode.SabreRefRatingUnknown_XYZ:
                    return Strings.ModelStrings_Saber_referee_rating___0___on_line___1__is_invalid__assuming_unrated;

                // The two rank import codes use separate resources: one names more details in its
                // resource name, the other only a count.
                case StringCode.NYRanksImportedForHeader_XYZT:
                    return Strings.ModelStrings__0__ranks_imported_for__1___2___3__;
                case StringCode.NYRanksImported_X:
                    return Strings.ModelStrings__0__ranks_imported_;
                case StringCode.UnknownFencer_X:
                    return Strings.ModelStrings_Fencer_on_line___0__not_found_in_database__skipping_;
                // BadRanking_XYZ_RightColumnLeft maps to a single resource like any other case;
                // the extra name parts have no effect in this method.
                case StringCode.BadRanking_XYZ_RightColumnLeft:
                    return Strings.ModelStrings_Invalid_ranking___0___for_fencer___1____2____skipping_;
                // NyRankMixedGender_XYZ and NRankMixedGender_XYZT are distinct codes with distinct
                // resources, so editing one does not change the other.
                case StringCode.NyRankMixedGender_XYZ:
                    return Strings.ModelStrings_The_gender_of_fencer___0____1___does_not_match_the_gender_of_the_point_list_being_imported__skipping_;
                case StringCode.NRankMixedGender_XYZT:
                    return Strings.ModelStrings_The_gender_of_fencer___0____1___does_not_match_the_gender_of_the_point_list_on_line__2___skipping_;
                // Missing and unknown point list codes come in parallel sets for name, gender and
                // weapon, each with its own resource.
                case StringCode.MissingPointListName_X:
                    return Strings.ModelStrings_Missing_point_list_name_on_line__0___skipping_;
                case StringCode.MissingPointListGender_X:
                    return Strings.ModelStrings_Missing_point_list_gender_on_line__0___skipping_;
                case StringCode.MissingPointListWeapon_X:
                    return Strings.ModelStrings_Missing_point_list_weapon_on_line__0___skipping_;
                case StringCode.UnknownPointListName_XY:
                    return Strings.ModelStrings_Unknown_point_list___0___on_line__1___skipping_;
                case StringCode.UnknownPointListGender_XY:
                    return Strings.ModelStrings_Unknown_point_list_gender___0___on_line__1___skipping_;
                case StringCode.UnknownPointListWeapon_XY:
                    return Strings.ModelStrings_Unknown_point_list_weapon___0___on_line__1___skipping_;
                // Resource name carries markers 0 to 3, matching the four letters in the code
                // suffix.
                case StringCode.DuplicatePointListEntry_XYZT:
                    return Strings.ModelStrings_An_entry_for_the__0___1___2__point_list_on_line__3__was_found_apart_from_the_other_list_entries__skipping_;

                // Rating_Code reads the Ranking resource, so the caption says ranking while the
                // code says rating.
                case StringCode.Rating_Code:
                    return Strings.ModelStrings_Ranking;
                case StringCode.PointList_Name:
                    return Strings.ModelStrings_Point_List_Name;
                case StringCode.PointList_Gender:
                    return Strings.ModelStrings_Point_List_Gender;
                case StringCode.PointList_Weapon:
                    return Strings.ModelStrings_Point_List_Weapon;

                // Registration codes: the event name caption and the two fee flags each have a
                // resource of their own.
                case StringCode.RegEvent_Name:
                    return Strings.ModelStrings_Event_Name;
                case StringCode.EventFeePaid:
                    return Strings.ModelStrings_EventFeePaid;
                case StringCode.RegFeePaid:
                    return Strings.ModelStrings_RegistrationFeePaid;

                // Team import captions and messages start here.
                case StringCode.Team_Name:
                    return Strings.ModelStrings_Team_Name;
                case StringCode.Team_Captain:
                    return Strings.ModelStrings_Team_Captain;
                // Four numbered name codes and four member-number codes each map to their own
                // resource; any slot code without a case here reaches the default branch and
                // returns String.Empty.
                case StringCode.Fencer1_Full_Name:
                    return Strings.ModelStrings_Fencer__1_Full_Name;
                case StringCode.Fencer2_Full_Name:
                    return Strings.ModelStrings_Fencer__2_Full_Name;
                case StringCode.Fencer3_Full_Name:
                    return Strings.ModelStrings_Fencer__3_Full_Name;
                case StringCode.Fencer4_Full_Name:
                    return Strings.ModelStrings_Fencer__4_Full_Name;
                case StringCode.Fencer1_Member_Num:
                    return Strings.ModelStrings_Fencer__1_Member__;
                case StringCode.Fencer2_Member_Num:
                    return Strings.ModelStrings_Fencer__2_Member__;
                case StringCode.Fencer3_Member_Num:
                    return Strings.ModelStrings_Fencer__3_Member__;
                case StringCode.Fencer4_Member_Num:
                    return Strings.ModelStrings_Fencer__4_Member__;
                // These team codes carry no argument suffix in their names, although their
                // resource names show markers for a fencer and a team.
                case StringCode.Team_FencerNumberMissing:
                    return Strings.ModelStrings_Fencer___0__on_team___1___has_no_member_number__ignoring_;
                case StringCode.Team_Fencer_UnknownNumber:
                    return Strings.ModelStrings_Unable_to_find_fencer_with_member___0__on_team___1___in_the_database__ignoring_;
                case StringCode.Team_Fencer_MissingName:
                    return Strings.ModelStrings_Fencer___0__on_team___1___has_no_name__ignoring_;
                case StringCode.Team_Fencer_UnknownName:
                    return Strings.ModelStrings_Unable_to_find_fencer___0___on_team___1___in_the_database__ignoring_;
                // Reads a resource whose name belongs to the grid column descriptions, so editing
                // it also changes the text wherever that grid resource is shown.
                case StringCode.Qualifier_AlreadyQualified:
                    return Strings.GridColumnDesc_PreQualified;
                // The two remaining qualifier codes use resources of their own, unlike the
                // already-qualified one above.
                case StringCode.Qualifier_NoCurrentMembership:
                    return Strings.ModelStrings_No_current_membership;
                case StringCode.Qualifier_NotEligible:
                    return Strings.ModelStrings_Not_eligible_for_the_event;

                // Any StringCode value without a case, including an integer cast to StringCode
                // that matches no defined member, returns String.Empty rather than throwing, so a
                // missing mapping shows up as blank text and not as an error.
                default:
                    return String.Empty;
            }
        }
    }
}
