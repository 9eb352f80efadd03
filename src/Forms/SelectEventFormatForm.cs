using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    /// <summary>
    /// Picks an event's format among the event templates the program offers, or none ("User
    /// selected": each round is chosen as the event runs), showing the rounds of the one selected.
    /// </summary>
    internal partial class SelectEventFormatForm : Form
    {
        public SelectEventFormatForm(string curFormatID)
        {
            InitializeComponent();
            FontFixer.FixFonts(this);

            List<ItemInList<string>> items = new List<ItemInList<string>>();
            items.Add(new ItemInList<string>("", Strings.EventTemplateDescription_UserSelected));
            foreach (EventTemplate t in EventTemplates.AllTemplates)
                items.Add(new ItemInList<string>(t.ID, t.Name));

            lstFormats.DisplayMember = "DisplayString";
            lstFormats.ValueMember = "Value";
            lstFormats.DataSource = items;

            int sel = items.FindIndex(i => i.Value == (curFormatID ?? ""));
            lstFormats.SelectedIndex = sel < 0 ? 0 : sel;
            ShowDescription();
        }

        /// <summary>
        /// The ID of the format selected; empty for none.
        /// </summary>
        public string SelectedFormatID
        {
            get
            {
                ItemInList<string> item = lstFormats.SelectedItem as ItemInList<string>;
                return item == null ? "" : item.Value;
            }
        }

        private void ShowDescription()
        {
            txtDescription.Text = EventTemplateDescription.BuildSummary(SelectedFormatID);
        }

        private void lstFormats_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowDescription();
        }

        private void lstFormats_DoubleClick(object sender, EventArgs e)
        {
            if (lstFormats.SelectedItem != null)
                DialogResult = DialogResult.OK;
        }
    }
}
