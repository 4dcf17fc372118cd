#pragma warning disable 1591

namespace BririRa.Admin
{
    
    
    public class OrderDealAnalysis : System.Web.UI.Page {
        /// <summary>
        /// Set in Page_Load on every request, either from the cached application entry or from
        /// mainLib.getConfigInf.
        /// </summary>
        protected DSStructon.clsMain.stConfigInf mConfigInf;
        /// <summary>
        /// Used only to translate the header texts of the grid in dgList_ItemDataBound.
        /// </summary>
        protected LanguagesDeal myLanguagesDeal;
        protected System.Web.UI.WebControls.Label lbEditID;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.Panel Pan1;
        protected System.Web.UI.WebControls.TextBox txtStartDate;
        protected System.Web.UI.WebControls.TextBox txtEndDate;
        protected System.Web.UI.WebControls.RadioButtonList rblType;
        protected System.Web.UI.WebControls.Button btFind;
        protected System.Web.UI.DataVisualization.Charting.Chart Chart1;
        protected System.Web.UI.DataVisualization.Charting.Chart Chart2;
        protected System.Web.UI.WebControls.DataGrid dgList;
        /// <summary>
        /// A new instance is created for each page request, and Page_Load gives it its Connection
        /// before any query runs.
        /// </summary>
        private DSLibrary.clsMain mainLib = new DSLibrary.clsMain();
        protected void Page_Load(object sender, System.EventArgs e) {
            // The connection is set first on every request because every later mainLib call on
            // this page depends on it.
            mainLib.Connection = Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")].ToString();
            // The configuration is loaded through mainLib only when application state lacks it.
            // After that, each request casts the cached struct, so a stored configuration stays in
            // use until the entry is replaced.
            if ((Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] == null)) {
                mConfigInf = mainLib.getConfigInf();
                Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")] = mConfigInf;
            }
            else {
                mConfigInf = ((DSStructon.clsMain.stConfigInf)(Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("")]));
            }
            // Only the first GET fills the defaults and loads the data. Postbacks keep what the
            // user typed and reload only through btFind_Click.
            if ((Page.IsPostBack == false)) {
                // The default window runs from 30 days before now up to now, both formatted by
                // mainLib.FormatDateTime with mode 3.
                txtStartDate.Text = mainLib.FormatDateTime(System.DateTime.Now.AddDays(-30), 3);
                txtEndDate.Text = mainLib.FormatDateTime(System.DateTime.Now, 3);
                LoadAnalysis();
            }
        }
        /// <summary>
        /// Builds one grid row per item, holding a row number, OFArea, OFCount, OFSum and the
        /// average OFSum divided by OFCount, then binds the table to dgList. An empty array gives a
        /// table with columns and no rows, which LoadAnalysis passes when its first query returns
        /// null.
        /// </summary>
        private void BindAreaList(DSStructon.clsMain.stOFAnalysis[] items) {
            System.Data.DataTable table = new System.Data.DataTable();
            table.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""), typeof(int));
            table.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwByAGQAZQByAEYAbwByAG0AVQBzAGUAcgA="), typeof(string));
            table.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwByAGQAZQByAEYAbwByAG0ATgB1AG0A"), typeof(int));
            table.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwByAGQAZQByAEYAbwByAG0ATQBvAG4AZQB5AA=="), typeof(string));
            table.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwByAGQAZQByAEYAbwByAG0ATQBvAG4AZQB5AEEAdgBlAHIAYQBnAGUA"), typeof(string));
            {
                System.Data.DataRow row;
                int i = 0;
                for (; (i < items.Length); i = (i + 1)) {
                    row = table.NewRow();
                    // The row number is the item's position plus one, so the third item shows 3.
                    row[0] = ((i + 1));
                    row[1] = items[i].OFArea;
                    row[2] = items[i].OFCount;
                    row[3] = items[i].OFSum.ToString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MAAuADAAMAA="));
                    // The average is worked out per item from that item's own sum and count, and
                    // it uses the same format pattern as the sum column.
                    row[4] = (items[i].OFSum / items[i].OFCount).ToString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MAAuADAAMAA="));
                    table.Rows.Add(row);
                }
            }
            dgList.DataSource = table;
            dgList.DataBind();
        }
        /// <summary>
        /// Expects the two-column table that LoadAnalysis builds. The XValueMember and
        /// YValueMembers below use the same encoded literals as those column names, so a change to
        /// one must be made to the other.
        /// </summary>
        private void BindTrendChart(System.Data.DataTable table) {
            Chart1.DataSource = table;
            // The series and the chart area are looked up by name, so they must already exist on
            // Chart1.
            Chart1.Series[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UwBlAHIAaQBlAHMAMQA=")].ChartType = System.Web.UI.DataVisualization.Charting.SeriesChartType.Spline;
            Chart1.Series[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UwBlAHIAaQBlAHMAMQA=")].MarkerStyle = System.Web.UI.DataVisualization.Charting.MarkerStyle.None;
            Chart1.Titles.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
            Chart1.Series[0].XValueMember = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwBGAEQAYQB0AGUA");
            Chart1.Series[0].YValueMembers = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwBGAEEAbQBvAHUAbgB0AA==");
            Chart1.ChartAreas[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QwBoAGEAcgB0AEEAcgBlAGEAMQA=")].AxisX.Title = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("5WUfZw==");
            // The Y-axis title depends on the same rblType test that picks OFSum or OFCount for
            // each row.
            if ((rblType.SelectedValue == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MAA="))) {
                Chart1.ChartAreas[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QwBoAGEAcgB0AEEAcgBlAGEAMQA=")].AxisY.Title = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
            }
            else {
                Chart1.ChartAreas[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QwBoAGEAcgB0AEEAcgBlAGEAMQA=")].AxisY.Title = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
            }
            Chart1.Series[0].ToolTip = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IwBWAEEATABYACAAIwBWAEEATAAoAENRKQA=");
            // The integer division happens before the conversion. With 90 rows the interval is 10,
            // with 20 rows it is 2, and with fewer than 9 rows it is 0.
            Chart1.ChartAreas[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QwBoAGEAcgB0AEEAcgBlAGEAMQA=")].AxisX.Interval = System.Convert.ToDouble((table.Rows.Count / 9));
            Chart1.ChartAreas[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QwBoAGEAcgB0AEEAcgBlAGEAMQA=")].AxisX.MajorGrid.Enabled = false;
            Chart1.ChartAreas[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QwBoAGEAcgB0AEEAcgBlAGEAMQA=")].AxisY.MajorGrid.Enabled = true;
        }
        /// <summary>
        /// Turns each item into an area name and a rounded sum. It then styles the axes, the legend
        /// and the labels, and finally binds the names as X values and the sums as Y values of
        /// Chart2's first series.
        /// </summary>
        private void BindAreaPieChart(DSStructon.clsMain.stOFAnalysis[] items) {
            Chart2.Titles.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
            int i;
            string[] areaNames = new string[items.Length];
            double[] sums = new double[items.Length];
            for (i = 0; (i < items.Length); i = (i + 1)) {
                // GetAreaName returns an empty string for id 0 or for an unknown id, so such
                // slices get a blank name.
                areaNames[i] = GetAreaName(items[i].OFAreaID);
                // Math.Round rounds to two digits, and by default a midpoint goes to the even
                // digit: 1234.567 becomes 1234.57 and 0.125 becomes 0.12.
                sums[i] = System.Math.Round(System.Convert.ToDouble(items[i].OFSum), 2);
            }
            Chart2.ChartAreas[0].AxisX.Interval = 1;
            Chart2.ChartAreas[0].AxisX.LabelStyle.IsStaggered = true;
            Chart2.ChartAreas[0].AxisX.TitleForeColor = System.Drawing.Color.Black;
            Chart2.ChartAreas[0].AxisX.LineColor = System.Drawing.ColorTranslator.FromHtml(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
            Chart2.ChartAreas[0].AxisX.LabelStyle.ForeColor = System.Drawing.Color.Black;
            if ((rblType.SelectedValue == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MAA="))) {
                Chart2.ChartAreas[0].AxisX.Title = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
            }
            else {
                Chart2.ChartAreas[0].AxisX.Title = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
            }
            Chart2.ChartAreas[0].AxisX.TitleForeColor = System.Drawing.Color.Black;
            Chart2.ChartAreas[0].AxisX.TextOrientation = System.Web.UI.DataVisualization.Charting.TextOrientation.Horizontal;
            if ((rblType.SelectedValue == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MAA="))) {
                Chart2.ChartAreas[0].AxisX.ToolTip = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
            }
            else {
                Chart2.ChartAreas[0].AxisX.ToolTip = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
            }
            Chart2.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
            Chart2.ChartAreas[0].AxisX.MajorGrid.LineColor = System.Drawing.ColorTranslator.FromHtml(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IwAyAGMANABjADYAZAA="));
            Chart2.ChartAreas[0].AxisY.LineColor = System.Drawing.ColorTranslator.FromHtml(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt(""));
            Chart2.ChartAreas[0].AxisY.LabelStyle.ForeColor = System.Drawing.Color.Black;
            if ((rblType.SelectedValue == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MAA="))) {
                Chart2.ChartAreas[0].AxisY.Title = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
            }
            else {
                Chart2.ChartAreas[0].AxisY.Title = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
            }
            Chart2.ChartAreas[0].AxisY.TitleForeColor = System.Drawing.Color.Black;
            Chart2.ChartAreas[0].AxisY.TextOrientation = System.Web.UI.DataVisualization.Charting.TextOrientation.Rotated270;
            if ((rblType.SelectedValue == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MAA="))) {
                Chart2.ChartAreas[0].AxisY.ToolTip = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
            }
            else {
                Chart2.ChartAreas[0].AxisY.ToolTip = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
            }
            Chart2.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            Chart2.ChartAreas[0].AxisY.MajorGrid.LineColor = System.Drawing.ColorTranslator.FromHtml(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IwAyAGMANABjADYAZAA="));
            System.Web.UI.DataVisualization.Charting.Legend legend = new System.Web.UI.DataVisualization.Charting.Legend(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IwBWAEEATABYAA=="));
            legend.Title = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
            legend.TitleBackColor = System.Drawing.Color.Transparent;
            legend.BackColor = System.Drawing.Color.Transparent;
            legend.TitleForeColor = System.Drawing.Color.Black;
            legend.ForeColor = System.Drawing.Color.Black;
            Chart2.Series[0].XValueType = System.Web.UI.DataVisualization.Charting.ChartValueType.String;
            Chart2.Series[0].Label = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IwBWAEEATABYAA==");
            Chart2.Series[0].LabelForeColor = System.Drawing.Color.Black;
            // The tooltip literals differ between the two branches, so the tooltip text depends on
            // rblType.
            if ((rblType.SelectedValue == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MAA="))) {
                Chart2.Series[0].ToolTip = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IwBWAEEATABYADoAIwBWAEEATAAoAENRKQA=");
            }
            else {
                Chart2.Series[0].ToolTip = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("IwBWAEEATABYADoAIwBWAEEATAAoABR7KQA=");
            }
            Chart2.Series[0].ChartType = System.Web.UI.DataVisualization.Charting.SeriesChartType.Pie;
            Chart2.Series[0].Color = System.Drawing.Color.Lime;
            Chart2.Series[0].LegendText = legend.Name;
            Chart2.Series[0].IsValueShownAsLabel = true;
            Chart2.Series[0].LabelForeColor = System.Drawing.Color.Black;
            Chart2.Series[0].CustomProperties = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("RAByAGEAdwBpAG4AZwBTAHQAeQBsAGUAIAA9ACAAQwB5AGwAaQBuAGQAZQByAA==");
            Chart2.Series[0].CustomProperties = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UABpAGUATABhAGIAZQBsAFMAdAB5AGwAZQAgAD0AIABPAHUAdABzAGkAZABlAA==");
            // The legend is added only after it is fully styled, and then its position is left to
            // automatic layout.
            Chart2.Legends.Add(legend);
            Chart2.Legends[0].Position.Auto = true;
            Chart2.Series[0].IsValueShownAsLabel = true;
            Chart2.Series[0].IsVisibleInLegend = true;
            Chart2.Series[0].ShadowOffset = 0;
            Chart2.Series[0][XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("UABpAGUATABpAG4AZQBDAG8AbABvAHIA")] = XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("");
            // The points come from two parallel arrays, so point i takes areaNames[i] as its X
            // value and sums[i] as its Y value.
            Chart2.Series[0].Points.DataBindXY(areaNames, new System.Collections.IEnumerable[] {
                        sums});
            // This recolours the first point, which exists only after the binding above, so the
            // two steps must stay in this order.
            Chart2.Series[0].Points[0].Color = System.Drawing.Color.Black;
            Chart2.Series[0].Palette = System.Web.UI.DataVisualization.Charting.ChartColorPalette.BrightPastel;
        }
        /// <summary>
        /// Acts only on the header row. Each of the first dgList.Columns.Count cells has its text
        /// replaced by myLanguagesDeal.GetMyString of that same text.
        /// </summary>
        protected void dgList_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e) {
            if ((e.Item.ItemType == System.Web.UI.WebControls.ListItemType.Header)) {
                for (int i = 0; (i < dgList.Columns.Count); i = (i + 1)) {
                    e.Item.Cells[i].Text = myLanguagesDeal.GetMyString(e.Item.Cells[i].Text);
                }
            }
        }
        /// <summary>
        /// Reads the date boxes into a search parameter and runs three totals queries that differ
        /// only in SearchType: 0 feeds the trend chart, 1 feeds the pie chart and 2 feeds the area
        /// grid.
        /// </summary>
        private void LoadAnalysis() {
            DSStructon.clsMain.stOFAnalysis[] items;
            System.Data.DataTable table = new System.Data.DataTable();
            System.Data.DataRow row;
            int i;
            DSStructon.clsMain.stOFSearchParamter param = new DSStructon.clsMain.stOFSearchParamter();
            System.DateTime today;
            // A blank start box sends an empty string, and text that passes CheckIsDateType is
            // sent as typed. Any other text is replaced by today's date with the time stripped,
            // formatted with the pattern from fzt.
            if ((txtStartDate.Text.Trim() != "")) {
                if (mainLib.CheckIsDateType(txtStartDate.Text)) {
                    param.strStartDate = txtStartDate.Text;
                }
                else {
                    today = System.DateTime.Now;
                    today = today.Date;
                    param.strStartDate = today.ToString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("eQB5AHkAeQAtAE0ATQAtAGQAZAA="));
                }
            }
            else {
                param.strStartDate = "";
            }
            // The end date follows the same three cases as the start date.
            if ((txtEndDate.Text.Trim() != "")) {
                if (mainLib.CheckIsDateType(txtEndDate.Text)) {
                    param.strEndDate = txtEndDate.Text;
                }
                else {
                    today = System.DateTime.Now;
                    today = today.Date;
                    param.strEndDate = today.ToString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("eQB5AHkAeQAtAE0ATQAtAGQAZAA="));
                }
            }
            else {
                param.strEndDate = "";
            }
            // The same param object is reused for all three queries, so they all share the same
            // date range.
            param.SearchType = 0;
            items = mainLib.getOrderFormTotal(param);
            // When the first query returns null, the grid is bound empty, both charts stay unbound
            // and the other two queries are skipped.
            if ((items == null)) {
                BindAreaList(new DSStructon.clsMain.stOFAnalysis[0]);
                return;
            }
            table.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwBGAEQAYQB0AGUA"), typeof(string));
            table.Columns.Add(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("TwBGAEEAbQBvAHUAbgB0AA=="), typeof(string));
            for (i = 0; (i < items.Length); i = (i + 1)) {
                row = table.NewRow();
                row[0] = items[i].OFDate;
                // When rblType matches, each Y value is the formatted OFSum; otherwise it is
                // OFCount. This matches the axis title chosen in BindTrendChart.
                if ((rblType.SelectedValue == XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MAA="))) {
                    row[1] = items[i].OFSum.ToString(XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("MAAuADAAMAA="));
                }
                else {
                    row[1] = items[i].OFCount;
                }
                table.Rows.Add(row);
            }
            BindTrendChart(table);
            // Changing SearchType on the shared param selects the per-area totals for the pie
            // chart.
            param.SearchType = 1;
            items = mainLib.getOrderFormTotal(param);
            BindAreaPieChart(items);
            // The third query feeds the grid through BindAreaList.
            param.SearchType = 2;
            items = mainLib.getOrderFormTotal(param);
            BindAreaList(items);
        }
        /// <summary>
        /// Reloads everything with whatever is currently in the date boxes and in rblType.
        /// </summary>
        protected void btFind_Click(object sender, System.EventArgs e) {
            LoadAnalysis();
        }
        /// <summary>
        /// Finds the name of an area by its id. It returns an empty string for id 0 and for any id
        /// that is not in the list.
        /// </summary>
        private string GetAreaName(int areaId) {
            int i;
            DSStructon.clsMain.stParamterArea[] areas;
            DSStructon.clsMain.stInParamter inParam = new DSStructon.clsMain.stInParamter();
            if ((areaId == 0)) {
                return "";
            }
            // The area list is fetched once, with intType 1, and stored in application state.
            // After that every request on the server reuses the stored list, and nothing here
            // refreshes it.
            if ((Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] == null)) {
                inParam.intType = 1;
                areas = mainLib.getAllParameter_AreaInf(inParam);
                Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")] = areas;
            }
            else {
                areas = ((DSStructon.clsMain.stParamterArea[])(Application[XGVAP29pn35nHcHdyF2.ALa2hyuA.fzt("QQBsAGwAUABhAHIAYQBtAHQAZQByAEEAcgBlAGEATwBuAGUA")]));
            }
            // This is a linear scan, so if two entries share an AreaID the first one wins.
            for (i = 0; (i < areas.Length); i = (i + 1)) {
                if ((areas[i].AreaID == areaId)) {
                    return areas[i].AreaName;
                }
            }
            return "";
        }
    }
}

#pragma warning restore 1591
