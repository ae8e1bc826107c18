/*
 * Shows the current product's script groups as a grid of buttons and sends commands to a socket
 * server. GridBinding loads the groups and places one button per group, six per row. The button's
 * image and tooltip show whether the group is active, and a timer icon marks a group with a start
 * time. Pressing a button records its cell in col and row. A right press also records its key in
 * scriptGroupId. The context menu handlers read those fields to edit, delete or time that group.
 * Clicking an active button sends a script command through the shared client.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ServiceModel;
using System.Net.Sockets;
using System.Threading;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.Domain.Prilelix;
using Prilelix.EasyControl.ClassControl;

namespace Prilelix.EasyControl
{
    public partial class UCScript : UserControl
    {
        ProviderConstants PC = ProviderConstants.Default;
        CClientSocket client;
        /// <summary>
        /// Both settings are read once, when the control is built. A missing key or a non-numeric
        /// value throws here.
        /// </summary>
        int threadBlock = int.Parse(System.Configuration.ConfigurationSettings.AppSettings["ThreadBlock"].ToString());
        int delayTimeScript = int.Parse(System.Configuration.ConfigurationSettings.AppSettings["DelayTimeScript"].ToString());
        Hashtable hashFilterButton = new Hashtable();
        /// <summary>
        /// Key of the last right-pressed button. Delete resets it to 0.
        /// </summary>
        long scriptGroupId = 0;
        /// <summary>
        /// Cell of the last pressed button, used by every menu handler through
        /// GetControlFromPosition.
        /// </summary>
        int col;
        int row;
        public UCScript()
        {
            InitializeComponent();
        }

        private void UCScript_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                ConnectServer();
                GridBinding();
            }
        }

        /// <summary>
        /// A client that exists and is still connected is reused, so the repeated calls from Load
        /// and VisibleChanged open no second socket. A new client gets the OnRead handler before
        /// Connect. The UI thread then waits 200 ms.
        /// </summary>
        private void ConnectServer()
        {
            if (client == null || !client.Connected)
            {
                client = new CClientSocket(FormBase.Host, FormBase.Port);
                client.OnRead += new Prilelix.EasyControl.ClassControl.CClientSocket.ConnectionDelegate(client_OnRead);
                client.Connect();
                System.Threading.Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Received text that starts with "4" is dropped. Any other non-empty text goes to the
        /// console.
        /// </summary>
        private void client_OnRead(Socket soc)
        {
            String text_network = client.ReceivedText;
            int text_length = text_network.Length;
            if (text_length > 0)
            {
                if (text_network.Substring(0, 1) == "4")
                    return;
                Console.WriteLine(text_network);       
            }             
        }

        /// <summary>
        /// Sends the command text, then blocks the calling thread for delayTimeScript milliseconds.
        /// </summary>
        private void ExceptThread(object command)
        {
            client.SendText(command.ToString());
            System.Threading.Thread.Sleep(delayTimeScript);
        }
        private void UCScript_Load(object sender, EventArgs e)
        {
            ConnectServer();
            GridBinding();
        }
        private void GridBinding()
        {
            if (ctrlScript.Controls.Count > 0)
            {
                // The old buttons, with their timer icons, are disposed before they are removed.
                for (int i = ctrlScript.Controls.Count - 1; i >= 0; i--)
                    ctrlScript.Controls[i].Dispose();
                ctrlScript.Controls.Clear();
            }          

            FilterCollection filters = new FilterCollection();
            // Only groups of the current product are listed. A user who is not the owner sees only
            // the groups tied to their own UserId.
            filters.Filters.Add(new FilterColumn(PC.ScriptGroup.ProductId, FilterOperator.Equal, FormBase.ProductId));
            if (!FormBase.IsOwner)
            {
                filters.Operators.Add(FilterCollectionOperator.And);
                filters.Filters.Add(new FilterColumn(PC.ScriptGroup.UserId, FilterOperator.Equal, FormBase.UserId));
            }
            ArrayList scriptGroups = Prilelix.DAL.Domain.Prilelix.ScriptGroup.GetList(filters, null);
            // This local row hides the field row. The field is set only in btn_MouseDown.
            long row = 0;
            int index = 0;
            foreach (Prilelix.DAL.Domain.Prilelix.ScriptGroup scriptGroup in scriptGroups)
            {
                // The row advances at each multiple of six after the first item. Index 6 starts
                // row 1, and index 7 goes to row 1, column 7 - 6 = 1.
                if (index != 0 && index % 6 == 0)
                {
                    row++;                    
                }                
                Janus.Windows.EditControls.UIButton btn = new Janus.Windows.EditControls.UIButton();
                // A fresh Guid keeps every button name unique. The timer icon takes the same name.
                btn.Name = Guid.NewGuid().ToString();
                btn.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
                btn.Office2007ColorScheme = Janus.Windows.UI.Office2007ColorScheme.Blue;
                btn.Dock = DockStyle.Fill;
                btn.Image = scriptGroup.IsActived ? Properties.Resources.Play : Properties.Resources.Stop;
                btn.ToolTipText = scriptGroup.IsActived ? "Kịch bản đã kích hoạt" : "Kịch bản chưa kích hoạt";
                btn.ImageSize = new System.Drawing.Size(32, 32);
                btn.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
                btn.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Center;
                btn.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Near;
                btn.Text = scriptGroup.Name;
                // An empty TimeStart means the group has no timer, the same rule
                // mnuDeleteTimer_Click writes back.
                if (scriptGroup.TimeStart != string.Empty)
                {
                    PictureBox img = new PictureBox();
                    img.Width = 16;
                    img.Height = 16;                    
                    img.Image = Properties.Resources.Timer;
                    img.SizeMode = PictureBoxSizeMode.StretchImage;
                    img.Location = new System.Drawing.Point((btn.Top) + 120, btn.Location.Y + 5);
                    
                    img.Name = btn.Name;
                    btn.Controls.Add(img);
                }
                // Holds the primary key, which btn_MouseDown parses as a long and btn_Click sends to
                // the server.
                btn.Tag = scriptGroup.PrimaryKey;
                btn.MouseDown +=  new MouseEventHandler(btn_MouseDown);
                // The context menu opens from any button, and the menu's items act on the cell
                // recorded by btn_MouseDown.
                mnuTool.SetContextMenu(btn, true);
                btn.Click += new EventHandler(btn_Click);
                if (index < ctrlScript.ColumnCount)
                {
                    ctrlScript.Controls.Add(btn, index , 0);    
                }  
                else
                {
                    ctrlScript.Controls.Add(btn, index - (ctrlScript.ColumnCount * (int)row), (int)row);
                }                
                index++;
            }
        }
        
        /// <summary>
        /// Any mouse button updates the recorded cell, but only the right button changes
        /// scriptGroupId. A left press therefore leaves the key of an earlier right press in place.
        /// </summary>
        private void btn_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                scriptGroupId = long.Parse((sender as Janus.Windows.EditControls.UIButton).Tag.ToString());
               
            }
            Janus.Windows.EditControls.UIButton btn = (sender as Janus.Windows.EditControls.UIButton);
            row = (btn.Parent as System.Windows.Forms.TableLayoutPanel).GetPositionFromControl(btn).Row;
            col = (btn.Parent as System.Windows.Forms.TableLayoutPanel).GetPositionFromControl(btn).Column;
        }

        private void btn_Click(object sender, EventArgs e)
        {
            // The active check compares the tooltip with the text GridBinding sets for an inactive
            // group.
            hashFilterButton = new Hashtable();
            Janus.Windows.EditControls.UIButton btn = sender as Janus.Windows.EditControls.UIButton;
            if (btn.ToolTipText == "Kịch bản chưa kích hoạt")
            {
                MessageBox.Show("Kịch bản này chưa được kích hoạt !!!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(frmWaiting));
            // For ProductId 3 and key 17 the command is "1|3|SCRIPT|17|SCRIPT". The wait form
            // stays up only while SendText runs.
            string command = "1|" + FormBase.ProductId + "|SCRIPT|" + btn.Tag.ToString() + "|SCRIPT";
            client.SendText(command.ToString());      
            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
        }

        /// <summary>
        /// Linear search that stops at the first equal element. An empty array gives false.
        /// </summary>
        private bool CheckContain(string[] obj, string value)
        {
            bool result = false;
            for (int i = 0; i < obj.Length; i++)
            {
                if (obj[i].ToString() == value)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        private void mnuEdit_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {           
            frmScript f = new frmScript(scriptGroupId);
            // The dialog is handed GridBinding as its callback, so it can rebuild the whole button
            // grid.
            f.passData = new frmScript.PassData(GridBinding);
            f.ShowDialog(this);            
        }

        private void mnuDelete_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            if (MessageBox.Show("Bạn muốn xóa kịch bản này không !!!", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            Prilelix.DAL.Domain.Prilelix.ScriptGroup.Delete(scriptGroupId.ToString());
            scriptGroupId = 0;
            // Disposing removes the button from its cell. The other buttons keep their positions
            // until the next GridBinding. A cell emptied by an earlier delete has none.
            Control deleted = ctrlScript.GetControlFromPosition(col, row);
            if (deleted != null)
                deleted.Dispose();
        }

        private void mnuTimer_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            frmScriptTimer f = new frmScriptTimer(scriptGroupId);
            // The dialog reports back through UpdateTimer with a ProcessAction status, which adds
            // or removes the icon on the recorded cell.
            f.passData += new frmScriptTimer.PassData(UpdateTimer);
            f.ShowDialog(this);
            
        }

        private void UpdateTimer(int status)
        {
            Janus.Windows.EditControls.UIButton btn = (ctrlScript.GetControlFromPosition(col, row) as Janus.Windows.EditControls.UIButton);
            // The set-timer item also shows for an empty cell, which has no button to mark.
            if (btn == null)
                return;
            // Add puts a timer icon on the button. Delete removes the button's first child, which
            // is the timer icon when one exists.
            if (status == (int)ProcessAction.Add)
            {
                PictureBox img = new PictureBox();
                img.Width = 16;
                img.Height = 16;
                img.Image = Properties.Resources.Timer;
                img.SizeMode = PictureBoxSizeMode.StretchImage;
                img.Location = new System.Drawing.Point((btn.Top) + 115, btn.Location.Y + 2);
                img.Margin = new Padding(20);
                img.Name = btn.Name;
                btn.Controls.Add(img);
            }
            else if (status == (int)ProcessAction.Delete && btn.Controls.Count > 0)
            {               
                btn.Controls.RemoveAt(0);
            }

        }


        private void mnuDeleteTimer_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
          
            Janus.Windows.EditControls.UIButton btn = (ctrlScript.GetControlFromPosition(col, row) as Janus.Windows.EditControls.UIButton);
            // The icon comes off the screen first. The stored group then has TimeStart cleared and
            // saved, so the next GridBinding shows no icon either.
            btn.Controls.RemoveAt(0);
            Prilelix.DAL.Domain.Prilelix.ScriptGroup scriptGroup = Prilelix.DAL.Domain.Prilelix.ScriptGroup.GetByPrimaryKey(scriptGroupId);
            scriptGroup.TimeStart = string.Empty;
            scriptGroup.Save();
         
        }

        private void mnuEditTime_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            frmScriptTimer f = new frmScriptTimer(scriptGroupId);
            f.passData += new frmScriptTimer.PassData(UpdateTimer);
            f.ShowDialog(this);
        }

        /// <summary>
        /// A button with a child control has a timer icon, so the menu offers edit and delete
        /// timer. Otherwise it offers set timer only.
        /// </summary>
        private void mnuTool_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Janus.Windows.EditControls.UIButton btn = (ctrlScript.GetControlFromPosition(col, row) as Janus.Windows.EditControls.UIButton);
            if (btn != null && btn.Controls.Count > 0)
            {
                mnuEditTime.Visible = mnuDeleteTimer.Visible = true;
                mnuTimer.Visible = false;
            }
            else
            {
                mnuEditTime.Visible = mnuDeleteTimer.Visible = false;
                mnuTimer.Visible = true;
            }
        }       
    }
}
