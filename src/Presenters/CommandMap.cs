using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValneTix.Presenters
{
    /// <summary>
    /// Routes commands by name to the presenter methods registered for them. A control's Tag
    /// names its command; a name this map does not know goes up to its parent map, and the root
    /// ignores it.
    /// </summary>
    public class CommandMap
    {
        private readonly CommandMap m_parent;
        private readonly Dictionary<string, Action> m_commands = new Dictionary<string, Action>();

        public CommandMap(CommandMap parent)
        {
            m_parent = parent;
        }

        public void Register(string name, Action command)
        {
            m_commands[name] = command;
        }

        /// <summary>
        /// Runs the command of that name here or in the nearest parent that has it.
        /// </summary>
        public void InvokeCommand(string name)
        {
            Action command;
            if (m_commands.TryGetValue(name, out command))
                command();
            else if (m_parent != null)
                m_parent.InvokeCommand(name);
        }

        /// <summary>
        /// Runs the command named by the Tag of the control or tool strip item that raised an
        /// event; a sender with no command name does nothing.
        /// </summary>
        public void ProcessControlEvent(object sender)
        {
            object tag = null;
            Control ctl = sender as Control;
            if (ctl != null)
                tag = ctl.Tag;
            ToolStripItem item = sender as ToolStripItem;
            if (item != null)
                tag = item.Tag;

            string name = tag as string;
            if (!string.IsNullOrEmpty(name))
                InvokeCommand(name);
        }
    }
}
