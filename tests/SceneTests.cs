/*
 * Tests scenes: creating them in frmScript, moving devices between the available, on and off
 * grids, and running, timing and deleting them from the UCScript panel. NewScene saves a scene
 * through the editor and answers its activation question through Ui.Reply. The editor is then
 * reopened on that scene's key for the device moves, and each result is read back as Script rows
 * filtered by the scene's key. The panel tests host UCScript in a bare form and find scene buttons
 * by their Tag. The timer and delete menu handlers act on the button last right-clicked through
 * btn_MouseDown.
 */
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Prilelix.DAL.DataAccess.Common;
using Prilelix.DAL.Domain.Prilelix;
using Prilelix.EasyControl;
using Prilelix.EasyControl.ClassControl;
using Prilelix.EasyControl.GuiControl;
using Xunit;

namespace Prilelix.Tests
{
    public class SceneTests
    {
        static readonly ProviderConstants PC = ProviderConstants.Default;

        // A new scene saved from the editor, as the main window opens it; unticked, it asks
        // whether to activate the scene.
        static long NewScene(string name, bool activate)
        {
            // The editor's save depends on a logged-in user, so the owner is logged in first.
            Ui.LogInOwner();
            frmScript editor = new frmScript();
            editor.Show();
            Ui.Get<TextBox>(editor, "txtLabel").Text = name;
            Ui.Get<UICheckBox>(editor, "chkActive").Checked = false;
            // The answer is set only for this save and restored to Yes afterwards, so later
            // dialogs in the same run get the usual reply.
            Ui.Reply = activate ? DialogResult.Yes : DialogResult.No;
            Ui.Run(() => Ui.Click(editor, "btnSave_Click"));
            Ui.Reply = DialogResult.Yes;
            // Reads the editor's private scriptGroupId field, which holds the new scene's key
            // after the save.
            long id = Ui.Get<long>(editor, "scriptGroupId");
            editor.Close();
            return id;
        }

        /// <summary>
        /// Selects the rows whose second cell matches one of the device names. The first pass moves
        /// the current cell onto each match, which may change the selection. The second pass
        /// therefore sets every row's Selected flag again, so exactly the named rows are selected.
        /// </summary>
        static void Select(GridEX grid, params string[] devices)
        {
            grid.ClearSelection();
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (devices.Contains(row.Cells[1].Value.ToString()))
                {
                    grid.CurrentCell = row.Cells[0];
                    row.Selected = true;
                }
            }
            foreach (DataGridViewRow row in grid.Rows)
                row.Selected = devices.Contains(row.Cells[1].Value.ToString());
        }

        /// <summary>
        /// Every Script row of a scene, both on and off.
        /// </summary>
        static Script[] Scripts(long scene)
        {
            FilterCollection fc = new FilterCollection();
            fc.Filters.Add(new FilterColumn(PC.Script.ParentId, FilterOperator.Equal, scene));
            return Script.GetList(fc).Cast<Script>().ToArray();
        }

        [Fact]
        public void EditorSavesTheSceneAndMovesDevicesOnAndOffAndBack()
        {
            int order = DeviceTests.Add(4);
            // The curtain just added in group 4 is the first device returned for that order.
            ButtonProduct curtain = (ButtonProduct)DeviceButtons.GetDevices("5", order.ToString())[0];
            // Saves a ButtonRoom row for the curtain before the editor is opened.
            new ButtonRoom { ButtonId = curtain.PrimaryKey }.Save();

            long id = NewScene("phim tối", true);
            ScriptGroup scene = ScriptGroup.GetByPrimaryKey(id);
            // The typed name "phim tối" is saved in proper case as "Phim Tối".
            Assert.Equal("Phim Tối", scene.Name);
            Assert.True(scene.IsActived);

            frmScript editor = new frmScript(id);
            editor.Show();
            GridEX devices = Ui.Get<GridEX>(editor, "dtgridDevice");
            Select(devices, "Đèn phòng khách", curtain.Name);
            Ui.Run(() => Ui.Click(editor, "btnNextOn_Click"));
            Select(devices, "Đèn hành lang");
            Ui.Run(() => Ui.Click(editor, "btnNextOff_Click"));

            Script[] scripts = Scripts(id);
            // Status true marks the on list: device 1 and the curtain, sorted by key.
            Assert.Equal(new[] { 1L, curtain.PrimaryKey }, scripts.Where(s => s.Status).Select(s => s.ButtonProductId).OrderBy(k => k).ToArray());
            Assert.Equal(new[] { 2L }, scripts.Where(s => !s.Status).Select(s => s.ButtonProductId).ToArray());
            // Moving the curtain to the on list gives it DLevel 0 without asking for a value.
            Assert.Equal(0, scripts.Single(s => s.ButtonProductId == curtain.PrimaryKey).DLevel);
            Assert.Equal(300, ButtonProduct.GetByPrimaryKey(curtain.PrimaryKey).Point);
            // The on grid shows both moved devices, and a device moved off no longer appears among
            // the available devices.
            Assert.Equal(2, ((DataTable)Ui.Get<GridEX>(editor, "dtgridOn").DataSource).Rows.Count);
            Assert.DoesNotContain("Đèn hành lang", ((DataTable)devices.DataSource).Rows.Cast<DataRow>().Select(r => r[1].ToString()));

            GridEX off = Ui.Get<GridEX>(editor, "dtgridOff");
            Select(off, "Đèn hành lang");
            Ui.Run(() => Ui.Click(editor, "btnBackOff_Click"));
            // Moving the device back from the off list deletes its Script row, leaving only the
            // two on rows, and returns it to the available grid.
            Assert.Equal(2, Scripts(id).Length);
            Assert.Contains("Đèn hành lang", ((DataTable)devices.DataSource).Rows.Cast<DataRow>().Select(r => r[1].ToString()));
            editor.Close();
        }

