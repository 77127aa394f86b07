// Stand-in for the EXListView control library: a details ListView that hosts controls (progress
// bars, buttons) over sub-items and draws image sub-items. One implementation, served under the two
// namespaces the add-in imports (Zenlelix... for uctlStorage, Imfinity... for frmProgressStatus).
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Zenlelix.ControlLibrary.Windows.EXControls
{
    public class EXListView : ListView
    {
        private const int WM_PAINT = 0x000F;
        private int controlPadding = 4;
        private ArrayList hostedSubItems = new ArrayList();

        public int ControlPadding
        {
            get { return controlPadding; }
            set { controlPadding = value; }
        }

        /// <summary>
        /// Hosts the control over the sub-item; it is placed (and hidden once its row is gone)
        /// each time the list paints.
        /// </summary>
        public void AddControlToSubItem(Control control, EXControlListViewSubItem subitem)
        {
            subitem.MyControl = control;
            Controls.Add(control);
            control.BringToFront();
            hostedSubItems.Add(subitem);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT)
            {
                PlaceControls();
            }
        }

        private void PlaceControls()
        {
            foreach (EXControlListViewSubItem subitem in hostedSubItems.ToArray())
            {
                ListViewItem row = null;
                foreach (ListViewItem item in Items)
                {
                    if (item.SubItems.Contains(subitem))
                    {
                        row = item;
                        break;
                    }
                }
                if (row == null)
                {
                    // The row was removed (Items.Clear/RemoveAt): drop its control.
                    hostedSubItems.Remove(subitem);
                    Controls.Remove(subitem.MyControl);
                    continue;
                }
                Rectangle bounds = subitem.Bounds;
                bounds.Inflate(-controlPadding / 2, -1);
                if (subitem.MyControl.Bounds != bounds)
                {
                    subitem.MyControl.Bounds = bounds;
                }
                if (!subitem.MyControl.Visible)
                {
                    subitem.MyControl.Visible = true;
                }
            }
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            // In details view the sub-items draw themselves.
            e.DrawDefault = View != View.Details;
            base.OnDrawItem(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            EXImageListViewSubItem imageSubItem = e.SubItem as EXImageListViewSubItem;
            if (imageSubItem != null && imageSubItem.MyImage != null)
            {
                e.DrawBackground();
                e.Graphics.DrawImage(imageSubItem.MyImage, e.Bounds.X + controlPadding, e.Bounds.Y + (e.Bounds.Height - imageSubItem.MyImage.Height) / 2, imageSubItem.MyImage.Width, imageSubItem.MyImage.Height);
            }
            else
            {
                e.DrawDefault = !(e.SubItem is EXControlListViewSubItem);
            }
            base.OnDrawSubItem(e);
        }
    }

    public class EXListViewItem : ListViewItem
    {
        public EXListViewItem(string text) : base(text)
        {
        }
    }

    public class EXControlListViewSubItem : ListViewItem.ListViewSubItem
    {
        private Control myControl;

        public Control MyControl
        {
            get { return myControl; }
            set { myControl = value; }
        }
    }

    public class EXImageListViewSubItem : ListViewItem.ListViewSubItem
    {
        private Image myImage;

        public EXImageListViewSubItem(Image image)
        {
            myImage = image;
        }

        public Image MyImage
        {
            get { return myImage; }
            set { myImage = value; }
        }
    }
}

namespace Imfinity.ControlLibrary.Windows.EXControls
{
    public class EXListView : Zenlelix.ControlLibrary.Windows.EXControls.EXListView
    {
    }

    public class EXListViewItem : Zenlelix.ControlLibrary.Windows.EXControls.EXListViewItem
    {
        public EXListViewItem(string text) : base(text)
        {
        }
    }

    public class EXControlListViewSubItem : Zenlelix.ControlLibrary.Windows.EXControls.EXControlListViewSubItem
    {
    }

    public class EXImageListViewSubItem : Zenlelix.ControlLibrary.Windows.EXControls.EXImageListViewSubItem
    {
        public EXImageListViewSubItem(Image image) : base(image)
        {
        }
    }

    public class EXColumnHeader : ColumnHeader
    {
        public EXColumnHeader(string text, int width)
        {
            Text = text;
            Width = width;
        }
    }
}
