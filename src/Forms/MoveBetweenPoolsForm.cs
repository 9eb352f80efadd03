/*
 * Lets the user pick a movable competitor from one pool, a destination pool in the same round and,
 * optionally, a competitor there to swap with. The constructor binds both drop-downs to ItemInList
 * wrappers and builds grid columns suited to the event type. It then fills the grid with the
 * selected destination pool's active competitors, one row per VisitIndividual or VisitTeam call.
 * The swap check box and the grid selection are kept in step by their handlers. On OK the choices
 * are checked against the pools' movable lists, and the result properties stay null until that
 * check passes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Controls;
using ValneTix.UI.Reports;

namespace ValneTix.UI.Forms
{
  /// <summary>
  /// A dialog which lets the user move a competitor from one pool to another,
  /// optionally swapping competitors
  /// </summary>
  internal class MoveBetweenPoolsForm : Form, ICompetitorVisitor
  {
    GridManager         m_gridMgr;
    PoolRound           m_round;
    PoolData            m_srcPool;
    /// <summary>
    /// The result fields m_srcComp, m_destPool and m_swapWith are assigned together, only in
    /// butOk_Click, once validation passes.
    /// </summary>
    Competitor          m_srcComp;
    PoolData            m_destPool;
    Competitor          m_swapWith;

    private IContainer components = null;
    private ComboBox cbPools;
    private CheckBox chkSwap;
    private Label lblTitle;
    private Button butOk;
    private Button butCancel;
    private DataGridView gridCompetitors;
    private Label label1;
    private ComboBox cbComps;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="srcPool">The pool whose competitor we are moving</param>
    /// <param name="pr">The pool round containing the pool</param>
    /// <param name="selCompID">The ID of the competitor to preselect</param>
    public MoveBetweenPoolsForm(PoolData srcPool, PoolRound pr, long selCompID)
    {
      InitializeComponent();
      FontFixer.FixFonts(this);

      m_round = pr;
      m_srcPool = srcPool;
      m_gridMgr = new GridManager();
      // The grid is handed to the manager first, because InitializeGridColumns and the visit
      // methods add columns, rows and cells through m_gridMgr.
      m_gridMgr.InitialzeGrid(this.gridCompetitors, false, false, GridManager.GridFontSize.Tiny);
      InitializeGridColumns();
      this.gridCompetitors.ScrollBars = ScrollBars.Vertical;

      // Rebuild the list of movable competitors in this pool
      List<ItemInList<Competitor>> compDisplays = new List<ItemInList<Competitor>>();
      // Only movable competitors are offered, so competitors that cannot be moved never appear as
      // the source.
      foreach (Competitor comp in srcPool.MovableCompetitors)
        compDisplays.Add(new ItemInList<Competitor>(comp, NameBuilder.BuildName(comp)));

      this.cbComps.DisplayMember = "DisplayString";
      this.cbComps.ValueMember = "Value";
      // With ValueMember set to "Value", SelectedValue returns the wrapped Competitor itself,
      // which butOk_Click casts back.
      this.cbComps.DataSource = compDisplays;

      // SingleOrDefault yields null when no movable competitor has this ID, leaving the list's
      // default selection. It throws if two share the ID.
      Competitor preSelectComp = srcPool.MovableCompetitors.SingleOrDefault(c => c.ID == selCompID);
      if (preSelectComp != null)
        this.cbComps.SelectedValue = preSelectComp;

      // Rebuild the list of other pools
      List<ItemInList<PoolData>> poolDisplays = new List<ItemInList<PoolData>>();
      foreach (PoolData pool in pr.Pools)
      {
        // The source pool is not in the list
        if (pool == srcPool)
          continue;

        // Each pool has a string describing its number and size
        string displayStr = String.Format(UI.Properties.Strings.MoveBetweenPoolsForm_PoolAndSize, pool.PoolNum, pool.PoolSize);

        poolDisplays.Add(new ItemInList<PoolData>(pool, displayStr));
      }

      this.cbPools.DisplayMember = "DisplayString";
      this.cbPools.ValueMember = "Value";
      this.cbPools.DataSource = poolDisplays;
      // The round must hold at least one pool besides the source; otherwise the list is empty and
      // setting index 0 throws.
      this.cbPools.SelectedIndex = 0;

      PopulateGrid();

      // Handlers are attached only after the initial selections and grid fill, so those steps do
      // not trigger PopulateGrid or the swap logic a second time.
      this.gridCompetitors.SelectionChanged += new EventHandler(gridCompetitors_SelectionChanged);
      this.chkSwap.CheckStateChanged += new EventHandler(chkSwap_CheckStateChanged);
      this.cbPools.SelectedIndexChanged += new EventHandler(cbPools_SelectedIndexChanged);
      this.chkSwap.Checked = false;
      // Start with no row selected. This raises SelectionChanged with zero selected rows, which
      // leaves the swap box unticked.
      this.gridCompetitors.ClearSelection();
    }

    /// <summary>
    /// Add the columns we want to see in the grid
    /// </summary>
    private void InitializeGridColumns()
    {
      // Team events get fewer columns and a points or rank column. VisitIndividual and VisitTeam
      // fill the matching cells.
      bool bIsTeamEvent = m_round.ParentEvent.Type == EventType.Team;

      DataGridViewColumn col;
      // In fill mode, FillWeight values are relative shares of width. For example, Name at 15 gets
      // three times the width of Seed at 5.
      col = m_gridMgr.AddTextColumn(GridColumnID.Seed, Properties.Strings.GridColumnHeader_Seed, Properties.Strings.GridColumnDesc_Seed);
      col.FillWeight = 5;        

      col = m_gridMgr.AddTextColumn(GridColumnID.FullName, Properties.Strings.GridColumnHeader_Name, Properties.Strings.GridColumnDesc_Name);
      col.FillWeight = 15;

      // All events get the primary club
      col = m_gridMgr.AddTextColumn(GridColumnID.ClubAbbr, Properties.Strings.GridColumnHeader_Club, Properties.Strings.GridColumnDesc_PrimaryClub);
      col.FillWeight = 7;

      // Individual events have a second club
      if (!bIsTeamEvent)
      {
        col = m_gridMgr.AddTextColumn(GridColumnID.Club2Abbr, Properties.Strings.GridColumnHeader_Club2, Properties.Strings.GridColumnDesc_SecondaryClub);
        col.FillWeight = 7;
      }

      col = m_gridMgr.AddTextColumn(GridColumnID.Division, Properties.Strings.GridColumnHeader_Division, Properties.Strings.GridColumnDesc_Division);
      col.FillWeight = 10;

      col = m_gridMgr.AddTextColumn(GridColumnID.Country, Properties.Strings.GridColumnHeader_Country, Properties.Strings.GridColumnDesc_Country);
      col.FillWeight = 7;

      // Individual events have weapon ratings
      if (!bIsTeamEvent)
      {
        IAuthorityData ad = AuthDataFactory.GetAuthData(m_round.ParentEvent.Authority);
        // The rating column exists only when the authority has a rating factory; VisitIndividual
        // checks the same condition before setting that cell.
        if (ad.WeaponRatingFactory != null)
        {
          col = m_gridMgr.AddTextColumn(GridColumnID.WeaponRating, Properties.Strings.GridColumnHeader_Rating, Properties.Strings.GridColumnDesc_Rating);
          col.FillWeight = 5;
        }

        // Individual events have ranks
        SeedStrategy strat = m_round.ParentEvent.SeedStrategy;
        // Rank columns follow the seeding strategy's point lists: Rank1 needs a primary list, and
        // Rank2 additionally needs a secondary list. VisitIndividual repeats these tests.
        if (strat != null && strat.PrimaryPointList != null)
        {
          col = m_gridMgr.AddTextColumn(GridColumnID.Rank1, Properties.Strings.GridColumnHeader_Rank, Properties.Strings.GridColumnDesc_PrimaryRank);
          col.FillWeight = 5;

          if (strat.SecondaryPointList != null)
          {
            col = m_gridMgr.AddTextColumn(GridColumnID.Rank2, Properties.Strings.GridColumnHeader_Rank2, Properties.Strings.GridColumnDesc_SecondaryRank);
            col.FillWeight = 5;
          }
        }
      }
      else
      {
        // If we're using team rank, we display that in place of
        // points with a special column header
        if(m_round.ParentEvent.SeedStrategy.UsesTeamRank)
          col = m_gridMgr.AddTextColumn(GridColumnID.TeamPoints, Properties.Strings.GridColumnHeader_Rank, Properties.Strings.GridColumnDesc_TeamRank);
        else
          col = m_gridMgr.AddTextColumn(GridColumnID.TeamPoints, Properties.Strings.GridColumnHeader_Pts, Properties.Strings.GridColumnDesc_TeamPoints);
        
        col.FillWeight = 5;
      }

      m_gridMgr.SetGridUnsortable();
    }

    /// <summary>
    /// Populate the list of competitors from the selected pool
    /// </summary>
    private void PopulateGrid()
    {
      // Clear the list and rebuild it from scratch
      gridCompetitors.Rows.Clear();
      // SelectedValue is the bound PoolData; with nothing selected the cast gives null and the
      // grid stays empty.
      PoolData selPool = this.cbPools.SelectedValue as PoolData;

      // Only active competitors are listed; rows are appended by the visit methods below, in the
      // order ActiveCompetitors returns them.
      if (selPool != null)
        foreach (Competitor comp in selPool.ActiveCompetitors)
          comp.AcceptVisitor(this, selPool);
    }

    #region ICompetitorVisitor Members

    public object VisitIndividual(Individual ind, params object[] args)
    {
      IAuthorityData ad = AuthDataFactory.GetAuthData(m_round.ParentEvent.Authority);

      // An unrated individual shows the factory's unrated text, or an empty string when the
      // authority has no rating factory.
      string strUnrated = "";
      if (ad.WeaponRatingFactory != null)
        strUnrated = ad.WeaponRatingFactory.UnratedStr;

      DataGridViewRow row = this.m_gridMgr.CreateRow(ind);
      Seed seed = m_round.GetSeed(ind);
      m_gridMgr.SetCellValue(row, GridColumnID.Seed, seed.ToString());
      m_gridMgr.SetCellValue(row, GridColumnID.FullName, NameBuilder.BuildName(ind));
      m_gridMgr.SetCellValue(row, GridColumnID.ClubAbbr, ind.Club1 == null ? "" : ind.Club1.ShortName);
      m_gridMgr.SetCellValue(row, GridColumnID.Division, ind.Division == null ? "" : ind.Division.Abbreviation);
      m_gridMgr.SetCellValue(row, GridColumnID.Country, ind.Country == null ? "" : ind.Country.Abbreviation);
      m_gridMgr.SetCellValue(row, GridColumnID.Club2Abbr, ind.Club2 == null ? "" : ind.Club2.ShortName);
      if (ad.WeaponRatingFactory != null)
        m_gridMgr.SetCellValue(row, GridColumnID.WeaponRating, ind.RatingInEvent == null ? strUnrated : ind.RatingInEvent.ToString());

      SeedStrategy strat = this.m_round.ParentEvent.SeedStrategy;
      if(strat != null && strat.PrimaryPointList != null)
      {
        // Ranks at or below 0.001 show as blank. For example, a rank of 0 gives "", while 12 gives
        // "12".
        m_gridMgr.SetCellValue(row, GridColumnID.Rank1, ind.PrimaryRankInEvent > 0.001f ? ind.PrimaryRankInEvent.ToString() : "");

        if(strat.SecondaryPointList != null)
          m_gridMgr.SetCellValue(row, GridColumnID.Rank2, ind.SecondaryRankInEvent > 0.001f ? ind.SecondaryRankInEvent.ToString() : "");
      }

      this.gridCompetitors.Rows.Add(row);

      return null;
    }

    public object VisitTeam(Team t, params object[] args)
    {
      DataGridViewRow row = this.m_gridMgr.CreateRow(t);
      Seed seed = m_round.GetSeed(t);
      m_gridMgr.SetCellValue(row, GridColumnID.Seed, seed.ToString());
      m_gridMgr.SetCellValue(row, GridColumnID.FullName, NameBuilder.BuildName(t));
      m_gridMgr.SetCellValue(row, GridColumnID.ClubAbbr, t.Club1 == null ? "" : t.Club1.ShortName);
      m_gridMgr.SetCellValue(row, GridColumnID.Division, t.Division == null ? "" : t.Division.Abbreviation);
      m_gridMgr.SetCellValue(row, GridColumnID.Country, t.Country == null ? "" : t.Country.Abbreviation);
      // Team rank follows the same blank-below-0.001 rule, whereas team points are always shown,
      // including zero.
      if (m_round.ParentEvent.SeedStrategy.UsesTeamRank)
        m_gridMgr.SetCellValue(row, GridColumnID.TeamPoints, t.TeamRank < 0.001f ? "" : t.TeamRank.ToString());
      else
        m_gridMgr.SetCellValue(row, GridColumnID.TeamPoints, t.TeamPoints.ToString());
      this.gridCompetitors.Rows.Add(row);

      return null;
    }

    #endregion

    #region Control Events

    private void cbPools_SelectedIndexChanged(object sender, EventArgs e)
    {
      // A row selected in the old pool no longer applies, so swapping is switched off each time
      // the destination changes.
      PopulateGrid();
      chkSwap.Checked = false;
    }

    void chkSwap_CheckStateChanged(object sender, EventArgs e)
    {
      // Ticking the box with rows present selects the first row if none is selected. Unticking it,
      // or ticking it with an empty grid, clears the selection and forces the box off. Setting
      // Checked to false re-enters this handler once, and the second pass changes nothing, so the
      // recursion stops.
      if(chkSwap.Checked && gridCompetitors.Rows.Count > 0)
      {
        if(gridCompetitors.SelectedRows.Count == 0)
          this.gridCompetitors.Rows[0].Selected = true;
      }
      else
      {
        this.gridCompetitors.ClearSelection();
        this.chkSwap.Checked = false;
      }
    }

    void gridCompetitors_SelectionChanged(object sender, EventArgs e)
    {
      // Picking a row ticks the box. That re-enters chkSwap_CheckStateChanged, which keeps the
      // existing selection because a row is already selected.
      if(!chkSwap.Checked && gridCompetitors.SelectedRows.Count > 0)
      {
        this.chkSwap.Checked = true;
      }
    }

    private void butOk_Click(object sender, EventArgs e)
    {
      Competitor srcComp = (Competitor)this.cbComps.SelectedValue;
      // The source competitor is checked again against the pool's current movable list before
      // anything is stored.
      if (!m_srcPool.MovableCompetitors.Contains(srcComp))
      {
        // Returning without setting DialogResult keeps the dialog open, since butOk has no
        // DialogResult of its own.
        UIUtil.ShowWarning(String.Format(UI.Properties.Strings.MoveBetweenPoolsForm_CantMove,
                                            NameBuilder.BuildName(srcComp)));
        return;
      }

      PoolData destPool = (PoolData)cbPools.SelectedValue;
      Competitor destComp = null;
      // A swap needs both the ticked box and a selected row. A row whose Tag is not a Competitor
      // gives null, and the move then goes ahead without a swap.
      if (chkSwap.Checked && gridCompetitors.SelectedRows.Count > 0)
      {
        destComp = this.gridCompetitors.SelectedRows[0].Tag as Competitor;
        if (destComp != null && !destPool.MovableCompetitors.Contains(destComp))
        {
          UIUtil.ShowWarning(String.Format(UI.Properties.Strings.MoveBetweenPoolsForm_CantMove,
                                            NameBuilder.BuildName(destComp)));
          return;
        }
      }

      // The results are stored only after every check has passed, so a cancelled or rejected
      // dialog leaves all three properties null.
      m_srcComp = srcComp;
      m_destPool = destPool;
      m_swapWith = destComp;
      this.DialogResult = DialogResult.OK;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Returns the competitor the user wants to move
    /// </summary>
    public Competitor CompToMove
    {
      get { return m_srcComp; }
    }

    /// <summary>
    /// Returns the pool into which to move the competitor.
    /// </summary>
    public PoolData DestPool
    {
      get { return m_destPool; }
    }

    /// <summary>
    /// Holds the destination competitor to exchange with, or null when the move is not a swap.
    /// </summary>
    public Competitor SwapWith
    {
      get { return m_swapWith; }
    }

    #endregion

    #region Designer

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(MoveBetweenPoolsForm));
      this.cbPools = new ComboBox();
      this.chkSwap = new CheckBox();
      this.lblTitle = new Label();
      this.butOk = new Button();
      this.butCancel = new Button();
      this.gridCompetitors = new DataGridView();
      this.label1 = new Label();
      this.cbComps = new ComboBox();
      ((ISupportInitialize)(this.gridCompetitors)).BeginInit();
      this.SuspendLayout();
      // 
      // cbPools
      // 
      resources.ApplyResources(this.cbPools, "cbPools");
      this.cbPools.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbPools.FormattingEnabled = true;
      this.cbPools.Name = "cbPools";
      // 
      // chkSwap
      // 
      resources.ApplyResources(this.chkSwap, "chkSwap");
      this.chkSwap.Name = "chkSwap";
      this.chkSwap.UseVisualStyleBackColor = true;
      // 
      // lblTitle
      // 
      resources.ApplyResources(this.lblTitle, "lblTitle");
      this.lblTitle.AutoEllipsis = true;
      this.lblTitle.Name = "lblTitle";
      // 
      // butOk
      // 
      resources.ApplyResources(this.butOk, "butOk");
      this.butOk.Name = "butOk";
      this.butOk.UseVisualStyleBackColor = true;
      this.butOk.Click += new EventHandler(this.butOk_Click);
      // 
      // butCancel
      // 
      resources.ApplyResources(this.butCancel, "butCancel");
      this.butCancel.DialogResult = DialogResult.Cancel;
      this.butCancel.Name = "butCancel";
      this.butCancel.UseVisualStyleBackColor = true;
      // 
      // gridCompetitors
      // 
      resources.ApplyResources(this.gridCompetitors, "gridCompetitors");
      this.gridCompetitors.AllowDrop = true;
      this.gridCompetitors.BackgroundColor = SystemColors.Control;
      this.gridCompetitors.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.gridCompetitors.MinimumSize = new Size(272, 20);
      this.gridCompetitors.Name = "gridCompetitors";
      this.gridCompetitors.ReadOnly = true;
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.AutoEllipsis = true;
      this.label1.Name = "label1";
      // 
      // cbComps
      // 
      resources.ApplyResources(this.cbComps, "cbComps");
      this.cbComps.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cbComps.FormattingEnabled = true;
      this.cbComps.Name = "cbComps";
      // 
      // MoveBetweenPoolsForm
      // 
      this.AcceptButton = this.butOk;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = this.butCancel;
      this.ControlBox = false;
      this.Controls.Add(this.label1);
      this.Controls.Add(this.cbComps);
      this.Controls.Add(this.gridCompetitors);
      this.Controls.Add(this.butCancel);
      this.Controls.Add(this.butOk);
      this.Controls.Add(this.lblTitle);
      this.Controls.Add(this.chkSwap);
      this.Controls.Add(this.cbPools);
      this.Name = "MoveBetweenPoolsForm";
      this.ShowInTaskbar = false;
      ((ISupportInitialize)(this.gridCompetitors)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
