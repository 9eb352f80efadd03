/*
 * Shows a dialog listing each fencer with the text for their eligibility status, sorted
 * alphabetically. When an event is being started, the close button is relabelled Cancel and a
 * start-anyway button appears. That button is hidden only when the event is a qualifier and at
 * least one fencer has a blocking status. When no event is being started, only the close button is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
	internal partial class IneligibleFencerForm : Form
	{
		public IneligibleFencerForm(Dictionary<Person, Eligibility> fencers, bool bStartingEvent, bool bIsQualifier)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			FontFixer.FixFonts(this);

			if (bStartingEvent)
			{
				// allow the start anyway only if there are NO blocking eligibility errors
				bool bHasBlockingError = false;
				// Only qualifiers can block. For a non-qualifier every status leaves start-anyway
				// visible.
				if (bIsQualifier)
				{
					foreach (var fencer in fencers.Keys)
					{
						// Age and birth-date statuses are not in this list, so on their own they
						// never hide start-anyway.
						if (fencers[fencer] == Eligibility.RatingTooLow ||
						    fencers[fencer] == Eligibility.RatingTooHigh ||
						    fencers[fencer] == Eligibility.RatingFormatInvalid ||
						    fencers[fencer] == Eligibility.ForeignFencer ||
						    fencers[fencer] == Eligibility.NoDivision ||
						    fencers[fencer] == Eligibility.WrongGender
							)
						{
							bHasBlockingError = true;
							break;
						}
					}
				}

				this.butStartAnyway.Visible = !bHasBlockingError;
				this.butOk.Text = Strings.Button_Cancel;
			}
			else
			{
				this.butStartAnyway.Visible = false;
			}
			foreach (var fencer in fencers.Keys)
			{
				string strName = String.Format("{0} - {1}", NameBuilder.MakeLongName(fencer), GetEligibilityString(fencers[fencer]));
				lbStrings.Items.Add(strName);
			}
			// Sorting is turned on after the list is filled, so the whole list is ordered by the
			// formatted line, which begins with the long name.
			lbStrings.Sorted = true;
		}

		public static string GetEligibilityString(Eligibility e)
		{
			switch (e)
			{
				case Eligibility.WrongGender:
					return Strings.Eligibility_WrongGender;
				case Eligibility.BirthDateUnknown:
					return Strings.Eligibility_BirthdateUnknown;
				case Eligibility.TooYoung:
					return Strings.Eligibility_TooYoung;
				case Eligibility.TooOld:
					return Strings.Eligibility_TooOld;
				case Eligibility.RatingTooHigh:
					return Strings.Eligibility_RatingToHigh;
				case Eligibility.RatingTooLow:
					return Strings.Eligibility_RatingTooLow;
				case Eligibility.ForeignFencer:
					return Strings.Eligibility_Foreign;
				case Eligibility.NoDivision:
					return Strings.Eligibility_NoDivision;
				case Eligibility.RatingFormatInvalid:
					return Strings.Eligibility_InvaidRatingYear;
			}
			// Any status not named above, including an eligible one, falls through to the eligible
			// text.
			return Strings.Eligibility_Eligible;
		}
	}
}
