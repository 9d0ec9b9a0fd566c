namespace RALMEDEX.Common.DataAccess.Services.Example
{
    partial class PdbQueryClientForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PdbQueryClientForm));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.label1 = new System.Windows.Forms.Label();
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
            this.lbChartType = new System.Windows.Forms.Label();
            this.cbChartType = new System.Windows.Forms.ComboBox();
            this.cbUseCounterFilter = new System.Windows.Forms.CheckBox();
            this.tbCounterFilterValue = new System.Windows.Forms.TextBox();
            this.cbCounterFilterOperator = new System.Windows.Forms.ComboBox();
            this.gbCounterFilter = new System.Windows.Forms.GroupBox();
            this.cbObjectNames = new System.Windows.Forms.ComboBox();
            this.cbIdProcess = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.topXUpDown = new System.Windows.Forms.NumericUpDown();
            this.cbIncludeOnlyTopX = new System.Windows.Forms.CheckBox();
            this.lbCounterName = new System.Windows.Forms.Label();
            this.btnFilters = new System.Windows.Forms.Button();
            this.cbUseInstanceFilter = new System.Windows.Forms.CheckBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.EndTime = new System.Windows.Forms.DateTimePicker();
            this.StartTime = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnUseCurrentEndTime = new System.Windows.Forms.Button();
            this.gbDuration = new System.Windows.Forms.GroupBox();
            this.gbChart = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.btnRefreshMachine = new System.Windows.Forms.Button();
            this.cbMachine = new System.Windows.Forms.ComboBox();
            this.tabDataControl.SuspendLayout();
            this.tabChartPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataChart)).BeginInit();
            this.tabDataPage.SuspendLayout();
            this.gbCounterFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.topXUpDown)).BeginInit();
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
            this.lbDataCollectionClient.Size = new System.Drawing.Size(201, 29);
            this.lbDataCollectionClient.TabIndex = 6;
            this.lbDataCollectionClient.Text = "PDB Query Client";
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
            this.textBox2.Location = new System.Drawing.Point(388, 53);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(758, 40);
            this.textBox2.TabIndex = 8;
            this.textBox2.Text = resources.GetString("textBox2.Text");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 17);
            this.label3.TabIndex = 9;
            this.label3.Text = "Machine:";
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
            this.tabDataControl.Location = new System.Drawing.Point(15, 332);
            this.tabDataControl.Name = "tabDataControl";
            this.tabDataControl.SelectedIndex = 0;
            this.tabDataControl.Size = new System.Drawing.Size(1131, 441);
            this.tabDataControl.TabIndex = 11;
            // 
            // tabChartPage
            // 
            this.tabChartPage.Controls.Add(this.DataChart);
            this.tabChartPage.Location = new System.Drawing.Point(4, 25);
            this.tabChartPage.Name = "tabChartPage";
            this.tabChartPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabChartPage.Size = new System.Drawing.Size(1123, 412);
            this.tabChartPage.TabIndex = 1;
            this.tabChartPage.Text = "Chart";
            this.tabChartPage.UseVisualStyleBackColor = true;
            // 
            // DataChart
            // 
            chartArea1.Name = "ChartArea1";
            this.DataChart.ChartAreas.Add(chartArea1);
            legend1.Alignment = System.Drawing.StringAlignment.Center;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            legend1.Name = "Legend1";
            this.DataChart.Legends.Add(legend1);
            this.DataChart.Location = new System.Drawing.Point(0, 2);
            this.DataChart.Name = "DataChart";
            this.DataChart.Size = new System.Drawing.Size(1144, 429);
            this.DataChart.TabIndex = 11;
            title1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Left;
            title1.IsDockedInsideChartArea = false;
            title1.Name = "YAxis";
            title2.IsDockedInsideChartArea = false;
            title2.Name = "TitleLine1";
            title3.IsDockedInsideChartArea = false;
            title3.Name = "TitleLine2";
            this.DataChart.Titles.Add(title1);
            this.DataChart.Titles.Add(title2);
            this.DataChart.Titles.Add(title3);
            // 
            // tabDataPage
            // 
            this.tabDataPage.Controls.Add(this.lvValues);
            this.tabDataPage.Location = new System.Drawing.Point(4, 25);
            this.tabDataPage.Name = "tabDataPage";
            this.tabDataPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabDataPage.Size = new System.Drawing.Size(1123, 412);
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
            this.lvValues.Size = new System.Drawing.Size(1117, 406);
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
            this.cbChartType.Size = new System.Drawing.Size(89, 24);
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
            this.cbCounterFilterOperator.Location = new System.Drawing.Point(177, 56);
            this.cbCounterFilterOperator.Name = "cbCounterFilterOperator";
            this.cbCounterFilterOperator.Size = new System.Drawing.Size(47, 24);
            this.cbCounterFilterOperator.TabIndex = 26;
            this.cbCounterFilterOperator.Text = ">";
            // 
            // gbCounterFilter
            // 
            this.gbCounterFilter.Controls.Add(this.cbObjectNames);
            this.gbCounterFilter.Controls.Add(this.cbIdProcess);
            this.gbCounterFilter.Controls.Add(this.label6);
            this.gbCounterFilter.Controls.Add(this.topXUpDown);
            this.gbCounterFilter.Controls.Add(this.cbIncludeOnlyTopX);
            this.gbCounterFilter.Controls.Add(this.lbCounterName);
            this.gbCounterFilter.Controls.Add(this.tbCounterFilterValue);
            this.gbCounterFilter.Controls.Add(this.cbCounterFilterOperator);
            this.gbCounterFilter.Controls.Add(this.cbUseCounterFilter);
            this.gbCounterFilter.Controls.Add(this.btnFilters);
            this.gbCounterFilter.Controls.Add(this.cbUseInstanceFilter);
            this.gbCounterFilter.Location = new System.Drawing.Point(618, 99);
            this.gbCounterFilter.Name = "gbCounterFilter";
            this.gbCounterFilter.Size = new System.Drawing.Size(528, 139);
            this.gbCounterFilter.TabIndex = 29;
            this.gbCounterFilter.TabStop = false;
            this.gbCounterFilter.Text = "Filters";
            // 
            // cbObjectNames
            // 
            this.cbObjectNames.FormattingEnabled = true;
            this.cbObjectNames.Items.AddRange(new object[] {
            ">",
            "<",
            ">=",
            "<=",
            "="});
            this.cbObjectNames.Location = new System.Drawing.Point(175, 107);
            this.cbObjectNames.Name = "cbObjectNames";
            this.cbObjectNames.Size = new System.Drawing.Size(347, 24);
            this.cbObjectNames.TabIndex = 44;
            // 
            // cbIdProcess
            // 
            this.cbIdProcess.AutoSize = true;
            this.cbIdProcess.Location = new System.Drawing.Point(16, 109);
            this.cbIdProcess.Name = "cbIdProcess";
            this.cbIdProcess.Size = new System.Drawing.Size(153, 21);
            this.cbIdProcess.TabIndex = 43;
            this.cbIdProcess.Text = "Filter ID Process on";
            this.cbIdProcess.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(230, 86);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(221, 17);
            this.label6.TabIndex = 42;
            this.label6.Text = "Instances based on counter value";
            // 
            // topXUpDown
            // 
            this.topXUpDown.Location = new System.Drawing.Point(176, 84);
            this.topXUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.topXUpDown.Name = "topXUpDown";
            this.topXUpDown.Size = new System.Drawing.Size(47, 22);
            this.topXUpDown.TabIndex = 42;
            this.topXUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // cbIncludeOnlyTopX
            // 
            this.cbIncludeOnlyTopX.AutoSize = true;
            this.cbIncludeOnlyTopX.Location = new System.Drawing.Point(16, 85);
            this.cbIncludeOnlyTopX.Name = "cbIncludeOnlyTopX";
            this.cbIncludeOnlyTopX.Size = new System.Drawing.Size(138, 21);
            this.cbIncludeOnlyTopX.TabIndex = 32;
            this.cbIncludeOnlyTopX.Text = "Include only TOP";
            this.cbIncludeOnlyTopX.UseVisualStyleBackColor = true;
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
            // btnRefresh
            // 
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnRefresh.Location = new System.Drawing.Point(1076, 311);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(67, 23);
            this.btnRefresh.TabIndex = 32;
            this.btnRefresh.Text = "RefreshData";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click_1);
            // 
            // EndTime
            // 
            this.EndTime.CustomFormat = "MM/dd/yyyy 'at' hh:mm tt";
            this.EndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.EndTime.Location = new System.Drawing.Point(717, 295);
            this.EndTime.Name = "EndTime";
            this.EndTime.Size = new System.Drawing.Size(183, 22);
            this.EndTime.TabIndex = 33;
            // 
            // StartTime
            // 
            this.StartTime.CustomFormat = "MM/dd/yyyy 'at' hh:mm tt";
            this.StartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.StartTime.Location = new System.Drawing.Point(717, 262);
            this.StartTime.Name = "StartTime";
            this.StartTime.Size = new System.Drawing.Size(183, 22);
            this.StartTime.TabIndex = 34;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 17);
            this.label5.TabIndex = 36;
            this.label5.Text = "End Time:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 17);
            this.label4.TabIndex = 35;
            this.label4.Text = "Start Time:";
            // 
            // btnUseCurrentEndTime
            // 
            this.btnUseCurrentEndTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnUseCurrentEndTime.Location = new System.Drawing.Point(286, 56);
            this.btnUseCurrentEndTime.Name = "btnUseCurrentEndTime";
            this.btnUseCurrentEndTime.Size = new System.Drawing.Size(95, 23);
            this.btnUseCurrentEndTime.TabIndex = 37;
            this.btnUseCurrentEndTime.Text = "Use Current";
            this.btnUseCurrentEndTime.UseVisualStyleBackColor = true;
            this.btnUseCurrentEndTime.Click += new System.EventHandler(this.btnUseCurrentEndTime_Click);
            // 
            // gbDuration
            // 
            this.gbDuration.Controls.Add(this.btnUseCurrentEndTime);
            this.gbDuration.Controls.Add(this.label5);
            this.gbDuration.Controls.Add(this.label4);
            this.gbDuration.Location = new System.Drawing.Point(620, 238);
            this.gbDuration.Name = "gbDuration";
            this.gbDuration.Size = new System.Drawing.Size(386, 93);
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
            this.gbChart.Location = new System.Drawing.Point(1007, 239);
            this.gbChart.Name = "gbChart";
            this.gbChart.Size = new System.Drawing.Size(141, 67);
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
            // btnRefreshMachine
            // 
            this.btnRefreshMachine.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnRefreshMachine.Location = new System.Drawing.Point(305, 60);
            this.btnRefreshMachine.Name = "btnRefreshMachine";
            this.btnRefreshMachine.Size = new System.Drawing.Size(75, 23);
            this.btnRefreshMachine.TabIndex = 42;
            this.btnRefreshMachine.Text = "Refresh";
            this.btnRefreshMachine.UseVisualStyleBackColor = true;
            this.btnRefreshMachine.Click += new System.EventHandler(this.btnRefreshMachine_Click);
            // 
            // cbMachine
            // 
            this.cbMachine.FormattingEnabled = true;
            this.cbMachine.Location = new System.Drawing.Point(90, 60);
            this.cbMachine.Name = "cbMachine";
            this.cbMachine.Size = new System.Drawing.Size(202, 24);
            this.cbMachine.TabIndex = 43;
            this.cbMachine.SelectedIndexChanged += new System.EventHandler(this.cbMachine_SelectedIndexChanged);
            // 
            // PdbQueryClientForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1160, 787);
            this.Controls.Add(this.cbMachine);
            this.Controls.Add(this.btnRefreshMachine);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.EndTime);
            this.Controls.Add(this.StartTime);
            this.Controls.Add(this.lbObjectCounters);
            this.Controls.Add(this.tabDataControl);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbDataCollectionClient);
            this.Controls.Add(this.lbCounters);
            this.Controls.Add(this.lbCollectedObjects);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gbCounterFilter);
            this.Controls.Add(this.gbDuration);
            this.Controls.Add(this.gbChart);
            this.Name = "PdbQueryClientForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PDB Query Client";
            this.Load += new System.EventHandler(this.PdbQueryClientForm_Load);
            this.tabDataControl.ResumeLayout(false);
            this.tabChartPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataChart)).EndInit();
            this.tabDataPage.ResumeLayout(false);
            this.gbCounterFilter.ResumeLayout(false);
            this.gbCounterFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.topXUpDown)).EndInit();
            this.gbDuration.ResumeLayout(false);
            this.gbDuration.PerformLayout();
            this.gbChart.ResumeLayout(false);
            this.gbChart.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lbCollectedObjects;
        private System.Windows.Forms.ListBox lbCounters;
        private System.Windows.Forms.Label lbDataCollectionClient;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabControl tabDataControl;
        private System.Windows.Forms.TabPage tabDataPage;
        private System.Windows.Forms.TabPage tabChartPage;
        private System.Windows.Forms.DataVisualization.Charting.Chart DataChart;
        private System.Windows.Forms.ListView lvValues;
        private System.Windows.Forms.ColumnHeader chTime;
        private System.Windows.Forms.ColumnHeader chInstance;
        private System.Windows.Forms.ColumnHeader chValue;
        private System.Windows.Forms.Label lbObjectCounters;
        private System.Windows.Forms.Label lbChartType;
        private System.Windows.Forms.ComboBox cbChartType;
        private System.Windows.Forms.CheckBox cbUseCounterFilter;
        private System.Windows.Forms.TextBox tbCounterFilterValue;
        private System.Windows.Forms.ComboBox cbCounterFilterOperator;
        private System.Windows.Forms.GroupBox gbCounterFilter;
        private System.Windows.Forms.Label lbCounterName;
        private System.Windows.Forms.CheckBox cbUseInstanceFilter;
        private System.Windows.Forms.Button btnFilters;        
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.DateTimePicker EndTime;
        private System.Windows.Forms.DateTimePicker StartTime;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnUseCurrentEndTime;
        private System.Windows.Forms.GroupBox gbDuration;
        private System.Windows.Forms.GroupBox gbChart;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.NumericUpDown topXUpDown;
        private System.Windows.Forms.CheckBox cbIncludeOnlyTopX;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox cbIdProcess;
        private System.Windows.Forms.ComboBox cbObjectNames;
        private System.Windows.Forms.Button btnRefreshMachine;
        private System.Windows.Forms.ComboBox cbMachine;
    }
}
