/*
 * Shows one authority's weapon or referee ratings as one row per weapon, and lets the user pick
 * which value to keep. s_weapons sets the row order, and the same index is used in m_choices,
 * m_values and m_external. The owner fills the control through SetRatingsToSync or
 * SetRatingsNoSync. After that, each row shows either a label with a single value or a combo box
 * offering two. The External and Selected properties then report what the outside source gave and
 * whether the user kept it, so the owner can apply the choice.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Model.DBSync;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms.DBSync
{
    /// <summary>
    /// One authority's weapon or referee ratings in a synchronization: for each weapon the
    /// database's rating, or, where the outside source's rating differs, a choice between the
    /// two with the outside one preselected.
    /// </summary>
    public partial class SyncRatingControl : UserControl
    {
        /// <summary>
        /// The order here fixes the index of each weapon in every per-weapon array and property of
        /// the control: 0 is foil, 1 is epee and 2 is saber.
        /// </summary>
        private static readonly Weapon[] s_weapons = { Weapon.Foil, Weapon.Epee, Weapon.Saber };

        private readonly Authority m_auth;
        private readonly bool m_isRef;
        private readonly ComboBox[] m_choices;
        private readonly Label[] m_values;
        /// <summary>
        /// Only SetRatingsToSync fills this array. After SetRatingsNoSync it stays all null, so the
        /// External properties return null.
        /// </summary>
        private readonly ExternalRating[] m_external = new ExternalRating[3];

        public SyncRatingControl(Authority auth, bool isRef)
        {
            m_auth = auth;
            m_isRef = isRef;
            InitializeComponent();
            FontFixer.FixFonts(this);
            lblFoil.Text = Strings.General_Foil;
            lblEpee.Text = Strings.General_Epee;
            lblSaber.Text = Strings.General_Saber;
            // The arrays are built after InitializeComponent, because the controls exist only from
            // then on. Their order must match s_weapons.
            m_choices = new[] { cbFoil, cbEpee, cbSaber };
            m_values = new[] { txtFoil, txtEpee, txtSaber };
        }

        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public Authority RatingAuth
        {
            get { return m_auth; }
        }

        public bool IsRefRating
        {
            get { return m_isRef; }
        }

        /// <summary>
        /// The outside source's ratings; null where it has none (unrated).
        /// </summary>
        public ExternalRating ExternalFoil
        {
            get { return m_external[0]; }
        }

        public ExternalRating ExternalEpee
        {
            get { return m_external[1]; }
        }

        public ExternalRating ExternalSaber
        {
            get { return m_external[2]; }
        }

        public bool ExternalFoilSelected
        {
            get { return IsExternalSelected(0); }
        }

        public bool ExternalEpeeSelected
        {
            get { return IsExternalSelected(1); }
        }

        public bool ExternalSaberSelected
        {
            get { return IsExternalSelected(2); }
        }

        public bool AnyExternalSelected
        {
            // True when at least one of the three rows offers a choice and has the outside rating
            // at index 0.
            get { return Enumerable.Range(0, 3).Any(IsExternalSelected); }
        }

        /// <summary>
        /// Shows the database's ratings and, for each weapon where the outside one differs, the
        /// choice between them.
        /// </summary>
        public void SetRatingsToSync(IEnumerable<Rating> internalRatings, IEnumerable<ExternalRating> externalRatings)
        {
            for (int i = 0; i < s_weapons.Length; i++)
            {
                // A weapon with no database rating becomes "". So "no rating" on both sides
                // compares equal below and shows as a plain label rather than a choice.
                string own = RatingText(internalRatings.FirstOrDefault(r => r.Weapon == s_weapons[i]));
                m_external[i] = externalRatings.FirstOrDefault(r => r.Weapon == s_weapons[i]);
                string theirs = m_external[i] == null ? "" : m_external[i].Value;
                // The comparison ignores case, so two texts that differ only in case count as the
                // same rating and offer no choice.
                if (string.Equals(own, theirs, System.StringComparison.OrdinalIgnoreCase))
                {
                    ShowValue(i, own);
                    continue;
                }
                // The outside value goes in first, so that selecting index 0 preselects it and
                // IsExternalSelected reads index 0 as the outside choice. An empty text on either
                // side is shown as the unknown-or-none string.
                m_choices[i].Items.Add(theirs.Length == 0 ? Strings.SyncItemControl_UnknownOrNone : theirs);
                m_choices[i].Items.Add(own.Length == 0 ? Strings.SyncItemControl_UnknownOrNone : own);
                m_choices[i].SelectedIndex = 0;
                m_choices[i].Visible = true;
                // Only one of the two controls of a row is visible at a time, and
                // IsExternalSelected relies on that.
                m_values[i].Visible = false;
            }
        }

        /// <summary>
        /// Shows only the database's ratings, offering no choice.
        /// </summary>
        public void SetRatingsNoSync(IEnumerable<Rating> internalRatings)
        {
            for (int i = 0; i < s_weapons.Length; i++)
                ShowValue(i, RatingText(internalRatings.FirstOrDefault(r => r.Weapon == s_weapons[i])));
        }

        private void ShowValue(int i, string text)
        {
            // An empty rating, meaning none on that side, is shown as the unknown-or-none string
            // instead of a blank label.
            m_values[i].Text = text.Length == 0 ? Strings.SyncItemControl_UnknownOrNone : text;
            m_values[i].Visible = true;
            m_choices[i].Visible = false;
        }

        private bool IsExternalSelected(int i)
        {
            // A row that shows only a label never counts as chosen, whatever its hidden combo box
            // holds.
            return m_choices[i].Visible && m_choices[i].SelectedIndex == 0;
        }

        private static string RatingText(Rating r)
        {
            return r == null ? "" : r.ToString();
        }
    }
}
