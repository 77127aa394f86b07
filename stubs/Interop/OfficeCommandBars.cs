// Stand-in for Microsoft.Office.Core command bars: each CommandBar is a WinForms ToolStrip in the
// stand-in Outlook Explorer window, and each button is a ToolStripButton whose click raises the
// add-in's Click handlers.
using System.Windows.Forms;

namespace Microsoft.Office.Core
{
    public enum MsoControlType
    {
        msoControlButton = 1
    }

    public enum MsoBarPosition
    {
        msoBarTop = 1
    }

    public enum MsoButtonStyle
    {
        msoButtonAutomatic = 0,
        msoButtonIcon = 1,
        msoButtonCaption = 2,
        msoButtonIconAndCaption = 3
    }

    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

    public class CommandBars
    {
        private Control host;

        internal CommandBars(Control host)
        {
            this.host = host;
        }

        /// <summary>
        /// Position, MenuBar and Temporary are ignored in this stub: every bar docks at the top,
        /// whereas Office places the bar by Position and drops a temporary bar when it exits.
        /// </summary>
        public CommandBar Add(object Name, object Position, object MenuBar, object Temporary)
        {
            CommandBar bar = new CommandBar(this, (string)Name);
            host.Controls.Add(bar.Strip);
            return bar;
        }

        internal void Remove(CommandBar bar)
        {
            host.Controls.Remove(bar.Strip);
        }
    }

    public class CommandBar
    {
        private CommandBars owner;
        internal ToolStrip Strip = new ToolStrip();

        internal CommandBar(CommandBars owner, string name)
        {
            this.owner = owner;
            Strip.Name = name;
            Strip.Dock = DockStyle.Top;
            Strip.Visible = false;
            Controls = new CommandBarControls(Strip.Items);
        }

        public bool Visible
        {
            get { return Strip.Visible; }
            set { Strip.Visible = value; }
        }

        public CommandBarControls Controls { get; private set; }

        public void Delete()
        {
            owner.Remove(this);
        }
    }

    public class CommandBarControls
    {
        private ToolStripItemCollection items;

        internal CommandBarControls(ToolStripItemCollection items)
        {
            this.items = items;
        }

        public CommandBarControl Add(object Type, object Id, object Parameter, object Before, object Temporary)
        {
            // Type, Id, Parameter, Before and Temporary are ignored: every control is a button
            // appended at the end, whereas Office builds the control type asked for at the Before
            // position.
            CommandBarControl control = new CommandBarButton(items);
            items.Add(control.Item);
            return control;
        }
    }

    public class CommandBarControl
    {
        private ToolStripItemCollection owner;
        private ToolStripSeparator separator;
        internal ToolStripItem Item;

        internal CommandBarControl(ToolStripItemCollection owner, ToolStripItem item)
        {
            this.owner = owner;
            Item = item;
        }

        public string Caption
        {
            get { return Item.Text; }
            set { Item.Text = value; }
        }

        public string TooltipText
        {
            get { return Item.ToolTipText; }
            set { Item.ToolTipText = value; }
        }

        public string Tag { get; set; }

        public bool BeginGroup
        {
            get { return separator != null; }
            set
            {
                if (value && separator == null)
                {
                    separator = new ToolStripSeparator();
                    owner.Insert(owner.IndexOf(Item), separator);
                }
                else if (!value && separator != null)
                {
                    owner.Remove(separator);
                    separator = null;
                }
            }
        }
    }

    public class CommandBarButton : CommandBarControl
    {
        private MsoButtonStyle style = MsoButtonStyle.msoButtonAutomatic;

        public event _CommandBarButtonEvents_ClickEventHandler Click;

        internal CommandBarButton(ToolStripItemCollection owner) : base(owner, new ToolStripButton())
        {
            Item.Click += delegate
            {
                // A CancelDefault set by a handler is ignored here; in Office it cancels the
                // control's built-in action.
                bool cancelDefault = false;
                if (Click != null)
                    Click(this, ref cancelDefault);
            };
        }

        public MsoButtonStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                Item.DisplayStyle = value == MsoButtonStyle.msoButtonIcon ? ToolStripItemDisplayStyle.Image
                    : value == MsoButtonStyle.msoButtonCaption ? ToolStripItemDisplayStyle.Text
                    : ToolStripItemDisplayStyle.ImageAndText;
            }
        }

        public stdole.IPictureDisp Picture { get; set; }
    }

    /// <summary>
    /// Only declared: the add-in holds a field of this type but builds no popup.
    /// </summary>
    public class CommandBarPopup : CommandBarControl
    {
        internal CommandBarPopup(ToolStripItemCollection owner) : base(owner, new ToolStripDropDownButton())
        {
        }
    }
}
