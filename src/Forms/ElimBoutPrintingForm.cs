/*
 * Lists the elimination bouts of one round that would be printed, filtered by a mode picked with
 * radio buttons and, in per-table mode, by a table combo and an already-printed checkbox. Every
 * control change calls RefreshBoutList, which rebuilds the visible list and m_curBouts together,
 * so BoutsToPrint matches what the user saw. The chosen mode is saved to
 * ElimBoutPrintOptions.PrintType when Print is clicked, and the constructor reads it back the next
 * time the form opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using ValneTix;

using ValneTix.Common;
using ValneTix.Model.Core;

using ValneTix.UI;
using ValneTix.UI.Forms;
using ValneTix.UI.Printing;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
  internal partial class ElimBoutPrintingForm : Form
  {
    public ElimBoutPrintingForm(EliminationRound er)
    {
      InitializeComponent();
      FontFixer.FixFonts(this);
      // m_round and m_tables are set before the combo is bound and a radio button is checked,
      // because both fire handlers that call RefreshBoutList, which reads them.
      m_round = er;

      m_tables = new List<TreeTable>();
      List<ItemInList<TreeTable>> items = new List<ItemInList<TreeTable>>();
      foreach (EliminationTree et in er.Trees)
      {
        for (int i = 0; i < et.NumTables; i++)
        {
          TreeTable tt = et.Tables.ElementAt(i);
          items.Add(new ItemInList<TreeTable>(tt, TreeTableNameBuilder.BuildLongName(et, i, m_round.NumByes == 0)));
          m_tables.Add(tt);
        }
      }
      cbTable.DisplayMember = "DisplayString";
      cbTable.ValueMember = "Value";
      cbTable.DataSource = items;
      // FindIndex gives -1 when no table has unprinted bouts, and Math.Max then falls back to the
      // first table.
      cbTable.SelectedIndex = Math.Max(0, m_tables.FindIndex(tt => tt.UnprintedBouts.Any()));
      switch (ElimBoutPrintOptions.PrintType)
      {
        // Any PrintType not matched below selects the both-known mode.
        default:
          rbBothKnown.Checked = true;
          break;
        case ElimBoutPrintOptions.kPrintOneKnown:
          rbOneKnown.Checked = true;
          break;
        case ElimBoutPrintOptions.kPrintAll:
          rbAllBouts.Checked = true;
          break;
        case ElimBoutPrintOptions.kPrintAllInTable:
          rbBoutsInTable.Checked = true;
          break;
      }
      RefreshBoutList();
    }

    private void RefreshBoutList()
    {
      cbTable.Enabled = rbBoutsInTable.Checked;
      chkAlreadyPrinted.Enabled = rbBoutsInTable.Checked;

      // Both-known mode leaves both flags false, so a bout needs two competitors; one-known mode
      // allows one to be missing; all and per-table modes allow both to be missing.
      bool printIfAnyP1Known = rbOneKnown.Checked || rbAllBouts.Checked || rbBoutsInTable.Checked;
      bool printIfP1Unknown = rbAllBouts.Checked || rbBoutsInTable.Checked;
      TreeTable singleTable = null;
      if (rbBoutsInTable.Checked)
      {
        singleTable = cbTable.SelectedValue as TreeTable;
      }

      lbBouts.Items.Clear();
      m_curBouts.Clear();
      foreach (TreeTable tt in m_tables)
      {
        if (singleTable != null && tt != singleTable)
          continue;

        foreach (EliminationBout bout in tt.Bouts)
        {
          bool winnerInBye;
          if (bout.GetWinner(out winnerInBye) != null || winnerInBye)
            continue;

          if (bout.DoubleWDX)
            continue;

          // In per-table mode the form's checkbox decides whether printed bouts are listed;
          // otherwise the stored SkipPrintedBouts option decides.
          if (singleTable != null)
          {
            if (chkAlreadyPrinted.Checked == false && bout.IsPrinted)
              continue;
          }
          else
          {
            if (ElimBoutPrintOptions.SkipPrintedBouts && bout.IsPrinted)
              continue;
          }

          // Example: in one-known mode, a bout with Competitor1 set and Competitor2 null passes
          // here because not both are null, and it passes the next check because printIfAnyP1Known
          // is true.
          if (!printIfP1Unknown && bout.Competitor1 == null && bout.Competitor2 == null)
            continue;
          if (!printIfAnyP1Known && (bout.Competitor1 == null || bout.Competitor2 == null))
            continue;

          m_curBouts.Add(bout);
          string txt = string.Format(Strings.ElimBoutPrintingForm_Bout,
                                     TreeTableNameBuilder.BuildShortName(tt.ParentTree, tt.TableNum, m_round.NumByes == 0, false),
                                      bout.Competitor1 == null ? Strings.ElimBoutPrintingForm_ToBeDetermined
                                                                : NameBuilder.BuildName(bout.Competitor1, false),
                                      bout.Competitor2 == null ? Strings.ElimBoutPrintingForm_ToBeDetermined
                                                                : NameBuilder.BuildName(bout.Competitor2, false));

          // With no competitor names, QuickID is appended so these bouts can still be told apart.
          if (bout.Competitor1 == null && bout.Competitor2 == null)
          {
            txt += string.Format("  -  " + Strings.ElimBoutPrintingForm_BoutID, bout.QuickID);
          }
          lbBouts.Items.Add(txt);
        }
        // The selected table has been handled, so the later tables need not be scanned.
        if (singleTable != null && tt == singleTable)
          break;
      }

      int cnt = m_curBouts.Count();
      if (cnt > 0)
      {
        butPrint.Enabled = true;
        if (cnt == 1)
        {
          lblNumBouts.Text = Strings.ElimBoutPrintingForm_PrintOneBout;
        }
        else
        {
          lblNumBouts.Text = string.Format(Strings.ElimBoutPrintingForm_PrintMultiBout, cnt);
        }
      }
      else
      {
        // With nothing listed, Print stays usable only when blank slips fill the page.
        lblNumBouts.Text = Strings.ElimBoutPrintingForm_PrintNoBouts;
        butPrint.Enabled = ElimBoutPrintOptions.FillPageWithBlankSlips;
      }
    }

    private void OnPrintSelectionChanged(object sender, EventArgs e)
    {
      RefreshBoutList();
    }

    private void chkAlreadyPrinted_CheckedChanged(object sender, EventArgs e)
    {
      RefreshBoutList();
    }

    private void butOptions_Click(object sender, EventArgs e)
    {
      // The dialog result is ignored and the list is refreshed either way, since an OK may have
      // changed SkipPrintedBouts or FillPageWithBlankSlips, which RefreshBoutList reads.
      ElimBoutPrintingOptionsForm frm = new ElimBoutPrintingOptionsForm(AuthDataFactory.GetAuthData(m_round.ParentEvent.Authority));
      using (frm)
      {
        frm.ShowDialog();
        RefreshBoutList();
      }
    }

    #region Properties
    /// <summary>
    /// Returns the same list the last refresh filled, so it matches what was shown when the dialog
    /// closed.
    /// </summary>
    public IEnumerable<EliminationBout> BoutsToPrint
    {
      get { return m_curBouts; }
    }

    #endregion

    /// <summary>
    /// Only records the mode; butPrint's DialogResult of OK closes the form, and the caller then
    /// reads BoutsToPrint.
    /// </summary>
    private void butPrint_Click(object sender, EventArgs e)
    {
      if (rbBothKnown.Checked)
        ElimBoutPrintOptions.PrintType = ElimBoutPrintOptions.kPrintBothKnown;
      else if (rbOneKnown.Checked)
        ElimBoutPrintOptions.PrintType = ElimBoutPrintOptions.kPrintOneKnown;
      else if (rbAllBouts.Checked)
        ElimBoutPrintOptions.PrintType = ElimBoutPrintOptions.kPrintAll;
      else
        ElimBoutPrintOptions.PrintType = ElimBoutPrintOptions.kPrintAllInTable;
    }

    #region Member Data
    private List<EliminationBout> m_curBouts = new List<EliminationBout>();
    private List<TreeTable> m_tables;
    private EliminationRound m_round;
    #endregion
  }
}
