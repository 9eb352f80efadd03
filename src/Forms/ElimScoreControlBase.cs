using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// What the score controls of EditElimBoutScoreForm share: the names, the withdraw, exclude
    /// and no-show boxes of each side (a checked box takes the place of the scores), the referee
    /// and video referee, and the check of a score against the round's maximum. A subclass adds
    /// its score boxes (one score, or three parts) and sets m_firstScoreBox.
    /// </summary>
    internal partial class ElimScoreControlBase : UserControl
    {
        protected readonly EditElimBoutScorePresenter m_pres;
        protected readonly Button m_butNext;
        protected TextBox m_firstScoreBox;
        private bool m_bSettingWDX;

        public ElimScoreControlBase(EditElimBoutScorePresenter pres, Button butNext)
        {
            m_pres = pres;
            m_butNext = butNext;
            InitializeComponent();
            foreach (CheckBox chk in WDXBoxes)
                chk.CheckedChanged += chkWDX_CheckedChanged;
        }

        private IEnumerable<CheckBox> WDXBoxes
        {
            get { return new[] { chkTopWithdraw, chkTopExclude, chkTopScratch, chkBotWithdraw, chkBotExclude, chkBotScratch }; }
        }

        public virtual bool ScoreEntryEnabled { get; set; }

        public virtual bool HasUnhandledTies
        {
            get { return false; }
        }

        /// <summary>
        /// Shows the bout: names, who left it, referees. Subclasses show the scores, then call this.
        /// </summary>
        public virtual void SetScores(IEnumerable<BoutScore> topScores, IEnumerable<BoutScore> botScores)
        {
            ShowBout();
        }

        public virtual void ClearScores()
        {
            m_bSettingWDX = true;
            foreach (CheckBox chk in WDXBoxes)
                chk.Checked = false;
            m_bSettingWDX = false;
            ScoreEntryEnabled = true;
        }

        /// <summary>
        /// The scores, top first, one per side and part.
        /// </summary>
        public virtual IEnumerable<BoutScore> GetScores()
        {
            return new List<BoutScore>();
        }

        /// <summary>
        /// True when the scores entered make a result (asking who won a tie).
        /// </summary>
        public virtual bool ValidateScores()
        {
            return true;
        }

        /// <summary>
        /// The names, the withdraw boxes and the referees of the presenter's bout.
        /// </summary>
        public void ShowBout()
        {
            EliminationBout b = m_pres.Bout;
            lblName1.Text = b.Competitor1 == null ? "" : "(" + b.TopSeed + ") " + NameBuilder.BuildName(b.Competitor1, false);
            lblName2.Text = b.Competitor2 == null ? "" : "(" + b.BottomSeed + ") " + NameBuilder.BuildName(b.Competitor2, false);
            m_bSettingWDX = true;
            chkTopWithdraw.Checked = b.TopWDX == WDXReason.Withdrawn;
            chkTopExclude.Checked = b.TopWDX == WDXReason.Excluded || b.TopWDX == WDXReason.IllegalEquip;
            chkTopScratch.Checked = b.TopWDX == WDXReason.NoShow;
            chkBotWithdraw.Checked = b.BottomWDX == WDXReason.Withdrawn;
            chkBotExclude.Checked = b.BottomWDX == WDXReason.Excluded || b.BottomWDX == WDXReason.IllegalEquip;
            chkBotScratch.Checked = b.BottomWDX == WDXReason.NoShow;
            m_bSettingWDX = false;
            if (TopWDX.HasValue || BottomWDX.HasValue)
                ScoreEntryEnabled = false;

            Referee video = b.Round.ParentEvent.Type == EventType.Team ? b.Referee4 : b.Referee2;
            FillReferees(cbReferee, b.Referee1);
            FillReferees(cbVideo, video);
        }

        private void FillReferees(ComboBox cb, Referee selected)
        {
            cb.Items.Clear();
            cb.Items.Add("");
            foreach (Referee r in m_pres.Referees)
                cb.Items.Add(new ItemInList<Referee>(r, NameBuilder.BuildName(r, false)));
            cb.DisplayMember = "DisplayString";
            cb.SelectedIndex = 0;
            for (int i = 1; i < cb.Items.Count; i++)
            {
                if (((ItemInList<Referee>)cb.Items[i]).Value == selected)
                    cb.SelectedIndex = i;
            }
        }

        private static Referee GetReferee(ComboBox cb)
        {
            ItemInList<Referee> item = cb.SelectedItem as ItemInList<Referee>;
            return item == null ? null : item.Value;
        }

        public Referee SelectedReferee
        {
            get { return GetReferee(cbReferee); }
        }

        public Referee SelectedVideoReferee
        {
            get { return GetReferee(cbVideo); }
        }

        /// <summary>
        /// Why the top (bottom) competitor left the bout, from the checked box; null for none.
        /// </summary>
        public WDXReason? TopWDX
        {
            get { return GetWDX(chkTopWithdraw, chkTopExclude, chkTopScratch); }
        }

        public WDXReason? BottomWDX
        {
            get { return GetWDX(chkBotWithdraw, chkBotExclude, chkBotScratch); }
        }

        private static WDXReason? GetWDX(CheckBox withdraw, CheckBox exclude, CheckBox scratch)
        {
            if (exclude.Checked)
                return WDXReason.Excluded;
            if (withdraw.Checked)
                return WDXReason.Withdrawn;
            if (scratch.Checked)
                return WDXReason.NoShow;
            return null;
        }

        /// <summary>
        /// One reason a side; a checked box turns the score entry off.
        /// </summary>
        private void chkWDX_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bSettingWDX)
                return;
            CheckBox chk = (CheckBox)sender;
            m_bSettingWDX = true;
            if (chk.Checked)
            {
                CheckBox[] side = chk == chkTopWithdraw || chk == chkTopExclude || chk == chkTopScratch
                    ? new[] { chkTopWithdraw, chkTopExclude, chkTopScratch }
                    : new[] { chkBotWithdraw, chkBotExclude, chkBotScratch };
                foreach (CheckBox other in side.Where(c => c != chk))
                    other.Checked = false;
            }
            m_bSettingWDX = false;
            ScoreEntryEnabled = !TopWDX.HasValue && !BottomWDX.HasValue;
        }

        /// <summary>
        /// Checks every score box against the round's maximum (CheckScoreOverMax); false when one
        /// was refused.
        /// </summary>
        public bool CheckScoresOverMax()
        {
            foreach (TextBox box in Controls.OfType<TextBox>())
            {
                if (!CheckScoreOverMax(box))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Refuses a score over the round's maximum, or digits too many to be a number: says so
        /// and empties the box.
        /// </summary>
        protected bool CheckScoreOverMax(TextBox box)
        {
            int score;
            if (box == null || box.Text.Trim().Length == 0 || (int.TryParse(box.Text.Trim(), out score) && score <= m_pres.MaxScore))
                return true;
            MessageBox.Show(string.Format(Strings.ElimScoreControlBase_ValidScoreRange, m_pres.MaxScore),
                            Strings.ElimScoreSingleControl_InvalidScoreTitle);
            box.Text = "";
            box.Select();
            return false;
        }

        /// <summary>
        /// Enter moves on: to the next box, or from the last one to the Next button.
        /// </summary>
        protected virtual void txtScore_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            Control box = (Control)sender;
            if (!CheckScoreOverMax(box as TextBox))
                return;
            if (!SelectNextControl(box, true, true, false, false) && m_butNext != null)
                m_butNext.Select();
        }
    }
}
