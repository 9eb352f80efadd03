using ValneTix.Common;
using ValneTix.UI.Properties;
using ValneTix.Model.Core;

namespace ValneTix.UI
{
  /// <summary>
  /// Provides helper methods to build visual event names/abbreviations that can be displayed to the user.
  /// </summary>
  internal class EventNameBuilder
  {
    /// <summary>
    /// Builds a user visible full event name from an <see cref="ValneTix.Model.Core.FencingEvent">FencingEvent</see> object.
    /// </summary>
    /// <param name="ev"></param>
    /// <returns></returns>
    public static string Build(FencingEvent ev)
    {
      // A fresh instance per call, so nothing carries over between builds.
      EventNameBuilder bdr = new EventNameBuilder();
      return bdr.DoBuild(ev);
    }

    string DoBuild(FencingEvent ev)
    {
      // A null event yields an empty name instead of throwing, so list and grid bindings can call
      // this freely.
      if (ev == null) { return string.Empty; }

      // exception to overall rule, just return the alt name if specified
      if (!string.IsNullOrEmpty(ev.AltName))
      {
        // A non-empty AltName replaces the whole generated name, including the named team formats
        // below.
        return ev.AltName;
      }


      // exceptions to overall rule, the Cetrulo, Santelli and ABC teams are specialized to the point 
      //  where names are not constructed generically
      if (ev.TeamType == TeamType.Dual)
      {
        // Dual meets show only the gender and "Dual Meet", with no level, age or weapon.
        return string.Format("{0} Dual Meet", BuildGenderName(ev.GenderMix));
      }
      else if (ev.TeamType == TeamType.CetruloSchoolsChallenge)
      {
        // Any gender other than Mens is named Santelli, so Mixed also becomes "Santelli Girls'".
        if (ev.GenderMix == GenderMix.Mens)
          return "Cetrulo Boys' " + BuildWeaponName(ev.Weapon);
        else
          return "Santelli Girls' " + BuildWeaponName(ev.Weapon);
      }
      else if (ev.TeamType == TeamType.ABC)
      {
        // ABC team names are fixed English text, not resources, so they are not localized.
        if (ev.GenderMix == GenderMix.Mens)
          return "Boys' ABC Team " + BuildWeaponName(ev.Weapon);
        else if (ev.GenderMix == GenderMix.Womens)
          return "Girls' ABC Team " + BuildWeaponName(ev.Weapon);
        else
          return "Mixed ABC Team " + BuildWeaponName(ev.Weapon);
      }

      // only the, to be deprecated, USFA abbreviations are supported by the event name builder
      string levName = BuildLevelName(ev);

      // build the age limit
      string age = string.Empty;
      // With no age limit, the age part stays empty, not the "None" text that
      // BuildAgeLimitShortName returns for null.
      if (ev.AgeLimit != null)
      {
        age = BuildAgeLimitShortName(ev.AgeLimit);

        // the "Sr" at the front of the name is handled differently from other ages like "Cadet" or "Vet-40"
        if (ev.AgeLimit.Abbreviation == "SR")
        {
          // a Senior is dealt with differently
          // if it's a wheelchair or USFA event the z'Sr' is just not needed
          if ((levName.Length > 0) || (ev.Wheelchair != WheelchairCategory.None))
          {
            // Senior is dropped whenever a level name or wheelchair tag is present. Without
            // either, "Sr" stays so the name is not left with only the gender and weapon.
            age = string.Empty;
          }
        }
      }

      // build the wheelchair category
      var strWheelchair = string.Empty;
      switch (ev.Wheelchair)
      {
        case WheelchairCategory.None:
          break;
        case WheelchairCategory.Category:
          strWheelchair = Strings.EventNameBuilder_Wheelchair;
          break;
        case WheelchairCategory.A:
          strWheelchair = Strings.EventNameBuilder_Wheelchair_A;
          break;
        case WheelchairCategory.B:
          strWheelchair = Strings.EventNameBuilder_Wheelchair_B;
          break;
        case WheelchairCategory.C:
          strWheelchair = Strings.EventNameBuilder_Wheelchair_C;
          break;
      }

      // build the team/individual
      var strTeamEvent = string.Empty;
      if (ev.Type == EventType.Team)
      {
        strTeamEvent = Properties.Strings.General_Team;
      }

      // build the gender
      var strGender = BuildGenderName(ev.GenderMix);

      // now build the weapon
      var strWeapon = BuildWeaponName(ev.Weapon);

      // The localized format string fixes the order of the parts. Empty parts are passed as empty
      // strings and are left to EventNameFormatter.
      return EventNameFormatter.Format(Strings.EventNameBuilder_FormatString, levName, age, strWheelchair, strTeamEvent, strGender, strWeapon);
    }

    /// <summary>
    /// Builds a short user visible event name from an <see cref="ValneTix.Model.Core.FencingEvent">FencingEvent</see> object.
    /// </summary>
    /// <param name="ev"></param>
    /// <returns></returns>
    public static string BuildEventCode(FencingEvent ev, bool bNotFie)
    {
        // No event codes for FIE - it uses event categories

      if (bNotFie && ev.Authority.UseFIERules)
        return "";
      else
        return DoBuildEventCode(ev);
    }

