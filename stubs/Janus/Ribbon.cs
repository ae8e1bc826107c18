// Stands in for Janus.Windows.Ribbon (Janus WinForms, not served by any registry): a context menu
// of commands. SetContextMenu attaches it to a control; before it shows, Opening is raised (and
// may cancel it) and the visible commands become its items; a click raises the command's Click
// and the menu's CommandClick.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.Ribbon
{
    public enum Office2007ColorScheme { Default, Blue }

    public delegate void CommandEventHandler(object sender, CommandEventArgs e);

    public class CommandEventArgs : System.EventArgs
    {
    }

    public abstract class CommandBase : Component
    {
        public string Key { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
        public Icon Icon { get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;

        public event CommandEventHandler Click;

        internal void PerformClick()
        {
            Click?.Invoke(this, new CommandEventArgs());
        }
    }

    /// <summary>
    /// DropDownCommand adds nothing in this stub and shows as a plain menu item, unlike Janus,
    /// where it opens a sub-menu of its own commands.
    /// </summary>
    public class DropDownCommand : CommandBase
    {
    }

    public class RibbonContextMenu : Component
    {
        readonly ContextMenuStrip menu = new ContextMenuStrip();

        public RibbonContextMenu(IContainer container)
        {
            container.Add(this);
            menu.Opening += OnOpening;
        }

        public List<CommandBase> Commands { get; } = new List<CommandBase>();
        public string Name { get; set; }
        public ImageList ImageList { get; set; }
        public Office2007ColorScheme Office2007ColorScheme { get; set; }

        public event CancelEventHandler Opening;
        public event CommandEventHandler CommandClick;

        public void SetContextMenu(Control control, bool value)
        {
            control.ContextMenuStrip = value ? menu : null;
        }

        void OnOpening(object sender, CancelEventArgs e)
        {
            Opening?.Invoke(this, e);
            menu.Items.Clear();
            foreach (CommandBase command in Commands)
            {
                if (!command.Visible)
                    continue;
                Image image = command.Image ?? command.Icon?.ToBitmap();
                if (image == null && ImageList != null && command.ImageIndex >= 0 && command.ImageIndex < ImageList.Images.Count)
                    image = ImageList.Images[command.ImageIndex];
                CommandBase current = command;
                menu.Items.Add(command.Text, image, (s, a) =>
                {
                    current.PerformClick();
                    CommandClick?.Invoke(this, new CommandEventArgs());
                });
            }
            if (menu.Items.Count == 0)
                e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                menu.Dispose();
            base.Dispose(disposing);
        }
    }
}
