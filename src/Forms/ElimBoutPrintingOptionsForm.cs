/*
 * Edits the shared ElimBoutPrintOptions settings: the constructor copies them into the controls,
 * and butOk_Click writes every one back, so Cancel leaves them as they were. Options the authority
 * data cannot support, divisions and weapon ratings, are shown unchecked and disabled, and OK then
 * stores false for them.
 */
using System;
using System.Windows.Forms;

using ValneTix;
using ValneTix.Model.Core;
using ValneTix.UI.Printing;

namespace ValneTix.UI.Forms
{
  internal partial class ElimBoutPrintingOptionsForm : Form
  {
    public ElimBoutPrintingOptionsForm(IAuthorityData authData)
    {
      InitializeComponent();
      FontFixer.FixFonts(this);

      chkSkipPrinted.Checked = ElimBoutPrintOptions.SkipPrintedBouts;
      chkFillPage.Checked = ElimBoutPrintOptions.FillPageWithBlankSlips;
      chkCollate.Checked = ElimBoutPrintOptions.CollateSlips;
      udCollate.Enabled = ElimBoutPrintOptions.CollateSlips;
      // A stored page count of 1 means collation is off; the spinner's minimum is 2, so it shows 4
      // instead.
      if (ElimBoutPrintOptions.NumCollatePages == 1)
        udCollate.Value = 4;
      else
        udCollate.Value = ElimBoutPrintOptions.NumCollatePages;
      chkOldStye.Checked = ElimBoutPrintOptions.UseOldStyleScoresheets;
      chkCollapse.Checked = ElimBoutPrintOptions.PrintCollapsedScores;
      chkNoBarcodes.Checked = ElimBoutPrintOptions.DontPrintBarcodes;
      chkPrintClubs.Checked = ElimBoutPrintOptions.PrintClubs;
      // Without divisions the box stays unchecked whatever the stored value is.
      chkPrintDivs.Checked = authData.HasDivisions && ElimBoutPrintOptions.PrintDivisions;
      chkPrintDivs.Enabled = authData.HasDivisions;
      chkPrintCountries.Checked = ElimBoutPrintOptions.PrintCountries;
      chkPrintRatings.Checked = authData.WeaponRatingFactory != null && ElimBoutPrintOptions.PrintRatings;
      chkPrintRatings.Enabled = authData.WeaponRatingFactory != null;
    }

    /// <summary>
    /// The page count can only be edited while collation is on.
    /// </summary>
    private void chkCollate_CheckedChanged(object sender, EventArgs e)
    {
      udCollate.Enabled = chkCollate.Checked;
    }

    private void butOk_Click(object sender, EventArgs e)
    {
      ElimBoutPrintOptions.SkipPrintedBouts = chkSkipPrinted.Checked;
      ElimBoutPrintOptions.FillPageWithBlankSlips = chkFillPage.Checked;
      ElimBoutPrintOptions.CollateSlips = chkCollate.Checked;
      // When collation is off, 1 page is stored, which the constructor later shows as the default
      // of 4 in the spinner.
      if (chkCollate.Checked)
      {
        ElimBoutPrintOptions.NumCollatePages = (int)udCollate.Value;
      }
      else
      {
        ElimBoutPrintOptions.NumCollatePages = 1;
      }
      ElimBoutPrintOptions.UseOldStyleScoresheets = chkOldStye.Checked;
      ElimBoutPrintOptions.PrintCollapsedScores = chkCollapse.Checked;
      ElimBoutPrintOptions.DontPrintBarcodes = chkNoBarcodes.Checked;
      ElimBoutPrintOptions.PrintClubs = chkPrintClubs.Checked;
      ElimBoutPrintOptions.PrintDivisions = chkPrintDivs.Checked;
      ElimBoutPrintOptions.PrintCountries = chkPrintCountries.Checked;
      ElimBoutPrintOptions.PrintRatings = chkPrintRatings.Checked;
    }
  }
}
