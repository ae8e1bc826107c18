/*
 * Shows recent history entries in a grid. ShowLog fetches History records dated within the last
 * seven days, newest first, turns them into a two-column table with GetDataTable and binds that
 * table to the grid. It runs when the control loads and again each time it becomes visible, so the
 * grid is refreshed on every show.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.ServiceModel;
using Prilelix.DAL.DataAccess.Common;
using SortOrder = Prilelix.DAL.DataAccess.Common.SortOrder;
using Prilelix.DAL.Domain.Prilelix;
using Prilelix.EasyControl.ClassControl;


namespace Prilelix.EasyControl
{
    public partial class UCLog : UserControl
    {
        /// <summary>
        /// Supplies the History column identifiers used by the filter and the sort order.
        /// </summary>
        ProviderConstants PC = ProviderConstants.Default;
        public UCLog()
        {
            InitializeComponent();
            ControlUI.FormatDataGrid(dtgrid, false, false, false, false);
            
        }

        private void UCLog_Load(object sender, EventArgs e)
        {
           ShowLog();
        }
        /// <summary>
        /// Each History item becomes one row holding its Date and Event. An empty list gives a
        /// table with both columns and no rows, so the grid shows only its headers.
        /// </summary>
        private DataTable GetDataTable(ArrayList list)
        {
            DataTable table = new DataTable();
            table.Columns.Add("DateCreated", typeof(string));
            table.Columns.Add("Event", typeof(string));
            if (list.Count > 0)
            {
                DataRow dr;
                foreach (Prilelix.DAL.Domain.Prilelix.History ms in list)
                {
                    dr = table.NewRow();
                    dr[0] = ms.Date;
                    dr[1] = ms.Event;
                    table.Rows.Add(dr);
                }
            }
            return table;
        }

        private void ShowLog()
        {       
            FilterCollection filers = new FilterCollection();
            // The cutoff is computed at each call, so a call at noon keeps entries from noon seven
            // days earlier onward.
            filers.Filters.Add(new FilterColumn(PC.History.date, FilterOperator.GreaterThanOrEqualTo, DateTime.Now.AddDays(-7)));
            ArrayList orderList = new ArrayList();
            orderList.Add(new SortColumn(PC.History.date, SortOrder.DESC));
            // GetList receives 500 together with the filter and the descending date order.
            ArrayList History = Prilelix.DAL.Domain.Prilelix.History.GetList(500, filers,orderList);
            dtgrid.DataSource = GetDataTable(History);
        }

        private void UCLog_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                ShowLog();
            } 
        }     
       
    }
}
