using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Lists the fencers of an event being started whose membership of its authority is missing or
    /// expired. OK starts the event anyway, Cancel stops the start. For a qualifying event the
    /// text warns that such fencers may not be allowed to qualify.
    /// </summary>
    public partial class ExpiredMembershipsForm : Form
    {
        public ExpiredMembershipsForm(List<Person> fencers, bool bIsQualifier)
        {
            InitializeComponent();
            FontFixer.FixFonts(this);

            if (bIsQualifier)
                lblInstructions.Text += " This is a qualifying event: fencers without a current membership may not be allowed to qualify.";

            foreach (Person p in fencers.OrderBy(p => NameBuilder.MakeLongName(p)))
                lbFencers.Items.Add(NameBuilder.MakeLongName(p));
        }
    }
}
