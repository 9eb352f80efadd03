using System;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Presenters;

namespace ValneTix.UI.Controls
{
    /// <summary>
    /// Edits a letter weapon rating: the letter (U for unrated) and the year it was earned. The
    /// letters come from the authority's rating factory, and the rating is made by the presenter,
    /// under the authority as its unit of work holds it.
    /// </summary>
    public partial class LetterRatingControl : UserControl
    {
        private IWeaponRatingFactory m_factory;
        private IWeaponRatingEditor m_editor;

        public LetterRatingControl()
        {
            InitializeComponent();
            numYear.Minimum = DateTimeUtil.MinDate.Year;
            numYear.Maximum = DateTime.Today.Year + 1;
            numYear.Value = DateTime.Today.Year;
        }

        /// <summary>
        /// The weapon of the rating edited.
        /// </summary>
        public Weapon Weapon { get; set; }

        /// <summary>
        /// Offers the factory's letters; the editor makes the rating that Rating returns.
        /// </summary>
        public void Initialize(IWeaponRatingFactory factory, IWeaponRatingEditor editor)
        {
            m_factory = factory;
            m_editor = editor;
            cbLetter.Items.Clear();
            foreach (string letter in factory.RatingLetters)
                cbLetter.Items.Add(letter);
            cbLetter.SelectedIndex = cbLetter.Items.Count > 0 ? 0 : -1;
        }

        /// <summary>
        /// The rating shown, or null for unrated (the first letter, or before Initialize).
        /// </summary>
        public WeaponRating Rating
        {
            get
            {
                if (m_factory == null || cbLetter.SelectedIndex <= 0)
                    return null;
                string text = (string)cbLetter.SelectedItem + ((int)numYear.Value).ToString("0000");
                return m_editor.OnCreateWeaponRating(m_factory, Weapon, text);
            }
            set
            {
                if (value == null || !cbLetter.Items.Contains(value.Letter))
                {
                    cbLetter.SelectedIndex = cbLetter.Items.Count > 0 ? 0 : -1;
                    return;
                }
                cbLetter.SelectedItem = value.Letter;
                if (value.Year >= numYear.Minimum && value.Year <= numYear.Maximum)
                    numYear.Value = value.Year;
            }
        }

        private void cbLetter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An unrated fencer has no year.
            numYear.Enabled = cbLetter.SelectedIndex > 0;
        }
    }
}