    /// <summary>
    /// Concatenates the parts with no separators. For example, a USFA Division II men's individual
    /// foil event with no age limit gives "D2", then the men's letter, then "F" from Foil.
    /// </summary>
    static string DoBuildEventCode(FencingEvent ev)
    {
      var result = new System.Text.StringBuilder();

      // USFA event level abbr
      var levName = BuildLevelAbbr(ev.RatingLevel, ev.AgeLimit);
      // The level abbreviation is computed for every authority but appended only for USFA.
      if (ev.Authority.Abbreviation == "USFA")
      {
        // USFA
        result.Append(levName);
      }

      // age limit abbr
      var age = string.Empty;
      if (ev.AgeLimit != null)
      {
        age = ev.AgeLimit.Abbreviation;

        // don't show the age limit on moderns and senior
        if ((ev.AgeLimit.Abbreviation == "SR") && (ev.Type == EventType.Individual))
        {
          // Senior is left out only on individual events; senior team codes keep the age
          // abbreviation.
          age = string.Empty;
        }
      }
      if (age.Length > 0)
        result.Append(age);

      // wheelchair tag
      if (ev.Wheelchair != WheelchairCategory.None)
      {
        result.Append(Strings.General_Wheelchair_Abbr);
      }

      // team event tag
      if (ev.Type == EventType.Team)
      {
        result.Append(Strings.General_TeamEvent_SingleLetterAbbr);
      }

      // gender 
      switch (ev.GenderMix)
      {
        case GenderMix.Mens: result.Append(Strings.General_GenderMixMens_SingleLetterAbbr); break;
        case GenderMix.Womens: result.Append(Strings.General_GenderMixWomens_SingleLetterAbbr); break;
        default: result.Append(Strings.General_GenderMixMixed_SingleLetterAbbr); break;
      }

      // now build the weapon
      result.Append(BuildWeaponName(ev.Weapon)[0]);

      return result.ToString();
    }

    public static string BuildLevelName(FencingEvent ev)
    {
      if (ev == null) { return string.Empty; }

      if (ev.Authority.Abbreviation == "USFA")
        return BuildLevelName(ev.RatingLevel);
      else
        return string.Empty;
    }

    /// <summary>
    /// Open and any unlisted level give an empty string, so they add nothing to the full name.
    /// </summary>
    static string BuildLevelName(UsfaEventLevel? lev)
    {
      if (!lev.HasValue) return string.Empty;

      switch (lev.Value)
      {
        case UsfaEventLevel.Unrated: return "Unrated";
        case UsfaEventLevel.EAndUnder: return "E & Under";
        case UsfaEventLevel.DivisionIII: return "Div III";
        case UsfaEventLevel.DivisionII: return "Div II";
        case UsfaEventLevel.DivisionI: return "Div I";
        case UsfaEventLevel.DivisionIA: return "Div I-A";
        default: return string.Empty;
      }
    }

    /// <summary>
    /// Open gives "O" only when there is no age limit. With an age limit, the age abbreviation is
    /// appended instead.
    /// </summary>
    static string BuildLevelAbbr(UsfaEventLevel? lev, AgeLimit age)
    {
      if (!lev.HasValue) return string.Empty;

      switch (lev.Value)
      {
        case UsfaEventLevel.Open:
          // if it's a listed age limit event it will have O appended later with the age
          if (age == null)
            return "O";
          else
            return string.Empty; // on Open listed Age events this will be empty because O is in the "Open" appended later.
        case UsfaEventLevel.Unrated: return "U";
        case UsfaEventLevel.EAndUnder: return "E";
        case UsfaEventLevel.DivisionIII: return "D3";
        case UsfaEventLevel.DivisionII: return "D2";
        case UsfaEventLevel.DivisionI: return "D1";
        case UsfaEventLevel.DivisionIA: return "D1A";
        default: return string.Empty;
      }
    }

    public static string BuildGenderName(GenderMix gender)
    {
      switch (gender)
      {
        case GenderMix.Mens: return Strings.General_GenderMixMens;
        case GenderMix.Womens: return Strings.General_GenderMixWomens;
        case GenderMix.Mixed: return Strings.General_GenderMixMixed;
        default: return string.Empty;
      }
    }

    public static string BuildWeaponName(Weapon weap)
    {
      switch (weap)
      {
        case Weapon.Foil: return Strings.General_Foil;
        case Weapon.Epee: return Strings.General_Epee;
        case Weapon.Saber: return Strings.General_Saber;
        default: return string.Empty;
      }
    }

    public static string BuildAgeLimitLongName(AgeLimit al)
    {
      if (al == null) { return string.Empty; }
      return (al.Name);
    }

    public static string BuildAgeLimitShortName(AgeLimit al)
    {
      // Null returns the localized "None" text, unlike BuildAgeLimitLongName, which returns an
      // empty string.
      if (al == null) { return Strings.General_None; }
      return (al.ShortName);
    }
  }
}
