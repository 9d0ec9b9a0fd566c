/*
 * A Windows Forms query window where the user picks a machine, then one of its collected
 * performance objects, then one of that object's counters, and sees the counter's samples in a
 * details list and as chart series. Each pick fills the next list through a PerformanceDataService
 * built on the connection string from BuildConnectionString. Choosing a counter calls RefreshData,
 * which builds a PerformanceDataRequest from the time pickers, the auto-refresh setting and the
 * optional instance and counter filters. Most check-box, combo and button handlers end in
 * RefreshData, so changing a setting queries the database again. EnableControls keeps the time
 * pickers, duration box and Filters button in step with the check boxes, and the instanceFilter
 * field is passed to and from FilterDialog.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DataVisualization = System.Windows.Forms.DataVisualization;

// For the Data Access Service...
using System.Collections.Generic;
using RALMEDEX.Common.PerformanceData;
using System.Data.SqlClient;
using System.Text;

namespace RALMEDEX.Common.DataAccess.Services.Example
{
    /// <summary>
    /// Test/Sample Project for the Performance Data Access Service
    /// </summary>
    public class ClientExForm : System.Windows.Forms.Form
    {
        // GUI Type Variables
        private Label label1;
        private TextBox tbMachineName;
        private Button btnBrowseMachine;
        private ListBox lbCollectedObjects;
        private ListBox lbCounters;
        private Label lbDataCollectionClient;
        private Label label2;
        private TextBox textBox2;
        private Label label3;
        private TabPage tabPage2;
        private TabControl tabDataControl;
        private TabPage tabDataPage;
        private TabPage tabChartPage;
        private DataVisualization.Charting.Chart DataChart;
        private ListView lvValues;
        private ColumnHeader chTime;
        private ColumnHeader chInstance;
        private ColumnHeader chValue;
        private Label lbObjectCounters;
        /// <summary>
        /// Owns the auto-refresh timer, which is created with this container, so Dispose releases
        /// the timer along with the form.
        /// </summary>
        private IContainer components = null;
        private Timer timerAutoRefresh;
        private Label lbChartType;
        private ComboBox cbChartType;
        private CheckBox cbUseCounterFilter;
        private TextBox tbCounterFilterValue;
        private ComboBox cbCounterFilterOperator;
        private GroupBox gbCounterFilter;
        private Label lbCounterName;
        private CheckBox cbUseInstanceFilter;
        private Button btnFilters;
        private ComboBox cbRefreshDuration;
        private Button btnRefresh;
        private DateTimePicker EndTime;
        private DateTimePicker StartTime;
        private Label label5;
        private Label label4;
        private Button btnUseCurrentEndTime;
        private CheckBox cbAutoRefresh;
        private Label label6;
        private GroupBox gbDuration;
        private GroupBox gbChart;
        private Label label7;
        private Button button1;

        // PerformanceSentry Filter Objects
        public bool useInstanceFilters = false;
        public bool useCounterFilters  = false;
        /// <summary>
        /// Instance filter last accepted in FilterDialog. It stays null until that dialog returns
        /// OK, and RefreshData adds it to a request only while Use Instance Filter is checked.
        /// </summary>
        public PerformanceObjectInstanceFilter instanceFilter = null;
        public PerformanceCounterThresholdTestFilter counterFilter = null;
        public string ObjectName = "";
        public string CounterName = "";

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ClientExForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Creates every control, sets its layout and wires its events to the handlers below.
        /// Layout is suspended while controls are added and resumed at the end, so positions are
        /// worked out once. The timer's 60000 ms interval means a tick every minute, and ticks
        /// query again only while Auto Refresh is checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientExForm));
            DataVisualization.Charting.ChartArea chartArea1 = new DataVisualization.Charting.ChartArea();
            DataVisualization.Charting.Legend legend1 = new DataVisualization.Charting.Legend();
            this.label1 = new System.Windows.Forms.Label();
            this.tbMachineName = new System.Windows.Forms.TextBox();
            this.btnBrowseMachine = new System.Windows.Forms.Button();
            this.lbCollectedObjects = new System.Windows.Forms.ListBox();
            this.lbCounters = new System.Windows.Forms.ListBox();
            this.lbDataCollectionClient = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabDataControl = new System.Windows.Forms.TabControl();
            this.tabChartPage = new System.Windows.Forms.TabPage();
            this.DataChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabDataPage = new System.Windows.Forms.TabPage();
            this.lvValues = new System.Windows.Forms.ListView();
            this.chTime = new System.Windows.Forms.ColumnHeader();
            this.chInstance = new System.Windows.Forms.ColumnHeader();
            this.chValue = new System.Windows.Forms.ColumnHeader();
            this.lbObjectCounters = new System.Windows.Forms.Label();
            this.timerAutoRefresh = new System.Windows.Forms.Timer(this.components);
            this.lbChartType = new System.Windows.Forms.Label();
            this.cbChartType = new System.Windows.Forms.ComboBox();
            this.cbUseCounterFilter = new System.Windows.Forms.CheckBox();
            this.tbCounterFilterValue = new System.Windows.Forms.TextBox();
            this.cbCounterFilterOperator = new System.Windows.Forms.ComboBox();
            this.gbCounterFilter = new System.Windows.Forms.GroupBox();
            this.lbCounterName = new System.Windows.Forms.Label();
            this.btnFilters = new System.Windows.Forms.Button();
            this.cbUseInstanceFilter = new System.Windows.Forms.CheckBox();
            this.cbRefreshDuration = new System.Windows.Forms.ComboBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.EndTime = new System.Windows.Forms.DateTimePicker();
            this.StartTime = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnUseCurrentEndTime = new System.Windows.Forms.Button();
            this.cbAutoRefresh = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.gbDuration = new System.Windows.Forms.GroupBox();
            this.gbChart = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.tabDataControl.SuspendLayout();
            this.tabChartPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataChart)).BeginInit();
            this.tabDataPage.SuspendLayout();
            this.gbCounterFilter.SuspendLayout();
            this.gbDuration.SuspendLayout();
            this.gbChart.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(118, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Collected Objects";
            // 
            // tbMachineName
            // 
            this.tbMachineName.Location = new System.Drawing.Point(151, 60);
            this.tbMachineName.Name = "tbMachineName";
            this.tbMachineName.Size = new System.Drawing.Size(109, 22);
            this.tbMachineName.TabIndex = 2;
            // 
            // btnBrowseMachine
            // 
            this.btnBrowseMachine.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnBrowseMachine.Location = new System.Drawing.Point(265, 60);
            this.btnBrowseMachine.Name = "btnBrowseMachine";
            this.btnBrowseMachine.Size = new System.Drawing.Size(28, 23);
            this.btnBrowseMachine.TabIndex = 3;
            this.btnBrowseMachine.Text = "...";
            this.btnBrowseMachine.UseVisualStyleBackColor = true;
            this.btnBrowseMachine.Click += new System.EventHandler(this.btnBrowseMachine_Click);
            // 
            // lbCollectedObjects
            // 
            this.lbCollectedObjects.FormattingEnabled = true;
            this.lbCollectedObjects.ItemHeight = 16;
            this.lbCollectedObjects.Location = new System.Drawing.Point(17, 121);
            this.lbCollectedObjects.Name = "lbCollectedObjects";
            this.lbCollectedObjects.Size = new System.Drawing.Size(275, 180);
            this.lbCollectedObjects.Sorted = true;
            this.lbCollectedObjects.TabIndex = 4;
            this.lbCollectedObjects.SelectedValueChanged += new System.EventHandler(this.lbCollectedObjects_SelectedValueChanged);
            // 
            // lbCounters
            // 
            this.lbCounters.FormattingEnabled = true;
            this.lbCounters.ItemHeight = 16;
            this.lbCounters.Location = new System.Drawing.Point(308, 121);
            this.lbCounters.Name = "lbCounters";
            this.lbCounters.Size = new System.Drawing.Size(296, 180);
            this.lbCounters.Sorted = true;
            this.lbCounters.TabIndex = 5;
            this.lbCounters.SelectedValueChanged += new System.EventHandler(this.lbCounters_SelectedValueChanged);
            // 
            // lbDataCollectionClient
            // 
            this.lbDataCollectionClient.AutoSize = true;
            this.lbDataCollectionClient.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.lbDataCollectionClient.Location = new System.Drawing.Point(12, 11);
            this.lbDataCollectionClient.Name = "lbDataCollectionClient";
            this.lbDataCollectionClient.Size = new System.Drawing.Size(296, 29);
            this.lbDataCollectionClient.TabIndex = 6;
            this.lbDataCollectionClient.Text = "Performance Sentry Query";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 17);
            this.label2.TabIndex = 7;
            // 
            // textBox2
            // 
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2.Location = new System.Drawing.Point(308, 53);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(814, 40);
            this.textBox2.TabIndex = 8;
            this.textBox2.Text = resources.GetString("textBox2.Text");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(106, 17);
            this.label3.TabIndex = 9;
            this.label3.Text = "Machine Name:";
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(0, 0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(200, 100);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "tabPage2";
            // 
            // tabDataControl
            // 
            this.tabDataControl.Controls.Add(this.tabChartPage);
            this.tabDataControl.Controls.Add(this.tabDataPage);
            this.tabDataControl.Location = new System.Drawing.Point(15, 315);
            this.tabDataControl.Name = "tabDataControl";
            this.tabDataControl.SelectedIndex = 0;
            this.tabDataControl.Size = new System.Drawing.Size(1131, 458);
            this.tabDataControl.TabIndex = 11;
            // 
            // tabChartPage
            // 
            this.tabChartPage.Controls.Add(this.DataChart);
            this.tabChartPage.Location = new System.Drawing.Point(4, 25);
            this.tabChartPage.Name = "tabChartPage";
            this.tabChartPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabChartPage.Size = new System.Drawing.Size(1123, 429);
            this.tabChartPage.TabIndex = 1;
            this.tabChartPage.Text = "Chart";
            this.tabChartPage.UseVisualStyleBackColor = true;
            // 
            // DataChart
            // 
            chartArea1.Name = "ChartArea1";
            this.DataChart.ChartAreas.Add(chartArea1);
            legend1.Alignment = System.Drawing.StringAlignment.Center;
            legend1.Docking = DataVisualization.Charting.Docking.Bottom;
            legend1.Name = "Legend1";
            this.DataChart.Legends.Add(legend1);
            this.DataChart.Location = new System.Drawing.Point(0, 2);
            this.DataChart.Name = "DataChart";
            this.DataChart.Size = new System.Drawing.Size(1144, 429);
            this.DataChart.TabIndex = 11;
            // 
            // tabDataPage
            // 
            this.tabDataPage.Controls.Add(this.lvValues);
            this.tabDataPage.Location = new System.Drawing.Point(4, 25);
            this.tabDataPage.Name = "tabDataPage";
            this.tabDataPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabDataPage.Size = new System.Drawing.Size(1123, 429);
            this.tabDataPage.TabIndex = 0;
            this.tabDataPage.Text = "Values";
            this.tabDataPage.UseVisualStyleBackColor = true;
            // 
            // lvValues
            // 
            this.lvValues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chTime,
            this.chInstance,
            this.chValue});
            this.lvValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvValues.Location = new System.Drawing.Point(3, 3);
            this.lvValues.Name = "lvValues";
            this.lvValues.Size = new System.Drawing.Size(1117, 423);
            this.lvValues.TabIndex = 0;
            this.lvValues.UseCompatibleStateImageBehavior = false;
            this.lvValues.View = System.Windows.Forms.View.Details;
            // 
            // chTime
            // 
            this.chTime.Tag = "Time";
            this.chTime.Text = "Time";
            this.chTime.Width = 183;
            // 
            // chInstance
            // 
            this.chInstance.Tag = "Instance";
            this.chInstance.Text = "Instance";
            this.chInstance.Width = 176;
            // 
            // chValue
            // 
            this.chValue.Tag = "Value";
            this.chValue.Text = "Value";
            this.chValue.Width = 280;
            // 
            // lbObjectCounters
            // 
            this.lbObjectCounters.AutoSize = true;
            this.lbObjectCounters.Location = new System.Drawing.Point(305, 101);
            this.lbObjectCounters.Name = "lbObjectCounters";
            this.lbObjectCounters.Size = new System.Drawing.Size(110, 17);
            this.lbObjectCounters.TabIndex = 19;
            this.lbObjectCounters.Text = "Object Counters";
            // 
            // timerAutoRefresh
            // 
            this.timerAutoRefresh.Interval = 60000;
            this.timerAutoRefresh.Tick += new System.EventHandler(this.timerAutoRefresh_Tick);
            // 
            // lbChartType
            // 
            this.lbChartType.AutoSize = true;
            this.lbChartType.Location = new System.Drawing.Point(5, 27);
            this.lbChartType.Name = "lbChartType";
            this.lbChartType.Size = new System.Drawing.Size(44, 17);
            this.lbChartType.TabIndex = 24;
            this.lbChartType.Text = "Type:";
            // 
            // cbChartType
            // 
            this.cbChartType.FormattingEnabled = true;
            this.cbChartType.Location = new System.Drawing.Point(47, 25);
            this.cbChartType.Name = "cbChartType";
            this.cbChartType.Size = new System.Drawing.Size(93, 24);
            this.cbChartType.TabIndex = 23;
            this.cbChartType.SelectedIndexChanged += new System.EventHandler(this.cbChartType_SelectedIndexChanged_1);
            // 
            // cbUseCounterFilter
            // 
            this.cbUseCounterFilter.AutoSize = true;
            this.cbUseCounterFilter.Location = new System.Drawing.Point(16, 58);
            this.cbUseCounterFilter.Name = "cbUseCounterFilter";
            this.cbUseCounterFilter.Size = new System.Drawing.Size(144, 21);
            this.cbUseCounterFilter.TabIndex = 28;
            this.cbUseCounterFilter.Text = "Use Counter Filter";
            this.cbUseCounterFilter.UseVisualStyleBackColor = true;
            this.cbUseCounterFilter.CheckedChanged += new System.EventHandler(this.cbUseCounterFilter_CheckedChanged);
            // 
            // tbCounterFilterValue
            // 
            this.tbCounterFilterValue.Location = new System.Drawing.Point(232, 57);
            this.tbCounterFilterValue.Name = "tbCounterFilterValue";
            this.tbCounterFilterValue.Size = new System.Drawing.Size(196, 22);
            this.tbCounterFilterValue.TabIndex = 27;
            // 
            // cbCounterFilterOperator
            // 
            this.cbCounterFilterOperator.FormattingEnabled = true;
            this.cbCounterFilterOperator.Items.AddRange(new object[] {
            ">",
            "<",
            ">=",
            "<=",
            "="});
            this.cbCounterFilterOperator.Location = new System.Drawing.Point(179, 56);
            this.cbCounterFilterOperator.Name = "cbCounterFilterOperator";
            this.cbCounterFilterOperator.Size = new System.Drawing.Size(47, 24);
            this.cbCounterFilterOperator.TabIndex = 26;
            this.cbCounterFilterOperator.Text = ">";
            // 
            // gbCounterFilter
            // 
            this.gbCounterFilter.Controls.Add(this.lbCounterName);
            this.gbCounterFilter.Controls.Add(this.tbCounterFilterValue);
            this.gbCounterFilter.Controls.Add(this.cbCounterFilterOperator);
            this.gbCounterFilter.Controls.Add(this.cbUseCounterFilter);
            this.gbCounterFilter.Controls.Add(this.btnFilters);
            this.gbCounterFilter.Controls.Add(this.cbUseInstanceFilter);
            this.gbCounterFilter.Location = new System.Drawing.Point(618, 99);
            this.gbCounterFilter.Name = "gbCounterFilter";
            this.gbCounterFilter.Size = new System.Drawing.Size(528, 88);
            this.gbCounterFilter.TabIndex = 29;
            this.gbCounterFilter.TabStop = false;
            this.gbCounterFilter.Text = "Filters";
            // 
            // lbCounterName
            // 
            this.lbCounterName.AutoSize = true;
            this.lbCounterName.Location = new System.Drawing.Point(13, 62);
            this.lbCounterName.Name = "lbCounterName";
            this.lbCounterName.Size = new System.Drawing.Size(0, 17);
            this.lbCounterName.TabIndex = 29;
            // 
            // btnFilters
            // 
            this.btnFilters.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnFilters.Location = new System.Drawing.Point(179, 28);
            this.btnFilters.Name = "btnFilters";
            this.btnFilters.Size = new System.Drawing.Size(75, 23);
            this.btnFilters.TabIndex = 31;
            this.btnFilters.Text = "Filters...";
            this.btnFilters.UseVisualStyleBackColor = true;
            this.btnFilters.Click += new System.EventHandler(this.btnFilters_Click);
            // 
            // cbUseInstanceFilter
            // 
            this.cbUseInstanceFilter.AutoSize = true;
            this.cbUseInstanceFilter.Location = new System.Drawing.Point(16, 28);
            this.cbUseInstanceFilter.Name = "cbUseInstanceFilter";
            this.cbUseInstanceFilter.Size = new System.Drawing.Size(147, 21);
            this.cbUseInstanceFilter.TabIndex = 30;
            this.cbUseInstanceFilter.Text = "Use Instance Filter";
            this.cbUseInstanceFilter.UseVisualStyleBackColor = true;
            this.cbUseInstanceFilter.CheckedChanged += new System.EventHandler(this.cbUseInstanceFilter_CheckedChanged);
            // 
            // cbRefreshDuration
            // 
            this.cbRefreshDuration.FormattingEnabled = true;
            this.cbRefreshDuration.Items.AddRange(new object[] {
            "15",
            "30",
            "45",
            "60"});
            this.cbRefreshDuration.Location = new System.Drawing.Point(229, 24);
            this.cbRefreshDuration.Name = "cbRefreshDuration";
            this.cbRefreshDuration.Size = new System.Drawing.Size(65, 24);
            this.cbRefreshDuration.TabIndex = 39;
            this.cbRefreshDuration.SelectedIndexChanged += new System.EventHandler(this.cbRefreshDuration_SelectedIndexChanged);
            // 
            // btnRefresh
            // 
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnRefresh.Location = new System.Drawing.Point(1075, 286);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(67, 23);
            this.btnRefresh.TabIndex = 32;
            this.btnRefresh.Text = "RefreshData";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click_1);
            // 
            // EndTime
            // 
            this.EndTime.CustomFormat = "MM/dd/yyyy \'at\' hh:mm tt";
            this.EndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.EndTime.Location = new System.Drawing.Point(717, 277);
            this.EndTime.Name = "EndTime";
            this.EndTime.Size = new System.Drawing.Size(170, 22);
            this.EndTime.TabIndex = 33;
            // 
            // StartTime
            // 
            this.StartTime.CustomFormat = "MM/dd/yyyy \'at\' hh:mm tt";
            this.StartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.StartTime.Location = new System.Drawing.Point(717, 249);
            this.StartTime.Name = "StartTime";
            this.StartTime.Size = new System.Drawing.Size(170, 22);
            this.StartTime.TabIndex = 34;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 87);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 17);
            this.label5.TabIndex = 36;
            this.label5.Text = "End Time:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(633, 250);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 17);
            this.label4.TabIndex = 35;
            this.label4.Text = "Start Time:";
            // 
            // btnUseCurrentEndTime
            // 
            this.btnUseCurrentEndTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnUseCurrentEndTime.Location = new System.Drawing.Point(277, 85);
            this.btnUseCurrentEndTime.Name = "btnUseCurrentEndTime";
            this.btnUseCurrentEndTime.Size = new System.Drawing.Size(93, 23);
            this.btnUseCurrentEndTime.TabIndex = 37;
            this.btnUseCurrentEndTime.Text = "Use Current";
            this.btnUseCurrentEndTime.UseVisualStyleBackColor = true;
            this.btnUseCurrentEndTime.Click += new System.EventHandler(this.btnUseCurrentEndTime_Click);
            // 
            // cbAutoRefresh
            // 
            this.cbAutoRefresh.AutoSize = true;
            this.cbAutoRefresh.Location = new System.Drawing.Point(16, 26);
            this.cbAutoRefresh.Name = "cbAutoRefresh";
            this.cbAutoRefresh.Size = new System.Drawing.Size(201, 21);
            this.cbAutoRefresh.TabIndex = 38;
            this.cbAutoRefresh.Text = "Auto Refresh with period of";
            this.cbAutoRefresh.UseVisualStyleBackColor = true;
            this.cbAutoRefresh.CheckedChanged += new System.EventHandler(this.cbAutoRefresh_CheckedChanged_1);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(303, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 17);
            this.label6.TabIndex = 40;
            this.label6.Text = "Minutes";
            // 
            // gbDuration
            // 
            this.gbDuration.Controls.Add(this.cbRefreshDuration);
            this.gbDuration.Controls.Add(this.label6);
            this.gbDuration.Controls.Add(this.btnUseCurrentEndTime);
            this.gbDuration.Controls.Add(this.label5);
            this.gbDuration.Controls.Add(this.cbAutoRefresh);
            this.gbDuration.Location = new System.Drawing.Point(618, 191);
            this.gbDuration.Name = "gbDuration";
            this.gbDuration.Size = new System.Drawing.Size(376, 120);
            this.gbDuration.TabIndex = 31;
            this.gbDuration.TabStop = false;
            this.gbDuration.Text = "Duration";
            // 
            // gbChart
            // 
            this.gbChart.Controls.Add(this.label7);
            this.gbChart.Controls.Add(this.button1);
            this.gbChart.Controls.Add(this.cbChartType);
            this.gbChart.Controls.Add(this.lbChartType);
            this.gbChart.Location = new System.Drawing.Point(1000, 189);
            this.gbChart.Name = "gbChart";
            this.gbChart.Size = new System.Drawing.Size(146, 67);
            this.gbChart.TabIndex = 41;
            this.gbChart.TabStop = false;
            this.gbChart.Text = "Chart";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(235, 29);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 17);
            this.label7.TabIndex = 40;
            this.label7.Text = "Minutes";
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button1.Location = new System.Drawing.Point(277, 85);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(93, 23);
            this.button1.TabIndex = 37;
            this.button1.Text = "Use Current";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // ClientExForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1160, 787);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.EndTime);
            this.Controls.Add(this.StartTime);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbObjectCounters);
            this.Controls.Add(this.tabDataControl);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbDataCollectionClient);
            this.Controls.Add(this.lbCounters);
            this.Controls.Add(this.lbCollectedObjects);
            this.Controls.Add(this.btnBrowseMachine);
            this.Controls.Add(this.tbMachineName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gbCounterFilter);
            this.Controls.Add(this.gbDuration);
            this.Controls.Add(this.gbChart);
            this.Name = "ClientExForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Performance Sentry Query";
            this.Load += new System.EventHandler(this.ClientExForm_Load);
            this.tabDataControl.ResumeLayout(false);
            this.tabChartPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataChart)).EndInit();
            this.tabDataPage.ResumeLayout(false);
            this.gbCounterFilter.ResumeLayout(false);
            this.gbCounterFilter.PerformLayout();
            this.gbDuration.ResumeLayout(false);
            this.gbDuration.PerformLayout();
            this.gbChart.ResumeLayout(false);
            this.gbChart.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        #region ClientEx Example Code
        /// <summary>
        /// Lets the user pick a workstation and puts the trimmed name in the machine box. It then
        /// replaces the Collected Objects list with the names of the objects held for that machine.
        /// A null or blank pick leaves every control unchanged.
        /// </summary>
        private void btnBrowseMachine_Click(object sender, System.EventArgs e)
        {
            string machineName = BrowseFolderDlg.GetBrowseNetworkWorkstation(IntPtr.Zero, true, true, "Browse for Computer Processes");
            if ( null != machineName )  // Only load values if there is a machine name..
            {
                machineName = machineName.Trim( );
                if ( machineName.Length > 0 )
                {
                    tbMachineName.Text = machineName;

                    string[] objectNames = null;
                    try
                    {
                        string connectionString = BuildConnectionString(DB_SERVER_NAME, DB_CATALOG_NAME, "", "" );
                        PerformanceDataService svc = new PerformanceDataService(connectionString);
                        Machine machine = new Machine();
                        machine.MachineName = machineName;
                        // Maps each returned PerformanceObject to its Name. If the call throws,
                        // objectNames stays null, so the info box is followed by the error box
                        // below.
                        objectNames = new List<PerformanceObject>(svc.GetCollectionObjects(machine)).ConvertAll(o => o.Name).ToArray();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Exception occurred while getting the collection object names.\r\n\r\n" + ex.Message,
                            "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    // The list is cleared before the null check, so a failed lookup leaves it
                    // empty instead of still showing the previous machine's objects.
                    lbCollectedObjects.Items.Clear();
                    if ( null == objectNames )
                        MessageBox.Show("Could not get the collection object from the machine " + machineName + ".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    else
                    for (int i = 0; i < objectNames.Length; i++)
                        lbCollectedObjects.Items.Add( objectNames[i] );
                }
            }
        }

        /// <summary>
        /// Sets a default window of the last 30 minutes. For example, loading at 10:45 gives 10:15
        /// to 10:45. It then fills the chart-type combo, selects the first entry of each combo and
        /// syncs which controls are enabled.
        /// </summary>
        private void ClientExForm_Load(object sender, System.EventArgs e)
        {
            EndTime.Value   = DateTime.Now;
            StartTime.Value = DateTime.Now - new TimeSpan( 0, 30, 0 );
            // StartTime, EndTime and their label are form-level controls placed inside the area of
            // the Duration group box, so they are raised above it to stay visible.
            StartTime.BringToFront();
            EndTime.BringToFront();
            label4.BringToFront();
            
            // Load up chart types..
            string[] Names   = Enum.GetNames(typeof( DataVisualization.Charting.SeriesChartType ));
            Array    Values  = Enum.GetValues(typeof( DataVisualization.Charting.SeriesChartType ));
            for (int i = 0; i <= (Names.Length-1); i++)
            {
                // Only Area, Line, Column and StackedColumn are offered. Names and values are read
                // at the same index, so Names[i] is the label for Values.GetValue(i).
                if ( (DataVisualization.Charting.SeriesChartType.Area        == (DataVisualization.Charting.SeriesChartType)Values.GetValue(i)) || 
                     (DataVisualization.Charting.SeriesChartType.Line        == (DataVisualization.Charting.SeriesChartType)Values.GetValue(i)) || 
                     (DataVisualization.Charting.SeriesChartType.Column      == (DataVisualization.Charting.SeriesChartType)Values.GetValue(i)) || 
                     (DataVisualization.Charting.SeriesChartType.StackedColumn== (DataVisualization.Charting.SeriesChartType)Values.GetValue(i))  )
                    cbChartType.Items.Add( Names[i] );
            }
            // Setting SelectedIndex raises the chart-type handler, which calls RefreshData. That
            // call returns at once here because the machine box is still empty.
            cbChartType.SelectedIndex      = 0;
            cbRefreshDuration.SelectedIndex= 0;

            EnableControls();
        }

        /// <summary>
        /// Maps a chart-type name back to its SeriesChartType by a linear search over the enum
        /// names. An unknown name, such as one typed into the combo, falls back to Column.
        /// </summary>
        public DataVisualization.Charting.SeriesChartType GetSeriesChartType( string Name )
        {
            string[] Names   = Enum.GetNames(typeof( DataVisualization.Charting.SeriesChartType ));
            Array    Values  = Enum.GetValues(typeof( DataVisualization.Charting.SeriesChartType ));
            for (int i = 0; i <= (Names.Length-1); i++)
            {
                if ( Names[i] == Name )
                    return (DataVisualization.Charting.SeriesChartType)Values.GetValue(i);
            }
            return DataVisualization.Charting.SeriesChartType.Column;
        }

        /// <summary>
        /// Load List of Counters from machine/object from PerformanceSentry if the machine, object are valid.
        /// </summary>
        private void lbCollectedObjects_SelectedValueChanged(object sender, System.EventArgs e)
        {
            Console.WriteLine("Collected Objects Selected Value = " + lbCollectedObjects.SelectedItem);

            // Counters are looked up only when there is a machine name and a non-empty object
            // selection. Otherwise only enablement is updated.
            string machineName = tbMachineName.Text;
            if ( (null != machineName) && (machineName.Length > 0) )
            {
                // This local hides the public ObjectName field, which this handler leaves
                // unchanged.
                string ObjectName = lbCollectedObjects.SelectedItem as string;
                if ( (null != ObjectName) && (ObjectName.Length > 0) )
                {
                    string[] counterNames = null;
                    try
                    {
                        string connectionString = BuildConnectionString(DB_SERVER_NAME, DB_CATALOG_NAME, "", "" );
                        PerformanceDataService svc = new PerformanceDataService(connectionString);
                        // Requests the counters of the selected object on that machine and keeps
                        // only their names. If the call throws, the message is written only to the
                        // console and counterNames stays null.
                        counterNames = new List<PerformanceCounter>(svc.GetCounters(machineName, new PerformanceObject(ObjectName))).ConvertAll(c => c.Name).ToArray();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                    // Cleared before the null check, so a failed lookup never leaves the previous
                    // object's counters in the list.
                    lbCounters.Items.Clear();
                    if ( null == counterNames )
                        MessageBox.Show("Could not get counter names of the object " + ObjectName);
                    else
                    {
                        for (int i = 0; i < counterNames.Length; i++)
                            lbCounters.Items.Add( counterNames[i] );
                    }
                }
            }
            // Runs on every selection change, so the Filters button tracks whether an object is
            // selected.
            EnableControls();
        }

        /// <summary>
        /// Picking a counter updates enablement and immediately queries that counter's data.
        /// </summary>
        private void lbCounters_SelectedValueChanged(object sender, System.EventArgs e)
        {
            EnableControls();

            RefreshData();
        }

        /// <summary>
        /// Queries the selected counter's samples and redraws them. It returns silently when the
        /// object or counter selection is missing. It shows an error and returns when the
        /// auto-refresh or counter-filter input is invalid. Otherwise it replaces the list rows and
        /// all chart series with the new results. Any exception from building the request or from
        /// the query is shown in one error box.
        /// </summary>
        public void RefreshData()
        {
            string machineName = tbMachineName.Text;
            // An empty machine box ends the refresh before any request is built.
            if ( (null != machineName) && (machineName.Length < 1) )
                return;
            string objectName = lbCollectedObjects.SelectedItem as string;
            if ((objectName == null) || objectName.Length < 1)
                return;
            string counterName = lbCounters.SelectedItem as string;
            if ((counterName == null) || counterName.Length < 1)
                return;

            PerformanceDataRequest req = new PerformanceDataRequest();
            try
            {
                PerformanceObject   metaObject  = new PerformanceObject(objectName);
                PerformanceCounter  metaCounter = new PerformanceCounter(counterName);
                metaObject.Counters.Add(metaCounter);

                req.ObjectsRequested = new PerformanceObjects();
                req.ObjectsRequested.Add(metaObject);
                req.Machines = new string[] { machineName };
                // With auto refresh on, both pickers are overwritten with a window that ends now
                // and reaches back the chosen number of minutes. For example, 15 at 14:00 gives
                // 13:45 to 14:00.
                if ( cbAutoRefresh.Checked )
                {
                    if (cbRefreshDuration.SelectedItem == null )
                    {
                        MessageBox.Show("You must select a refresh duration when auto refresh is selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    int Minutes = 0;
                    try
                    {
                        // Parses the combo's text rather than SelectedItem, so an integer typed
                        // over the list is the value used.
                        Minutes = int.Parse( cbRefreshDuration.Text );
                    }
                    catch (Exception)
                    { 
                        MessageBox.Show("Specify an integer number for the refresh duration.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    EndTime.Value   = DateTime.Now;
                    StartTime.Value = EndTime.Value - new TimeSpan(0,Minutes,0);
                }
                req.StartTime = StartTime.Value;
                req.EndTime   = EndTime.Value;
                // The instance filter is sent only when its box is checked and FilterDialog has
                // supplied a filter. A checked box with no filter gives an unfiltered request.
                if ( cbUseInstanceFilter.Checked && (null != instanceFilter) )
                {
                    req.InstanceFilters = new PerformanceObjectInstanceFilters();
                    req.InstanceFilters.Add( instanceFilter );
                }
                PerformanceCounterThresholdTestType tp = PerformanceCounterThresholdTestType.GT;
                if ( cbUseCounterFilter.Checked )
                {
                    req.PerformanceCounterTestFilters = new PerformanceCounterThresholdTestFilters();
                    // Maps the operator text to a threshold test type. Any other text, including
                    // an empty combo, stops the refresh with an error.
                    switch (cbCounterFilterOperator.Text)
                    {
                        case ">":
                            tp = PerformanceCounterThresholdTestType.GT;
                            break;
                        case ">=":
                            tp = PerformanceCounterThresholdTestType.GTE;
                            break;
                        case "<=":
                            tp = PerformanceCounterThresholdTestType.LTE;
                            break;
                        case "<":
                            tp = PerformanceCounterThresholdTestType.LT;
                            break;
                        case "=":
                            tp = PerformanceCounterThresholdTestType.EQ;
                            break;
                        default:
                            MessageBox.Show("Select counter filter type when the use counter checkbox is checked.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                    }

                    double dv = 0;
                    try
                    {
                        // double.Parse follows the current culture, so the decimal separator must
                        // match the user's locale. A non-numeric value aborts the refresh.
                        dv = double.Parse(tbCounterFilterValue.Text);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                        MessageBox.Show("Counter filter value must be numeric.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    // The threshold filter targets the same object and counter being requested.
                    // For example, a value of 80 with > asks only for samples above 80.
                    PerformanceCounterThresholdTestFilter filt = new PerformanceCounterThresholdTestFilter( objectName, counterName, dv, tp );
                    req.PerformanceCounterTestFilters.Add( filt );
                }
                
                ArrayList collectionValues = new ArrayList();
                // Old rows and titles are cleared before the query, so a failed or empty query
                // leaves the list and titles blank.
                lvValues.Items.Clear();
                DataChart.Titles.Clear();

                // Query Data..
                string connectionString = BuildConnectionString(DB_SERVER_NAME, DB_CATALOG_NAME, "", "" );
                PerformanceDataService svcData = new PerformanceDataService(connectionString);
                List<RALMEDEX.Common.PerformanceData.PerformanceData> values = svcData.GetPerformanceData(req);
                if ((values != null) && (values.Count > 0))
                {
                    // Only the first PerformanceData in the result is read. Its nested arrays run
                    // by object, then data block, then instance, then value. Every non-null value
                    // becomes one PerformanceDataSample stamped with its block's CollectionTime.
                    RALMEDEX.Common.PerformanceData.PerformanceData data = values[0];
                    for (int i = 0; i < data.ObjectNames.Length; i++)
                    {
                        // An object slot with no data is skipped rather than indexed.
                        if (data.ObjectData[i] == null)
                            continue;

                        for (int j = 0; j < data.ObjectData[i].Length; ++j)
                        {
                            PerformanceObjectData perfData = data.ObjectData[i][j];

                            for (int k = 0; k < perfData.InstanceNames.Length; ++k)
                            {
                                for (int l = 0; l < perfData.Values[k].Length; l++)
                                {
                                    if (perfData.Values[k][l] != null)
                                    {
                                        PerformanceDataSample Sample = new PerformanceDataSample(objectName, perfData.InstanceNames[k], "", counterName, perfData.Values[k][l].Value, perfData.CollectionTime, "", "");
                                        collectionValues.Add( Sample );
                                    }
                                }
                            }
                        }
                    }
                }
                // Titles are added only when samples exist: first object/counter on machine, then
                // the From/To window.
                if ( collectionValues.Count > 0 )
                {
                    DataChart.Titles.Add( objectName + '/' + counterName + " on " + machineName );
                    DataChart.Titles.Add("From " + StartTime.Value + " to " + EndTime.Value );
                }
                // Each series is emptied and then removed, so every refresh builds its series from
                // scratch.
                foreach (DataVisualization.Charting.Series series in DataChart.Series)
                    series.Points.Clear();
                DataChart.Series.Clear();
                // Add the Samples to the List/Chart..
                for (int i = 0; i < collectionValues.Count; ++i)
                {
                    PerformanceDataSample Sample = (collectionValues[i] as PerformanceDataSample);
                    // Add List Items..
                    ListViewItem itemObject = new ListViewItem(Sample.CollectionTime.ToString() );
                    itemObject.SubItems.Add(Sample.InstanceName);
                    itemObject.SubItems.Add(Sample.Value);
                    lvValues.Items.Add(itemObject);
                    // Add Chart Items..
                    DataVisualization.Charting.Series series = null;
                    String InstanceName = "";
                    // Samples are grouped into one series per instance name, and an empty instance
                    // name goes to a series named Uninstanced. FindByName reuses a series created
                    // for that name earlier in this loop.
                    if ( 0 == Sample.InstanceName.Length )
                        InstanceName = "Uninstanced";
                    else
                        InstanceName = Sample.InstanceName;
                    series = DataChart.Series.FindByName( InstanceName );
                    if ( null == series )
                    {
                        series = new DataVisualization.Charting.Series(InstanceName);
                        DataChart.Series.Add( series );
                    }
                    // The chart type is set again for each sample. With no selection it falls back
                    // to Column, the same default GetSeriesChartType uses.
                    if ( cbChartType.SelectedItem == null )
                    {
                        series.ChartType = DataVisualization.Charting.SeriesChartType.Column;
                    }
                    else
                    {
                        series.ChartType = GetSeriesChartType( cbChartType.SelectedItem.ToString() );
                    }
                    if ( (null != series) && (null != series.Points) )
                    {
                        // The X value is a label string joining the short date and short time of
                        // the collection time. The Y value is the sample's DValue.
                        string timeLabel = Sample.CollectionTime.ToShortDateString() + " " + Sample.CollectionTime.ToShortTimeString();
                        series.Points.AddXY( timeLabel, Sample.DValue );
                    }
                }
                // The no-data message depends on the list view count, which equals the number of
                // samples added above.
                if ( 0 == lvValues.Items.Count )
                    MessageBox.Show("No data was found for the specified time period.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not get performance counter data " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Server and catalog passed to BuildConnectionString by every service call in this form.
        /// </summary>
        private static string DB_SERVER_NAME = "dbhost.example\\NTSMFPDB";
        private static string DB_CATALOG_NAME = "PDB";
        /// <summary>
        /// Builds a SQL Server connection string. A non-empty user adds User ID and Password;
        /// otherwise Integrated Security=SSPI is used. For example, server S, catalog PDB and an
        /// empty user give Data Source=S;Initial Catalog=PDB;Integrated Security=SSPI;. Every call
        /// in this form passes an empty user, so all its connections use Windows authentication.
        /// </summary>
        private string BuildConnectionString(string Server, string Name, string User, string Pass)
        {
            StringBuilder connectionBuilder = new StringBuilder();
            connectionBuilder.Append("Data Source=" + Server);
            connectionBuilder.Append(";Initial Catalog=" + Name);
            if (!String.IsNullOrEmpty(User))
            {
                connectionBuilder.Append(";User ID=" + User);
                connectionBuilder.Append(";Password=" + Pass);
            }
            else
            {
                connectionBuilder.Append(";Integrated Security=SSPI");
            }
            connectionBuilder.Append(";");

            return connectionBuilder.ToString();
        }

        /// <summary>
        /// Queries again using the current selections and settings.
        /// </summary>
        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            RefreshData();

        }

        /// <summary>
        /// Sets the end of the query window to now. The button is disabled while auto refresh is
        /// on, because auto refresh rewrites the window on each query.
        /// </summary>
        private void btnUseCurrentEndTime_Click(object sender, System.EventArgs e)
        {
            EndTime.Value = DateTime.Now;
        }

        /// <summary>
        /// Sets the start of the query window to now.
        /// </summary>
        private void btnUseCurrentStartTime_Click(object sender, System.EventArgs e)
        {
            StartTime.Value = DateTime.Now;
        }

        /// <summary>
        /// Applies the selected chart type to every existing series without querying again. It
        /// returns when no type is selected.
        /// </summary>
        private void cbChartType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if ( null == cbChartType.SelectedItem )
                return;

            if ( null == DataChart.Series )
                return;

            foreach (DataVisualization.Charting.Series series in DataChart.Series)
                series.ChartType = GetSeriesChartType( cbChartType.SelectedItem.ToString() );
        }

        /// <summary>
        /// Runs on each timer tick and queries again only while Auto Refresh is checked.
        /// </summary>
        private void timerAutoRefresh_Tick(object sender, System.EventArgs e)
        {
            if ( cbAutoRefresh.Checked )
            {
                RefreshData();
            }
        }
        #endregion

        /// <summary>
        /// The Filters button needs Use Instance Filter checked and an object selected. Auto
        /// refresh enables the duration box and disables manual editing of the start time, end time
        /// and Use Current.
        /// </summary>
        private void EnableControls()
        {
            btnFilters.Enabled = cbUseInstanceFilter.Checked && (lbCollectedObjects.SelectedItem != null);
            cbRefreshDuration.Enabled = cbAutoRefresh.Checked;
            StartTime.Enabled = !cbAutoRefresh.Checked;
            EndTime.Enabled = !cbAutoRefresh.Checked;
            btnUseCurrentEndTime.Enabled = !cbAutoRefresh.Checked;
        }

        /// <summary>
        /// Opens FilterDialog preloaded with the current instance filter, counter and object. On
        /// OK, the dialog's filter replaces the form's, and the data is queried again if instance
        /// filtering is on. Any other result leaves the existing filter in place.
        /// </summary>
        private void btnFilters_Click(object sender, System.EventArgs e)
        {
            if ( null == lbCollectedObjects.SelectedItem )
                return;

            FilterDialog objFilterDialog = new FilterDialog();
            objFilterDialog.instanceFilter  = instanceFilter;
            objFilterDialog.CounterName     = lbCounters.SelectedItem as string;
            objFilterDialog.ObjectName      = lbCollectedObjects.SelectedItem as string;

            DialogResult retval = objFilterDialog.ShowDialog();

            if ( retval == DialogResult.OK )
            {
                instanceFilter = objFilterDialog.instanceFilter;
                if ( cbUseInstanceFilter.Checked )
                    RefreshData();
            }
        }

        /// <summary>
        /// Changing the chart type queries again, which rebuilds every series with the new type.
        /// </summary>
        private void cbChartType_SelectedIndexChanged_1(object sender, System.EventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// Toggling the counter filter queries again. When it is turned on with a bad operator or
        /// value, RefreshData shows the error.
        /// </summary>
        private void cbUseCounterFilter_CheckedChanged(object sender, System.EventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// Updates the Filters button, then queries again with or without the instance filter.
        /// </summary>
        private void cbUseInstanceFilter_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableControls();
            RefreshData();
        }

        /// <summary>
        /// Starts or stops the timer along with the check box. When it is turned on, the data is
        /// refreshed at once with a window ending now.
        /// </summary>
        private void cbAutoRefresh_CheckedChanged_1(object sender, System.EventArgs e)
        {
            EnableControls();
            timerAutoRefresh.Enabled = cbAutoRefresh.Checked;
            if ( cbAutoRefresh.Checked )  // Set the Time..
            {
                RefreshData();
            }
        }

        /// <summary>
        /// Handler wired to the RefreshData button.
        /// </summary>
        private void btnRefresh_Click_1(object sender, System.EventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// A new duration is applied at once only while auto refresh is on. Otherwise it takes
        /// effect on the first query after auto refresh is turned on.
        /// </summary>
        private void cbRefreshDuration_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if ( cbAutoRefresh.Checked )
            {
                RefreshData();
            }
        }
    }
}
