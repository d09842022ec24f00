// Stand-in for DevComponents.DotNetBar.BaseItem (commercial control suite, not available here):
// the base of every DotNetBar item, with the members that the program calls.
using System;
using System.ComponentModel;

namespace DevComponents.DotNetBar
{
    public class BaseItem : Component
    {
        private bool m_Enabled = true;

        public string Name { get; set; }

        public virtual string Text { get; set; }

        public virtual bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        public event EventHandler Click;

        /// <summary>Raises Click, as a user's click on the item does.</summary>
        public virtual void RaiseClick()
        {
            if (m_Enabled && Click != null)
                Click(this, EventArgs.Empty);
        }
    }
}
