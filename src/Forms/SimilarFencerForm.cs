/*
 * Fills a details list with one row per candidate person. Cells are added in the same order as the
 * designer's columns, so reordering either side shifts the values under the wrong headers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ValneTix.Model.Core;

namespace ValneTix.UI.Forms
{
	internal partial class SimilarFencerForm : Form
	{
		public SimilarFencerForm(IEnumerable<Person> matches)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			FontFixer.FixFonts(this);

			foreach(var match in matches)
			{
				ListViewItem item = new ListViewItem();

				item.Text = match.LastName;
                item.SubItems.Add(match.Suffix);
                item.SubItems.Add(match.FirstName);
				item.SubItems.Add(match.MiddleName);
                item.SubItems.Add(match.NickName);
                // Gender shows only the first character of the localized word for male or female.
                item.SubItems.Add(match.IsMale ? Properties.Strings.General_Male.Substring(0, 1) : Properties.Strings.General_Female.Substring(0, 1));
				// A missing birth date, club or division leaves an empty cell, so every row keeps
				// all nine columns.
				item.SubItems.Add(match.BirthDate.HasValue ? match.BirthDate.Value.ToShortDateString() : String.Empty);
                item.SubItems.Add(match.Club1 == null ? String.Empty : match.Club1.ShortName);
				item.SubItems.Add(match.Division == null ? String.Empty : match.Division.Abbreviation);
                
				lvMatches.Items.Add(item);
			}
		}
	}
}
