/*
 * Lets a user pick a machine, one of its collected performance objects and a counter, then queries
 * PerformanceDataService for samples in a time window and shows them as list rows and as chart
 * series, one series per instance. Load creates the service, fills the chart type list and loads
 * the machines; selecting a machine loads its objects, selecting an object loads its counters, and
 * selecting a counter runs RefreshData. RefreshData builds its request through prepareDataRequest
 * and setupCounterFilters from the filter, TopX, join and time controls. The service field and the
 * instanceFilter chosen in FilterDialog are shared by all handlers. Most filter and chart controls
 * re-run RefreshData, which does nothing until a machine, object and counter are all selected.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RALMEDEX.Common.PerformanceData;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Imaging;
using RALMEDEX.Common.DataAccess.Services;



namespace RALMEDEX.Common.DataAccess.Services.Example
{
    public partial class PdbQueryClientForm : Form
    {
        public bool useInstanceFilters = false;
        public bool useCounterFilters = false;
        /// <summary>
        /// Last filter accepted in FilterDialog; it goes into a request only while
        /// cbUseInstanceFilter is checked, and unchecking the box keeps it for later use.
        /// </summary>
        public RALMEDEX.Common.PerformanceData.PerformanceObjectInstanceFilter instanceFilter = null;
        public RALMEDEX.Common.PerformanceData.PerformanceCounterThresholdTestFilter counterFilter = null;
        /// <summary>
        /// Created in Load from the connection string setting; every query below goes through it,
        /// so no handler that queries may run before Load.
        /// </summary>
        private PerformanceDataService service;

        public PdbQueryClientForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wraps a bare machine name in a Machine so callers holding only text can use the overload
        /// below.
        /// </summary>
        private void GetCollectedObjects(string machine)
        {
            Machine mc = new Machine();
            mc.MachineName = machine;
            GetCollectedObjects(mc);
        }

        /// <summary>
        /// Fills lbCollectedObjects with PerformanceObject items, which the other handlers cast
        /// back from SelectedItem, and cbObjectNames with plain names used only as the ID Process
        /// join target.
        /// </summary>
        private void GetCollectedObjects(Machine machine)
        {
            PerformanceObjects objects = null;

            try
            {
                objects = service.GetCollectionObjects(machine);
            }
            catch (Exception x)
            {
                // The exception is only reported; objects stays null, so the error box below
                // follows this one.
                MessageBox.Show("Exception occurred while getting the collection object names.\r\n\r\n"+ x.Message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            
            // Both lists are cleared before the null check, so a failed lookup leaves them empty
            // instead of showing the previous machine's objects.
            lbCollectedObjects.Items.Clear();
            cbObjectNames.Items.Clear();

            if (objects == null)
            {
                MessageBox.Show("Could not get the collection object from the machine " + machine.MachineName+ ".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            foreach (PerformanceObject obj in objects)
            {
                lbCollectedObjects.Items.Add(obj);
                cbObjectNames.Items.Add(obj.Name);
            }

           
            if (cbObjectNames.Items.Count > 0)
            {
                // Preselects the first name so the ID Process join has a target without further
                // input.
                cbObjectNames.SelectedIndex = 0;
            }
        }

        private void PdbQueryClientForm_Load(object sender, EventArgs e)
        {
            // Must come first: RefreshMachines below, and the selection events it raises, call
            // into the service.
            service = new PerformanceDataService(Properties.Settings.Default.ConnectionString);
            EndTime.Value = DateTime.Now;
            // Default query window is the last 30 minutes up to now.
            StartTime.Value = DateTime.Now - new TimeSpan(0, 30, 0); 
            StartTime.BringToFront();
            EndTime.BringToFront();

            // Names and values are read in the same enum order, so index i in one array matches
            // index i in the other.
            string[] enames = Enum.GetNames(typeof(SeriesChartType));
            Array eValues = Enum.GetValues(typeof(SeriesChartType));

            for (int i = 0; i <= enames.Length - 1; i++)
            {
                // Only Area, Line, Column and StackedColumn are offered.
                if (SeriesChartType.Area == (SeriesChartType)eValues.GetValue(i) || SeriesChartType.Line == (SeriesChartType)eValues.GetValue(i) || SeriesChartType.Column == (SeriesChartType)eValues.GetValue(i) || SeriesChartType.StackedColumn == (SeriesChartType)eValues.GetValue(i))
                {
                    cbChartType.Items.Add(enames[i]);
                }
            }

            // StackedColumn is the preferred default; index 0 is the fallback if it is absent.
            int nIndex = cbChartType.Items.IndexOf("StackedColumn");
            if (nIndex == -1)
            {
                // Setting SelectedIndex raises cbChartType_SelectedIndexChanged_1 and so
                // RefreshData, which returns at once here because no machine is selected yet.
                cbChartType.SelectedIndex = 0;
            }
            else
            {
                cbChartType.SelectedIndex = nIndex;
            }

            DataChart.GetToolTipText += new EventHandler<ToolTipEventArgs>(DataChart_GetToolTipText);

            // Shows X labels in the general date and time format, with one label per interval
            // unit.
            DataChart.ChartAreas[0].AxisX.LabelStyle.Format = "G";
            DataChart.ChartAreas[0].AxisX.Interval = 1;

            // Selecting the first machine cascades through cbMachine_SelectedIndexChanged into
            // loading that machine's objects.
            RefreshMachines();
            EnableControls();
        }

        /// <summary>
        /// Linear search by name; a name that matches no member falls back to Column, while "Line"
        /// returns SeriesChartType.Line.
        /// </summary>
        public SeriesChartType GetSeriesChartType(string Name)
        {
            string[] eNames = Enum.GetNames(typeof(SeriesChartType));
            Array eValues = Enum.GetValues(typeof(SeriesChartType));
            for (int i = 0; i <= eNames.Length - 1; i++)
            {
                if (eNames[i] == Name)
                {
                    return (SeriesChartType)eValues.GetValue(i);
                }
            }
            return SeriesChartType.Column;
        }

        /// <summary>
        /// Loads the counters of the selected object for the machine in cbMachine; it does not
        /// query data, so the chart keeps its old content until a counter is picked.
        /// </summary>
        private void lbCollectedObjects_SelectedValueChanged(object sender, EventArgs e)
        {
            string machine = cbMachine.Text;
            if (machine != null && machine.Length > 0)
            {
                PerformanceObject obj = lbCollectedObjects.SelectedItem as PerformanceObject;
                if (obj != null && obj.Name.Length > 0)
                {
                    PerformanceCounters counters = null;
                    try
                    {
                        counters = service.GetCounters(machine, obj);
                    }
                    catch (Exception ex)
                    {
                        // A failed call is only logged to the console; counters stays null and the
                        // message box below reports it.
                        Console.WriteLine(ex.Message);
                    }

                    lbCounters.Items.Clear();
                    if (counters == null || counters.Count == 0)
                    {
                        MessageBox.Show("Could not get counter names of the object " + obj.Name);
                    }
                    else
                    {
                        foreach (PerformanceCounter cnt in counters)
                        {
                            lbCounters.Items.Add(cnt);
                        }
                        // Caches the loaded counters on the list box item itself.
                        obj.Counters = counters;
                    }
                }
            }

            EnableControls();
        }

        /// <summary>
        /// Every counter selection runs a query immediately.
        /// </summary>
        private void lbCounters_SelectedValueChanged(object sender, EventArgs e)
        {
            EnableControls();
            RefreshData();                  
        }

        public void RefreshData()
        {
            string machine = cbMachine.Text;
            // Returns when no machine name is entered or selected.
            if (machine!=null && machine.Length < 1)
            {  
                return;
            }
            PerformanceObject obj = lbCollectedObjects.SelectedItem as PerformanceObject;
            if (obj == null || obj.Name.Length < 1)
            {
                return;
            }

            PerformanceCounter counter = lbCounters.SelectedItem as PerformanceCounter;
            if (counter == null || counter.Name.Length < 1)
            {
                return;
            }

            PerformanceDataRequest request = new PerformanceDataRequest(); 
            try
            {
                // A fresh object built from the name receives the counters and filters that
                // prepareDataRequest adds, so the list box item is not changed by a query.
                PerformanceObject PerfObject = new PerformanceObject(obj.Name);
                request = prepareDataRequest(PerfObject, counter);
                PerformanceDataSamples samples = new PerformanceDataSamples();

                // reset the list view on results page
                lvValues.Items.Clear();
                // Titles are blanked first so an empty or failed query does not keep the previous
                // heading.
                for (int i = 0; i < DataChart.Titles.Count; i++)
                {
                    DataChart.Titles[i].Text = "";
                }

                // Only the first returned PerformanceData is turned into samples, for this object
                // and counter name.
                List<RALMEDEX.Common.PerformanceData.PerformanceData> data = service.GetPerformanceData(request);

                if (data != null && data.Count > 0)
                {
                    data[0].ToSamples(PerfObject, counter.Name, samples);
                }

                if (samples.Count > 0)
                {
                    DataChart.Titles["TitleLine1"].Text = obj + "/" + counter + " on " + machine;
                    DataChart.Titles["TitleLine2"].Text = "From " + this.StartTime.Value + " to " + this.EndTime.Value;
                    DataChart.Titles["YAxis"].Text = counter.Name;
                }

                // reset the chart display
                foreach (Series serie in DataChart.Series)
                {
                    serie.Points.Clear();
                }
                // Points and series are removed so that each query starts a fresh chart.
                DataChart.Series.Clear();

                // Each sample adds one list row and one chart point; samples from instances "a"
                // and "b" in any order end up in two series named "a" and "b".
                for (int i = 0; i < samples.Count; i++)
                {
                    PerformanceDataSample sample = samples[i];

                    // get values to fill in the results list view 
                    ListViewItem item = new ListViewItem(sample.CollectionTime.ToString());
                    item.SubItems.Add(sample.UniqueInstanceName);
                    item.SubItems.Add(sample.Value);
                    lvValues.Items.Add(item);

                    // get values to fill in the chart
                    Series serie = null;
                    string uniqueInstanceName = "";
                   
                    // if the unique instance name is empty,
                    //  set the unique instance name to "Uninstanced" instead of empty string "".
                    if (sample.UniqueInstanceName.Length == 0)
                    {
                        // An empty name would clash as a series key; "Uninstanced" is also the
                        // name the tooltip handler checks for.
                        uniqueInstanceName = "Uninstanced";
                    }
                    else
                    {
                        uniqueInstanceName = sample.UniqueInstanceName;
                    }

                    serie = DataChart.Series.FindByName(uniqueInstanceName);
                    if (serie == null)
                    {
                        serie = new Series(uniqueInstanceName);
                        serie.XValueType = ChartValueType.DateTime;
                        DataChart.Series.Add(serie);
                    }

                    // The chart type is set again for every sample, always to the same current
                    // selection, with Column used when nothing is selected.
                    if (cbChartType.SelectedItem == null)
                    {
                        serie.ChartType = SeriesChartType.Column;
                    }
                    else
                    {
                        serie.ChartType = GetSeriesChartType(cbChartType.SelectedItem.ToString());
                    }


                    if (serie != null && serie.Points != null)
                    {
                        // AddXY returns the new point's index; the TTlabel custom property set on
                        // that point is what the tooltip handler reads back.
                        int pointIndex = serie.Points.AddXY(sample.CollectionTime, sample.DValue);
                        if (pointIndex >= 0)
                        {
                            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint = serie.Points[pointIndex];
                            dataPoint["TTlabel"] = sample.CollectionTime.ToShortTimeString();
                        }
                    }
                }
                // The row count is the test for an empty result, since rows and points are added
                // together.
                if (lvValues.Items.Count == 0)
                {
                    MessageBox.Show("No data was found for the specified time period.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception x)
            {
                // Any failure while building the request, querying or drawing ends here, and
                // whatever rows were added before it stay visible.
                MessageBox.Show("Could not get performance counter data " + x.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Console.WriteLine(x.Message);
            }
        }

        /// <summary>
        /// Builds a request for one object on the machine in cbMachine over the picker window, and
        /// adds the chosen counter to po's Counters when it is not already there.
        /// </summary>
        private PerformanceDataRequest prepareDataRequest(PerformanceObject po, PerformanceCounter counter)
        {
            PerformanceDataRequest request =new PerformanceDataRequest();

            if (!po.Counters.Contains(counter))
            {
                po.Counters.Add(counter);
            }

            request.ObjectsRequested = new PerformanceObjects();
            request.ObjectsRequested.Add(po);

            request.Machines = new string[] { cbMachine.Text };
            request.StartTime = this.StartTime.Value;
            request.EndTime = this.EndTime.Value;
                
            if (cbIncludeOnlyTopX.Checked)
            {
                try
                {
                    // The up-down control holds a decimal with a minimum of 1, default 5; the TopX
                    // filter is keyed by object and counter name.
                    double val = Convert.ToDouble(topXUpDown.Value);
                    request.PerformanceCounterTopXFilters = new PerformanceCounterTopXFilters();

                    request.PerformanceCounterTopXFilters.Add(new PerformanceCounterTopXFilter(po.Name, counter.Name, val));
                }
                catch (Exception)
                {
                    MessageBox.Show("The TopX filter value must be numeric.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Both the checkbox and a stored filter are required; a checked box without a dialog
            // result adds no instance filter.
            if (cbUseInstanceFilter.Checked && instanceFilter != null)
            {
                request.InstanceFilters = new PerformanceObjectInstanceFilters();
                request.InstanceFilters.Add(instanceFilter);
            }

            setupCounterFilters(po, counter, request);
            
            
            // cbIdProcess is enabled only while "Process" is selected, so the join is built only
            // for that object, with the box checked and a join object name chosen.
            if (cbIdProcess.Enabled && cbIdProcess.Checked && cbObjectNames.SelectedIndex != -1)
            {
                PerformanceObjectJoinToFilter joinToFilter = new PerformanceObjectJoinToFilter();

                joinToFilter.JoinToCounterName = "ID Process";
                joinToFilter.JoinToObjectName = cbObjectNames.Text;
                // The join uses the object's SQLCompliantName on this side but the plain combo
                // text for the joined object.
                joinToFilter.ObjectName = po.SQLCompliantName;
                PerformanceCounter joinToCounter = new PerformanceCounter(joinToFilter.JoinToCounterName);
                // The ID Process counter is added to po so the joined column is part of the
                // requested counters.
                if (!po.Counters.Contains(joinToCounter))
                {
                    po.Counters.Add(joinToCounter);
                }

                request.JoinToFilters = new PerformanceObjectJoinToFilters();
                request.JoinToFilters.Add(joinToFilter);
            }

            return request;
        }
        

        /// <summary>
        /// Adds one threshold filter for the given object and counter when the counter filter
        /// checkbox is checked, and writes it into request directly.
        /// </summary>
        private void setupCounterFilters(PerformanceObject Object, PerformanceCounter Counter, PerformanceDataRequest request)
        {
            PerformanceCounterThresholdTestType tType = PerformanceCounterThresholdTestType.GT;
            if (cbUseCounterFilter.Checked)
            {
                // The collection is created before validation, so after a bad operator or value
                // the request still carries an empty threshold collection and the query runs
                // unfiltered.
                request.PerformanceCounterTestFilters = new PerformanceCounterThresholdTestFilters();
                switch (cbCounterFilterOperator.Text)
                {
                    case ">":
                        tType = PerformanceCounterThresholdTestType.GT;
                        break;
                    case ">=":
                        tType = PerformanceCounterThresholdTestType.GTE;
                        break;
                    case "<=":
                        tType = PerformanceCounterThresholdTestType.LTE;
                        break;
                    case "<":
                        tType = PerformanceCounterThresholdTestType.LT;
                        break;
                    case "=":
                        tType = PerformanceCounterThresholdTestType.EQ;
                        break;
                    default:
                        // Reached when the operator text was typed and is not one of the five
                        // listed operators.
                        MessageBox.Show("Select counter filter type when the use counter checkbox is checked.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                }

                double Value = 0;
                try
                {
                    // Parsed with the current culture, so the decimal separator follows the user's
                    // settings.
                    Value = double.Parse(tbCounterFilterValue.Text);
                }
                catch (Exception x)
                {
                    Console.WriteLine(x.Message);
                    MessageBox.Show("Counter filter value must be numeric.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                } 
                // For operator ">=" and text "10.5" this builds a GTE test against 10.5.
                PerformanceCounterThresholdTestFilter pctf = new PerformanceCounterThresholdTestFilter(Object.Name, Counter.Name, Value, tType); 
                request.PerformanceCounterTestFilters.Add(pctf);
               
            }
        }
        

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.RefreshData();            
        }

        private void btnUseCurrentEndTime_Click(object sender, EventArgs e)
        {
            // Updates only the picker; the chart changes on the next refresh.
            this.EndTime.Value = DateTime.Now;
        }

        private void btnUseCurrentStartTime_Click(object sender, EventArgs e)
        {
            this.StartTime.Value = DateTime.Now;
        }            

        private void cbChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbChartType.SelectedItem == null)
            {
                return;
            }
            if (DataChart.Series == null)
            {
                return;
            }
            foreach (Series serie in DataChart.Series)
            {
                serie.ChartType = GetSeriesChartType(cbChartType.SelectedItem.ToString());
            }
        }

        private void EnableControls()
        {
            // Filters... is usable only with the instance filter box checked and an object
            // selected.
            btnFilters.Enabled = cbUseInstanceFilter.Checked && (this.lbCollectedObjects.SelectedItem != null);
            StartTime.Enabled = true;
            EndTime.Enabled = true;
            btnUseCurrentEndTime.Enabled = true;
            // ListBox.Text is the selected item's display text, so these two controls are enabled
            // only when that text is exactly "Process".
            cbObjectNames.Enabled = (lbCollectedObjects.Text == "Process");
            cbIdProcess.Enabled = (lbCollectedObjects.Text == "Process");
        }

        /// <summary>
        /// Opens FilterDialog seeded with the current filter and the selected object and counter
        /// names.
        /// </summary>
        private void btnFilters_Click(object sender, EventArgs e)
        {
            // get the selected object        
            if (lbCollectedObjects.SelectedItem == null)
             {
                return;
            } 

            FilterDialog fd = new FilterDialog();
            fd.instanceFilter = this.instanceFilter;

            fd.CounterName = lbCounters.SelectedItem == null ? null : lbCounters.SelectedItem.ToString();
            PerformanceObject Object = lbCollectedObjects.SelectedItem as PerformanceObject;
            if (Object != null)
            {
                fd.ObjectName = Object.Name;
            }

            DialogResult result = fd.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Only OK replaces the stored filter; closing any other way keeps the previous
                // one.
                this.instanceFilter = fd.instanceFilter;

                // refresh chart after filter dialog has changed
                if (cbUseInstanceFilter.Checked)
                {
                    RefreshData();
                }
            }
        }

        /// <summary>
        /// A new chart type reruns the full query instead of only restyling the existing series.
        /// </summary>
        private void cbChartType_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// Only toggling the box re-queries; editing the operator or value waits for the next
        /// refresh.
        /// </summary>
        private void cbUseCounterFilter_CheckedChanged(object sender, EventArgs e)
        {
            this.RefreshData();
        }

        private void cbUseInstanceFilter_CheckedChanged(object sender, EventArgs e)
        {
            // Button states are updated before querying so that Filters... follows the checkbox.
            EnableControls();
            this.RefreshData();
        }

        private void btnRefresh_Click_1(object sender, EventArgs e)
        {
            RefreshData();
        }            

        /// <summary>
        /// Builds tooltips for data points only, from the point's TTlabel time, its Y value with
        /// one decimal and the Y axis title.
        /// </summary>
        private void DataChart_GetToolTipText(object sender, ToolTipEventArgs e)
        {
            if (e.HitTestResult.ChartElementType == ChartElementType.DataPoint)
            {
                int i = e.HitTestResult.PointIndex;
                System.Windows.Forms.DataVisualization.Charting.DataPoint dp = e.HitTestResult.Series.Points[i];                                
                string yTitle = DataChart.Titles["YAxis"].Text;

                if (e.HitTestResult.Series.Name == "Uninstanced")
                {
                    e.Text = string.Format("{0}\r\n{1:F1} {2}", dp["TTlabel"], dp.YValues[0], yTitle);
                }
                else
                {
                    // A point of instance "w3" with value 42.27 shows "Instance w3=42.3" under the
                    // time label, followed by the counter name.
                    e.Text = string.Format("{0}\r\nInstance {1}={2:F1} {3}", dp["TTlabel"], e.HitTestResult.Series.Name, dp.YValues[0], yTitle);
                }                    
            }
        }

        private void btnRefreshMachine_Click(object sender, EventArgs e)
        {
            RefreshMachines();
        }

        /// <summary>
        /// Reloads the machine list from the service; if that call throws, the combo box keeps its
        /// old items.
        /// </summary>
        private void RefreshMachines()
        {
            try
            {
                List<Machine> Machines = service.GetAllMachines();

                cbMachine.Items.Clear();
                foreach (Machine m in Machines)
                {
                    cbMachine.Items.Add(m.MachineName);
                }

                if (cbMachine.Items.Count > 0)
                {
                    // Selecting the first machine raises cbMachine_SelectedIndexChanged, which
                    // loads that machine's objects.
                    cbMachine.SelectedIndex = 0;
                }
            }
            catch (Exception x)
            {
                MessageBox.Show("Could not get the machines.\r\n\r\n" + x.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }          
        }

        private void cbMachine_SelectedIndexChanged(object sender, EventArgs e)
        {
            Machine machine = new Machine();

            // SelectedIndex is -1 while the list is cleared or no item is chosen, and no lookup is
            // made then.
            if (cbMachine.SelectedIndex != -1)
            {
                machine.MachineName = cbMachine.Text;
                GetCollectedObjects(machine);
            }
        }
    }
}