        [Fact]
        public void IrDeviceAsksItsValueFirst()
        {
            int order = DeviceTests.Add(2);
            ButtonProduct tv = (ButtonProduct)DeviceButtons.GetDevices("3", order.ToString())[0];
            new ButtonRoom { ButtonId = tv.PrimaryKey }.Save();
            long id = NewScene("Xem tivi", true);
            frmScript editor = new frmScript(id);
            editor.Show();
            Select(Ui.Get<GridEX>(editor, "dtgridDevice"), tv.Name);
            // An IR device opens frmPutValueIR before it is moved, and the value entered there
            // becomes its DLevel.
            Ui.Run(() => Ui.Click(editor, "btnNextOn_Click"), ("frmPutValueIR", ask =>
            {
                Ui.Get<IntegerUpDown>(ask, "txtValue").Value = 7;
                Ui.Click(ask, "btnOk_Click");
            }));
            Assert.Equal(7, Scripts(id).Single().DLevel);
            Select(Ui.Get<GridEX>(editor, "dtgridDevice"), "Đèn phòng khách");
            Ui.Run(() => Ui.Click(editor, "btnNextOn_Click"));
            // Device 1, which is not IR, is added with DLevel 0 and no prompt.
            Assert.Equal(0, Scripts(id).Single(s => s.ButtonProductId == 1).DLevel);
            editor.Close();
        }

        static UCScript Panel(out Form host)
        {
            // The panel needs a shown parent form so that its handlers run on a live control.
            host = new Form();
            UCScript panel = new UCScript { Dock = DockStyle.Fill };
            host.Controls.Add(panel);
            host.Show();
            return panel;
        }

        static UIButton SceneButton(UCScript panel, long id)
        {
            // Scene buttons sit in the ctrlScript table and carry their scene key in Tag; Single
            // throws if the key is missing or repeated.
            return Ui.Get<TableLayoutPanel>(panel, "ctrlScript").Controls.OfType<UIButton>().Single(b => (long)b.Tag == id);
        }

        static void RightClick(UCScript panel, UIButton button)
        {
            // A right-button press records which button the following menu handlers act on.
            Ui.Call(panel, "btn_MouseDown", button, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
        }

        [Fact]
        public void PanelRunsAnActiveSceneAndRefusesAnInactiveOne()
        {
            long active = NewScene("Đi ngủ", true), inactive = NewScene("Đi làm", false);
            Assert.False(ScriptGroup.GetByPrimaryKey(inactive).IsActived);
            UCScript panel = Panel(out Form host);
            TableLayoutPanel table = Ui.Get<TableLayoutPanel>(panel, "ctrlScript");
            // Both new scenes appear, and no button is placed past column 5, so the table uses at
            // most six columns.
            Assert.True(table.Controls.Count >= 2);
            Assert.All(table.Controls.Cast<Control>(), b => Assert.True(table.GetPositionFromControl(b).Column < 6));

            CClientSocket client = Ui.Get<CClientSocket>(panel, "client");
            // Ui.Answer captures what the panel's socket client sends when an active scene is
            // clicked: "1|PX0001|SCRIPT|" plus the scene key plus "|SCRIPT".
            Assert.Equal("1|PX0001|SCRIPT|" + active + "|SCRIPT", Ui.Answer(client, () => Ui.Call(panel, "btn_Click", SceneButton(panel, active), null)));
            // An inactive scene sends nothing and shows only the not-activated message.
            Assert.Equal(new[] { "Kịch bản này chưa được kích hoạt !!!" }, Ui.Run(() => Ui.Call(panel, "btn_Click", SceneButton(panel, inactive), null)));
            host.Close();
        }

        [Fact]
        public void PanelSetsAndDeletesTheTimerAndDeletesTheScene()
        {
            long id = NewScene("Tưới cây", true);
            UCScript panel = Panel(out Form host);
            UIButton button = SceneButton(panel, id);
            RightClick(panel, button);
            Ui.Run(() => Ui.Call(panel, "mnuTimer_Click", null, null), ("frmScriptTimer", timer =>
            {
                Ui.Get<UIComboBox>(timer, "cboHour").SelectedIndex = 6;
                // Combo indexes stand for the values, so index 6 and index 30 save as "6:30".
                Ui.Get<UIComboBox>(timer, "cboMinute").SelectedIndex = 30;
                Ui.Click(timer, "btnSave_Click");
            }));
            Assert.Equal("6:30", ScriptGroup.GetByPrimaryKey(id).TimeStart);
            // Setting a timer adds one child control to the scene button as its timer mark.
            Assert.Single(button.Controls);

            Ui.Run(() => Ui.Call(panel, "mnuEditTime_Click", null, null), ("frmScriptTimer", timer => Ui.Click(timer, "btnClear_Click")));
            // Clearing the time stores an empty string rather than null and removes the mark.
            Assert.Equal("", ScriptGroup.GetByPrimaryKey(id).TimeStart);
            Assert.Empty(button.Controls);

            Ui.Run(() => Ui.Call(panel, "mnuDelete_Click", null, null));
            // After the delete no ScriptGroup with this key is left, and the button itself is
            // disposed.
            Assert.Null(ScriptGroup.GetBy(new System.Collections.Generic.List<long> { id }).Cast<ScriptGroup>().SingleOrDefault());
            Assert.True(button.IsDisposed);
            // The recorded cell is empty now: a second delete and a timer set there change nothing.
            Ui.Run(() => Ui.Call(panel, "mnuDelete_Click", null, null));
            // UpdateTimer is called directly with Add on the emptied cell and must not throw.
            Ui.Call(panel, "UpdateTimer", (int)ProcessAction.Add);
            host.Close();
        }
    }
}
