using System.Collections.Generic;
using System.Windows.Forms;
using ValneTix.Model.Core;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Lists the people of the database like the referee being named in a referee grid; OK keeps
    /// the name as entered, Cancel rejects the edit.
    /// </summary>
    internal partial class SimilarRefereeForm : Form
    {
        public SimilarRefereeForm(IEnumerable<Person> matches)
        {
            InitializeComponent();
            FontFixer.FixFonts(this);

            foreach (Person match in matches)
            {
                ListViewItem item = new ListViewItem(match.LastName);
                item.SubItems.Add(match.Suffix);
                item.SubItems.Add(match.FirstName);
                item.SubItems.Add(match.MiddleName);
                item.SubItems.Add(match.NickName);
                item.SubItems.Add(match.Club1 == null ? "" : match.Club1.ShortName);
                item.SubItems.Add(match.Division == null ? "" : match.Division.Abbreviation);
                lvMatches.Items.Add(item);
            }
        }
    }
}
