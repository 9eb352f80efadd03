/*
 * Each public method builds a list of ItemInList entries, each pairing a model value with its
 * localized text, and passes it to Bind. Bind turns the combo box into a fixed drop-down list
 * bound to that list. Callers then read or set SelectedValue as the model value (a
 * WheelchairCategory, AgeLimit, UsfaEventLevel or GenderMix) rather than an index or a text.
 * Entries appear in the order the list is built.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI
{
    /// <summary>
    /// Fills the combo boxes of event settings (wheelchair category, age limit, level, gender) with
    /// their values and texts, so that SelectedValue reads and sets the model value itself.
    /// </summary>
    internal static class DisplayedLists
    {
        public static void SetWheechairCategories(ComboBox cb)
        {
            // The first entry carries WheelchairCategory.Category with the general wheelchair
            // text, ahead of the lettered categories.
            Bind(cb, new List<ItemInList<WheelchairCategory>>
            {
                new ItemInList<WheelchairCategory>(WheelchairCategory.Category, Strings.EventNameBuilder_Wheelchair),
                new ItemInList<WheelchairCategory>(WheelchairCategory.A, Strings.EventNameBuilder_Wheelchair_A),
                new ItemInList<WheelchairCategory>(WheelchairCategory.B, Strings.EventNameBuilder_Wheelchair_B),
                new ItemInList<WheelchairCategory>(WheelchairCategory.C, Strings.EventNameBuilder_Wheelchair_C)
            });
        }

        /// <summary>
        /// The age limits in the order given, after a "None" entry (value null) when bIncludeNone.
        /// </summary>
        public static void SetAgeLimits(ComboBox cb, IEnumerable<AgeLimit> ageLimits, bool bIncludeNone)
        {
            List<ItemInList<AgeLimit>> items = new List<ItemInList<AgeLimit>>();
            // With bIncludeNone, a null SelectedValue stands for no age limit and the None entry
            // comes first; without it, an empty ageLimits leaves the combo box with no entries.
            if (bIncludeNone)
                items.Add(new ItemInList<AgeLimit>(null, Strings.General_None));
            foreach (AgeLimit al in ageLimits)
                items.Add(new ItemInList<AgeLimit>(al, al.Name));
            Bind(cb, items);
        }

        /// <summary>
        /// The USA Fencing levels; Open is the level with no divisions.
        /// </summary>
        public static void SetEventLevels(ComboBox cb)
        {
            // This order is the order shown, from Open through Division IA.
            Bind(cb, new List<ItemInList<UsfaEventLevel>>
            {
                new ItemInList<UsfaEventLevel>(UsfaEventLevel.NoDivisions, Strings.NewEventWizard_Level_Open),
                new ItemInList<UsfaEventLevel>(UsfaEventLevel.Unrated, Strings.NewEventWizard_Level_Unrated),
                new ItemInList<UsfaEventLevel>(UsfaEventLevel.EAndUnder, Strings.NewEventWizard_Level_EAndUnder),
                new ItemInList<UsfaEventLevel>(UsfaEventLevel.DivisionIII, Strings.NewEventWizard_Level_DivisionIII),
                new ItemInList<UsfaEventLevel>(UsfaEventLevel.DivisionII, Strings.NewEventWizard_Level_DivisionII),
                new ItemInList<UsfaEventLevel>(UsfaEventLevel.DivisionI, Strings.NewEventWizard_Level_DivisionI),
                new ItemInList<UsfaEventLevel>(UsfaEventLevel.DivisionIA, Strings.NewEventWizard_Level_DivisionIA)
            });
        }

        public static void SetGenderMixes(ComboBox cb)
        {
            Bind(cb, new List<ItemInList<GenderMix>>
            {
                new ItemInList<GenderMix>(GenderMix.Mens, Strings.NewEventWizard_Gender_Men),
                new ItemInList<GenderMix>(GenderMix.Womens, Strings.NewEventWizard_Gender_Women),
                new ItemInList<GenderMix>(GenderMix.Mixed, Strings.NewEventWizard_Gender_Mixed)
            });
        }

        private static void Bind<T>(ComboBox cb, List<ItemInList<T>> items)
        {
            // DropDownList allows no typed text, so the selection is always one of the bound
            // entries.
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            // These names must match the ItemInList property names; binding looks them up by name
            // at run time, so renaming those properties breaks it without a compile error.
            cb.DisplayMember = "DisplayString";
            cb.ValueMember = "Value";
            // The display and value members are set before the data source, so the list binds with
            // them from the start.
            cb.DataSource = items;
        }
    }
}
