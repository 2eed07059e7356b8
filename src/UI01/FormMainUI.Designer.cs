using PressButton = PressButtonDemo.FormMain.PressButton;

namespace UI01
{
    partial class FormMain
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            LogtoolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItem_1_second = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItem_10_seconds = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItem_30_seconds = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItem_1_minute = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItem_10_minutes = new System.Windows.Forms.ToolStripMenuItem();
            ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            interfaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            configToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            aaboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            tabControlMain = new System.Windows.Forms.TabControl();
            tabPageDisplay = new System.Windows.Forms.TabPage();
            button1 = new System.Windows.Forms.Button();
            buttonClear = new System.Windows.Forms.Button();
            buttonExport = new System.Windows.Forms.Button();
            buttonLog = new System.Windows.Forms.Button();
            numericUpDown_Min_Scale = new System.Windows.Forms.NumericUpDown();
            numericUpDown_Max_Scale = new System.Windows.Forms.NumericUpDown();
            label_YZoom = new System.Windows.Forms.Label();
            label_XZoom = new System.Windows.Forms.Label();
            trackBar_XZoom = new System.Windows.Forms.TrackBar();
            trackBar_YZoom = new System.Windows.Forms.TrackBar();
            chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            comboBoxCh1Unit = new System.Windows.Forms.ComboBox();
            labelValue1 = new System.Windows.Forms.Label();
            labelQuantity1 = new System.Windows.Forms.Label();
            tabPageOutput = new System.Windows.Forms.TabPage();
            label_p2v_lower = new System.Windows.Forms.Label();
            label_p2v_upper = new System.Windows.Forms.Label();
            groupBoxOut1 = new System.Windows.Forms.GroupBox();
            comboBoxSignal = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            comboBoxFilter = new System.Windows.Forms.ComboBox();
            numericUpDownLevelLower1 = new System.Windows.Forms.NumericUpDown();
            numericUpDownLevelUpper1 = new System.Windows.Forms.NumericUpDown();
            numericUpDownSwitchLower1 = new System.Windows.Forms.NumericUpDown();
            numericUpDownSwitchUpper1 = new System.Windows.Forms.NumericUpDown();
            numericUpDownAnalogLower1 = new System.Windows.Forms.NumericUpDown();
            numericUpDownAnalogUpper1 = new System.Windows.Forms.NumericUpDown();
            buttonOutputApply1 = new System.Windows.Forms.Button();
            label10 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            checkBoxAlarmEnable1 = new System.Windows.Forms.CheckBox();
            comboBoxAnalogRange1 = new System.Windows.Forms.ComboBox();
            radioButtonCurr1 = new System.Windows.Forms.RadioButton();
            radioButtonVolt1 = new System.Windows.Forms.RadioButton();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            comboBoxQuantity1 = new System.Windows.Forms.ComboBox();
            tabPageSetting = new System.Windows.Forms.TabPage();
            groupBox8 = new System.Windows.Forms.GroupBox();
            label37 = new System.Windows.Forms.Label();
            comboBox_Setting_Method = new System.Windows.Forms.ComboBox();
            numericUpDownAnalogLower1_2 = new System.Windows.Forms.NumericUpDown();
            numericUpDownAnalogUpper1_2 = new System.Windows.Forms.NumericUpDown();
            label31 = new System.Windows.Forms.Label();
            label35 = new System.Windows.Forms.Label();
            comboBox_Setting_Disp4 = new System.Windows.Forms.ComboBox();
            comboBox_Setting_Disp2 = new System.Windows.Forms.ComboBox();
            label34 = new System.Windows.Forms.Label();
            button_Setting_Display = new System.Windows.Forms.Button();
            groupBox7 = new System.Windows.Forms.GroupBox();
            numericUpDown_Setting_V_Area = new System.Windows.Forms.NumericUpDown();
            label29 = new System.Windows.Forms.Label();
            numericUpDown_Setting_V_K = new System.Windows.Forms.NumericUpDown();
            label15 = new System.Windows.Forms.Label();
            numericUpDown_Setting_V_Pair = new System.Windows.Forms.NumericUpDown();
            label26 = new System.Windows.Forms.Label();
            numericUpDown_Setting_V_RH = new System.Windows.Forms.NumericUpDown();
            label18 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            button_Setting_V_Params = new System.Windows.Forms.Button();
            numericUpDown_Setting_V_TM = new System.Windows.Forms.NumericUpDown();
            label19 = new System.Windows.Forms.Label();
            groupBox3 = new System.Windows.Forms.GroupBox();
            numericUpDown_Setting_Multiple = new System.Windows.Forms.NumericUpDown();
            label16 = new System.Windows.Forms.Label();
            label_Setting_Note = new System.Windows.Forms.Label();
            button_Setting_Offset = new PressButton();
            label_Setting_Unit = new System.Windows.Forms.Label();
            numericUpDown_Setting_PresssureOffset = new System.Windows.Forms.NumericUpDown();
            label12 = new System.Windows.Forms.Label();
            groupBoxModbusProtocol = new System.Windows.Forms.GroupBox();
            comboBoxDeviceFrameType = new System.Windows.Forms.ComboBox();
            comboBoxDeviceBaudRate = new System.Windows.Forms.ComboBox();
            buttonSettingApply = new System.Windows.Forms.Button();
            label27 = new System.Windows.Forms.Label();
            label25 = new System.Windows.Forms.Label();
            numericUpDownDeviceID = new System.Windows.Forms.NumericUpDown();
            label23 = new System.Windows.Forms.Label();
            tabPageInterpolation = new System.Windows.Forms.TabPage();
            groupBox4 = new System.Windows.Forms.GroupBox();
            label_Interpolation_Note = new System.Windows.Forms.Label();
            label_Interpolation_Unit = new System.Windows.Forms.Label();
            buttonWrite_Interpolation = new System.Windows.Forms.Button();
            textBoxFLstd = new System.Windows.Forms.TextBox();
            label46 = new System.Windows.Forms.Label();
            groupBox2 = new System.Windows.Forms.GroupBox();
            buttonInterpolation_Write = new System.Windows.Forms.Button();
            buttonInterpolation_ClearAll = new System.Windows.Forms.Button();
            buttonInterpolation_Delete = new System.Windows.Forms.Button();
            dataGridViewInterpolation = new System.Windows.Forms.DataGridView();
            tabPageInfo = new System.Windows.Forms.TabPage();
            labelHwAsmVersion = new System.Windows.Forms.Label();
            labelVersionHwAsm = new System.Windows.Forms.Label();
            labelInfo_SensorType = new System.Windows.Forms.Label();
            labelInfo_SensorType_Title = new System.Windows.Forms.Label();
            labelInfo_Multiple = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            label_Information_Unit_Offset = new System.Windows.Forms.Label();
            label_Information_Unit = new System.Windows.Forms.Label();
            labelInfo_OUT1_Current = new System.Windows.Forms.Label();
            labelInfo_OUT1_Voltage = new System.Windows.Forms.Label();
            labelInfo_Curr_Title = new System.Windows.Forms.Label();
            labelInfo_Volt_Title = new System.Windows.Forms.Label();
            labelInfo_OUT1_Title = new System.Windows.Forms.Label();
            labelInfo_DAC_Title = new System.Windows.Forms.Label();
            labelInfo_Upper_Pressure = new System.Windows.Forms.Label();
            label33 = new System.Windows.Forms.Label();
            labelInfo_Lower_Pressure = new System.Windows.Forms.Label();
            label32 = new System.Windows.Forms.Label();
            label30 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            buttonInfo_Write = new System.Windows.Forms.Button();
            buttonInfo_Open = new System.Windows.Forms.Button();
            label39 = new System.Windows.Forms.Label();
            label38 = new System.Windows.Forms.Label();
            labelInfo_SensorTypeLabel = new System.Windows.Forms.Label();
            labelInfo_Date = new System.Windows.Forms.Label();
            label48 = new System.Windows.Forms.Label();
            labelInfo_ModelName = new System.Windows.Forms.Label();
            label24 = new System.Windows.Forms.Label();
            labelInfo_SerialNo = new System.Windows.Forms.Label();
            label28 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            labelInfo_FlowOffset = new System.Windows.Forms.Label();
            labelInfo_FwChkSum = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            labelInfo_FwVer = new System.Windows.Forms.Label();
            tabPageFactory = new System.Windows.Forms.TabPage();
            groupBox10 = new System.Windows.Forms.GroupBox();
            label41 = new System.Windows.Forms.Label();
            comboBoxDelayAC = new System.Windows.Forms.ComboBox();
            buttonAC_enable = new PressButton();
            label40 = new System.Windows.Forms.Label();
            comboBoxPortAC_CA71 = new System.Windows.Forms.ComboBox();
            groupBox9 = new System.Windows.Forms.GroupBox();
            buttonWrite_LowCut = new System.Windows.Forms.Button();
            label36 = new System.Windows.Forms.Label();
            numericUpDown_Factory_PresssureLowCut = new System.Windows.Forms.NumericUpDown();
            groupBox6 = new System.Windows.Forms.GroupBox();
            OriginalDataGrid = new System.Windows.Forms.DataGridView();
            groupBox5 = new System.Windows.Forms.GroupBox();
            label_Factory_Unit = new System.Windows.Forms.Label();
            button_Clear_All = new System.Windows.Forms.Button();
            button_delete_Data = new System.Windows.Forms.Button();
            textBoxPressure = new System.Windows.Forms.TextBox();
            label11 = new System.Windows.Forms.Label();
            button_Write_Data = new System.Windows.Forms.Button();
            buttonSET_MNF_Mode = new System.Windows.Forms.Button();
            buttonMNF_Done = new System.Windows.Forms.Button();
            buttonAll_Recall = new System.Windows.Forms.Button();
            buttonAll_Backup = new System.Windows.Forms.Button();
            groupBox1 = new System.Windows.Forms.GroupBox();
            buttonAnalogOutputCalib = new System.Windows.Forms.Button();
            buttonAnalogOutputCalibPoint = new System.Windows.Forms.Button();
            labelAnalogOutputUnit = new System.Windows.Forms.Label();
            textBoxAnalogOutput = new System.Windows.Forms.TextBox();
            buttonCh2Curr = new System.Windows.Forms.Button();
            buttonCh2Volt = new System.Windows.Forms.Button();
            buttonCh1Curr = new System.Windows.Forms.Button();
            buttonCh1Volt = new System.Windows.Forms.Button();
            labelAnalogOutput = new System.Windows.Forms.Label();
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            toolStripStatusLabelCtrl = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabelUnit = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabelMb = new System.Windows.Forms.ToolStripStatusLabel();
            timerDisplay = new System.Windows.Forms.Timer(components);
            menuStrip1.SuspendLayout();
            tabControlMain.SuspendLayout();
            tabPageDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Min_Scale).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Max_Scale).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBar_XZoom).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBar_YZoom).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chart1).BeginInit();
            tabPageOutput.SuspendLayout();
            groupBoxOut1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownLevelLower1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownLevelUpper1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownSwitchLower1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownSwitchUpper1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownAnalogLower1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownAnalogUpper1).BeginInit();
            tabPageSetting.SuspendLayout();
            groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownAnalogLower1_2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownAnalogUpper1_2).BeginInit();
            groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Setting_V_Area).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Setting_V_K).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Setting_V_Pair).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Setting_V_RH).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Setting_V_TM).BeginInit();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Setting_Multiple).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Setting_PresssureOffset).BeginInit();
            groupBoxModbusProtocol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownDeviceID).BeginInit();
            tabPageInterpolation.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewInterpolation).BeginInit();
            tabPageInfo.SuspendLayout();
            tabPageFactory.SuspendLayout();
            groupBox10.SuspendLayout();
            groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Factory_PresssureLowCut).BeginInit();
            groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)OriginalDataGrid).BeginInit();
            groupBox5.SuspendLayout();
            groupBox1.SuspendLayout();
            statusStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { fileToolStripMenuItem, interfaceToolStripMenuItem, aaboutToolStripMenuItem });
            resources.ApplyResources(menuStrip1, "menuStrip1");
            menuStrip1.Name = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { LogtoolStripMenuItem1, ExitToolStripMenuItem });
            resources.ApplyResources(fileToolStripMenuItem, "fileToolStripMenuItem");
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            // 
            // LogtoolStripMenuItem1
            // 
            LogtoolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ToolStripMenuItem_1_second, ToolStripMenuItem_10_seconds, ToolStripMenuItem_30_seconds, ToolStripMenuItem_1_minute, ToolStripMenuItem_10_minutes });
            LogtoolStripMenuItem1.Name = "LogtoolStripMenuItem1";
            resources.ApplyResources(LogtoolStripMenuItem1, "LogtoolStripMenuItem1");
            // 
            // ToolStripMenuItem_1_second
            // 
            ToolStripMenuItem_1_second.CheckOnClick = true;
            ToolStripMenuItem_1_second.Name = "ToolStripMenuItem_1_second";
            resources.ApplyResources(ToolStripMenuItem_1_second, "ToolStripMenuItem_1_second");
            ToolStripMenuItem_1_second.Click += new System.EventHandler(toolStripMenuItem_1_second_Click);
            // 
            // ToolStripMenuItem_10_seconds
            // 
            ToolStripMenuItem_10_seconds.Checked = true;
            ToolStripMenuItem_10_seconds.CheckOnClick = true;
            ToolStripMenuItem_10_seconds.CheckState = System.Windows.Forms.CheckState.Checked;
            ToolStripMenuItem_10_seconds.Name = "ToolStripMenuItem_10_seconds";
            resources.ApplyResources(ToolStripMenuItem_10_seconds, "ToolStripMenuItem_10_seconds");
            ToolStripMenuItem_10_seconds.Click += new System.EventHandler(ToolStripMenuItem_10_seconds_Click);
            // 
            // ToolStripMenuItem_30_seconds
            // 
            ToolStripMenuItem_30_seconds.CheckOnClick = true;
            ToolStripMenuItem_30_seconds.Name = "ToolStripMenuItem_30_seconds";
            resources.ApplyResources(ToolStripMenuItem_30_seconds, "ToolStripMenuItem_30_seconds");
            ToolStripMenuItem_30_seconds.Click += new System.EventHandler(ToolStripMenuItem_30_seconds_Click);
            // 
            // ToolStripMenuItem_1_minute
            // 
            ToolStripMenuItem_1_minute.CheckOnClick = true;
            ToolStripMenuItem_1_minute.Name = "ToolStripMenuItem_1_minute";
            resources.ApplyResources(ToolStripMenuItem_1_minute, "ToolStripMenuItem_1_minute");
            ToolStripMenuItem_1_minute.Click += new System.EventHandler(ToolStripMenuItem_1_minute_Click);
            // 
            // ToolStripMenuItem_10_minutes
            // 
            ToolStripMenuItem_10_minutes.CheckOnClick = true;
            ToolStripMenuItem_10_minutes.Name = "ToolStripMenuItem_10_minutes";
            resources.ApplyResources(ToolStripMenuItem_10_minutes, "ToolStripMenuItem_10_minutes");
            ToolStripMenuItem_10_minutes.Click += new System.EventHandler(ToolStripMenuItem_10_minutes_Click);
            // 
            // ExitToolStripMenuItem
            // 
            ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
            resources.ApplyResources(ExitToolStripMenuItem, "ExitToolStripMenuItem");
            ExitToolStripMenuItem.Click += new System.EventHandler(ExitToolStripMenuItem_Click);
            // 
            // interfaceToolStripMenuItem
            // 
            interfaceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { openToolStripMenuItem, configToolStripMenuItem });
            resources.ApplyResources(interfaceToolStripMenuItem, "interfaceToolStripMenuItem");
            interfaceToolStripMenuItem.Name = "interfaceToolStripMenuItem";
            // 
            // openToolStripMenuItem
            // 
            openToolStripMenuItem.Name = "openToolStripMenuItem";
            resources.ApplyResources(openToolStripMenuItem, "openToolStripMenuItem");
            openToolStripMenuItem.Click += new System.EventHandler(openToolStripMenuItem_Click);
            // 
            // configToolStripMenuItem
            // 
            configToolStripMenuItem.Name = "configToolStripMenuItem";
            resources.ApplyResources(configToolStripMenuItem, "configToolStripMenuItem");
            configToolStripMenuItem.Click += new System.EventHandler(configToolStripMenuItem_Click);
            // 
            // aaboutToolStripMenuItem
            // 
            resources.ApplyResources(aaboutToolStripMenuItem, "aaboutToolStripMenuItem");
            aaboutToolStripMenuItem.Name = "aaboutToolStripMenuItem";
            aaboutToolStripMenuItem.Click += new System.EventHandler(aaboutToolStripMenuItem_Click);
            // 
            // tabControlMain
            // 
            tabControlMain.Controls.Add(tabPageDisplay);
            tabControlMain.Controls.Add(tabPageOutput);
            tabControlMain.Controls.Add(tabPageSetting);
            tabControlMain.Controls.Add(tabPageInterpolation);
            tabControlMain.Controls.Add(tabPageInfo);
            tabControlMain.Controls.Add(tabPageFactory);
            resources.ApplyResources(tabControlMain, "tabControlMain");
            tabControlMain.Name = "tabControlMain";
            tabControlMain.SelectedIndex = 0;
            tabControlMain.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(tabControlMain_Selecting);
            tabControlMain.Selected += new System.Windows.Forms.TabControlEventHandler(tabControlMain_Selected);
            tabControlMain.Deselected += new System.Windows.Forms.TabControlEventHandler(tabControlMain_Deselected);
            // 
            // tabPageDisplay
            // 
            tabPageDisplay.Controls.Add(button1);
            tabPageDisplay.Controls.Add(buttonClear);
            tabPageDisplay.Controls.Add(buttonExport);
            tabPageDisplay.Controls.Add(buttonLog);
            tabPageDisplay.Controls.Add(numericUpDown_Min_Scale);
            tabPageDisplay.Controls.Add(numericUpDown_Max_Scale);
            tabPageDisplay.Controls.Add(label_YZoom);
            tabPageDisplay.Controls.Add(label_XZoom);
            tabPageDisplay.Controls.Add(trackBar_XZoom);
            tabPageDisplay.Controls.Add(trackBar_YZoom);
            tabPageDisplay.Controls.Add(chart1);
            tabPageDisplay.Controls.Add(comboBoxCh1Unit);
            tabPageDisplay.Controls.Add(labelValue1);
            tabPageDisplay.Controls.Add(labelQuantity1);
            resources.ApplyResources(tabPageDisplay, "tabPageDisplay");
            tabPageDisplay.Name = "tabPageDisplay";
            tabPageDisplay.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            resources.ApplyResources(button1, "button1");
            button1.Name = "button1";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(button1_Click);
            // 
            // buttonClear
            // 
            resources.ApplyResources(buttonClear, "buttonClear");
            buttonClear.Name = "buttonClear";
            buttonClear.UseVisualStyleBackColor = true;
            buttonClear.Click += new System.EventHandler(buttonClear_Click);
            // 
            // buttonExport
            // 
            resources.ApplyResources(buttonExport, "buttonExport");
            buttonExport.Name = "buttonExport";
            buttonExport.UseVisualStyleBackColor = true;
            buttonExport.Click += new System.EventHandler(buttonExport_Click);
            // 
            // buttonLog
            // 
            resources.ApplyResources(buttonLog, "buttonLog");
            buttonLog.Name = "buttonLog";
            buttonLog.UseVisualStyleBackColor = true;
            buttonLog.Click += new System.EventHandler(button_Log_Click);
            // 
            // numericUpDown_Min_Scale
            // 
            numericUpDown_Min_Scale.DecimalPlaces = 1;
            resources.ApplyResources(numericUpDown_Min_Scale, "numericUpDown_Min_Scale");
            numericUpDown_Min_Scale.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            numericUpDown_Min_Scale.Maximum = new decimal(new int[] { 1410065407, 2, 0, 0 });
            numericUpDown_Min_Scale.Minimum = new decimal(new int[] { 1410065407, 2, 0, -2147483648 });
            numericUpDown_Min_Scale.Name = "numericUpDown_Min_Scale";
            numericUpDown_Min_Scale.ValueChanged += new System.EventHandler(numericUpDown_Min_Scale_ValueChanged);
            // 
            // numericUpDown_Max_Scale
            // 
            numericUpDown_Max_Scale.DecimalPlaces = 1;
            resources.ApplyResources(numericUpDown_Max_Scale, "numericUpDown_Max_Scale");
            numericUpDown_Max_Scale.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            numericUpDown_Max_Scale.Maximum = new decimal(new int[] { 1410065407, 2, 0, 0 });
            numericUpDown_Max_Scale.Minimum = new decimal(new int[] { 1410065407, 2, 0, -2147483648 });
            numericUpDown_Max_Scale.Name = "numericUpDown_Max_Scale";
            numericUpDown_Max_Scale.Value = new decimal(new int[] { 100, 0, 0, 0 });
            numericUpDown_Max_Scale.ValueChanged += new System.EventHandler(numericUpDown_Max_Scale_ValueChanged);
            // 
            // label_YZoom
            // 
            resources.ApplyResources(label_YZoom, "label_YZoom");
            label_YZoom.BackColor = System.Drawing.SystemColors.Control;
            label_YZoom.Name = "label_YZoom";
            // 
            // label_XZoom
            // 
            resources.ApplyResources(label_XZoom, "label_XZoom");
            label_XZoom.BackColor = System.Drawing.SystemColors.Control;
            label_XZoom.Name = "label_XZoom";
            // 
            // trackBar_XZoom
            // 
            resources.ApplyResources(trackBar_XZoom, "trackBar_XZoom");
            trackBar_XZoom.Name = "trackBar_XZoom";
            trackBar_XZoom.Value = 3;
            trackBar_XZoom.ValueChanged += new System.EventHandler(trackBar_XZoom_ValueChanged);
            // 
            // trackBar_YZoom
            // 
            resources.ApplyResources(trackBar_YZoom, "trackBar_YZoom");
            trackBar_YZoom.Maximum = 2;
            trackBar_YZoom.Name = "trackBar_YZoom";
            trackBar_YZoom.Value = 1;
            trackBar_YZoom.ValueChanged += new System.EventHandler(trackBar_YZoom_ValueChanged);
            // 
            // chart1
            // 
            chart1.BackColor = System.Drawing.Color.Gainsboro;
            chartArea1.AxisX.Interval = 10D;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.MajorTickMark.Enabled = false;
            chartArea1.AxisX.Maximum = 61D;
            chartArea1.AxisX.Minimum = 1D;
            chartArea1.AxisX.ScaleView.MinSize = 1D;
            chartArea1.AxisX.ScaleView.Position = 1D;
            chartArea1.AxisX.ScrollBar.BackColor = System.Drawing.Color.Gainsboro;
            chartArea1.AxisX.ScrollBar.ButtonColor = System.Drawing.Color.DimGray;
            chartArea1.AxisX.ScrollBar.LineColor = System.Drawing.Color.Black;
            chartArea1.AxisX.Title = "Time";
            chartArea1.AxisY.Interval = 10D;
            chartArea1.AxisY.LabelStyle.ForeColor = System.Drawing.Color.Blue;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Blue;
            chartArea1.AxisY.MajorTickMark.Enabled = false;
            chartArea1.AxisY.Maximum = 100D;
            chartArea1.AxisY.Minimum = 0D;
            chartArea1.AxisY.Title = "Out1";
            chartArea1.AxisY2.Interval = 10D;
            chartArea1.AxisY2.LabelStyle.ForeColor = System.Drawing.Color.Green;
            chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.Green;
            chartArea1.AxisY2.MajorTickMark.Enabled = false;
            chartArea1.AxisY2.Maximum = 100D;
            chartArea1.AxisY2.Minimum = 0D;
            chartArea1.AxisY2.Title = "Out2";
            chartArea1.BackColor = System.Drawing.Color.White;
            chartArea1.CursorX.Interval = 0.01D;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorY.Interval = 0.01D;
            chartArea1.CursorY.IsUserEnabled = true;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.Name = "ChartArea1";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 90F;
            chartArea1.Position.Width = 94F;
            chartArea1.Position.X = 3F;
            chartArea1.Position.Y = 3F;
            chart1.ChartAreas.Add(chartArea1);
            legend1.BackColor = System.Drawing.Color.Gainsboro;
            legend1.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
            legend1.Name = "Legend1";
            legend1.Position.Auto = false;
            legend1.Position.Height = 7.100592F;
            legend1.Position.Width = 20F;
            legend1.Position.Y = 92F;
            legend1.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold);
            chart1.Legends.Add(legend1);
            resources.ApplyResources(chart1, "chart1");
            chart1.Name = "chart1";
            series1.BorderWidth = 2;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series1.Color = System.Drawing.Color.Blue;
            series1.Legend = "Legend1";
            series1.Name = "Out1";
            chart1.Series.Add(series1);
            // 
            // comboBoxCh1Unit
            // 
            comboBoxCh1Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxCh1Unit.FormattingEnabled = true;
            resources.ApplyResources(comboBoxCh1Unit, "comboBoxCh1Unit");
            comboBoxCh1Unit.Name = "comboBoxCh1Unit";
            comboBoxCh1Unit.SelectedIndexChanged += new System.EventHandler(comboBoxCh1Unit_SelectedIndexChanged);
            // 
            // labelValue1
            // 
            resources.ApplyResources(labelValue1, "labelValue1");
            labelValue1.Name = "labelValue1";
            // 
            // labelQuantity1
            // 
            resources.ApplyResources(labelQuantity1, "labelQuantity1");
            labelQuantity1.Name = "labelQuantity1";
            // 
            // tabPageOutput
            // 
            tabPageOutput.Controls.Add(label_p2v_lower);
            tabPageOutput.Controls.Add(label_p2v_upper);
            tabPageOutput.Controls.Add(groupBoxOut1);
            resources.ApplyResources(tabPageOutput, "tabPageOutput");
            tabPageOutput.Name = "tabPageOutput";
            tabPageOutput.UseVisualStyleBackColor = true;
            // 
            // label_p2v_lower
            // 
            resources.ApplyResources(label_p2v_lower, "label_p2v_lower");
            label_p2v_lower.Name = "label_p2v_lower";
            // 
            // label_p2v_upper
            // 
            resources.ApplyResources(label_p2v_upper, "label_p2v_upper");
            label_p2v_upper.Name = "label_p2v_upper";
            // 
            // groupBoxOut1
            // 
            groupBoxOut1.Controls.Add(comboBoxSignal);
            groupBoxOut1.Controls.Add(label1);
            groupBoxOut1.Controls.Add(comboBoxFilter);
            groupBoxOut1.Controls.Add(numericUpDownLevelLower1);
            groupBoxOut1.Controls.Add(numericUpDownLevelUpper1);
            groupBoxOut1.Controls.Add(numericUpDownSwitchLower1);
            groupBoxOut1.Controls.Add(numericUpDownSwitchUpper1);
            groupBoxOut1.Controls.Add(numericUpDownAnalogLower1);
            groupBoxOut1.Controls.Add(numericUpDownAnalogUpper1);
            groupBoxOut1.Controls.Add(buttonOutputApply1);
            groupBoxOut1.Controls.Add(label10);
            groupBoxOut1.Controls.Add(label9);
            groupBoxOut1.Controls.Add(label8);
            groupBoxOut1.Controls.Add(label7);
            groupBoxOut1.Controls.Add(label6);
            groupBoxOut1.Controls.Add(label5);
            groupBoxOut1.Controls.Add(label4);
            groupBoxOut1.Controls.Add(checkBoxAlarmEnable1);
            groupBoxOut1.Controls.Add(comboBoxAnalogRange1);
            groupBoxOut1.Controls.Add(radioButtonCurr1);
            groupBoxOut1.Controls.Add(radioButtonVolt1);
            groupBoxOut1.Controls.Add(label3);
            groupBoxOut1.Controls.Add(label2);
            groupBoxOut1.Controls.Add(comboBoxQuantity1);
            resources.ApplyResources(groupBoxOut1, "groupBoxOut1");
            groupBoxOut1.Name = "groupBoxOut1";
            groupBoxOut1.TabStop = false;
            // 
            // comboBoxSignal
            // 
            comboBoxSignal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxSignal.FormattingEnabled = true;
            resources.ApplyResources(comboBoxSignal, "comboBoxSignal");
            comboBoxSignal.Name = "comboBoxSignal";
            comboBoxSignal.SelectedIndexChanged += new System.EventHandler(comboBoxSignal_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // comboBoxFilter
            // 
            comboBoxFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxFilter.FormattingEnabled = true;
            resources.ApplyResources(comboBoxFilter, "comboBoxFilter");
            comboBoxFilter.Name = "comboBoxFilter";
            // 
            // numericUpDownLevelLower1
            // 
            numericUpDownLevelLower1.DecimalPlaces = 1;
            numericUpDownLevelLower1.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            resources.ApplyResources(numericUpDownLevelLower1, "numericUpDownLevelLower1");
            numericUpDownLevelLower1.Name = "numericUpDownLevelLower1";
            // 
            // numericUpDownLevelUpper1
            // 
            numericUpDownLevelUpper1.DecimalPlaces = 1;
            numericUpDownLevelUpper1.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            resources.ApplyResources(numericUpDownLevelUpper1, "numericUpDownLevelUpper1");
            numericUpDownLevelUpper1.Name = "numericUpDownLevelUpper1";
            // 
            // numericUpDownSwitchLower1
            // 
            numericUpDownSwitchLower1.DecimalPlaces = 1;
            numericUpDownSwitchLower1.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            resources.ApplyResources(numericUpDownSwitchLower1, "numericUpDownSwitchLower1");
            numericUpDownSwitchLower1.Name = "numericUpDownSwitchLower1";
            // 
            // numericUpDownSwitchUpper1
            // 
            numericUpDownSwitchUpper1.DecimalPlaces = 1;
            numericUpDownSwitchUpper1.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            resources.ApplyResources(numericUpDownSwitchUpper1, "numericUpDownSwitchUpper1");
            numericUpDownSwitchUpper1.Name = "numericUpDownSwitchUpper1";
            // 
            // numericUpDownAnalogLower1
            // 
            numericUpDownAnalogLower1.DecimalPlaces = 3;
            numericUpDownAnalogLower1.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            resources.ApplyResources(numericUpDownAnalogLower1, "numericUpDownAnalogLower1");
            numericUpDownAnalogLower1.Name = "numericUpDownAnalogLower1";
            numericUpDownAnalogLower1.ValueChanged += new System.EventHandler(numericUpDownAnalogLower1_ValueChanged);
            // 
            // numericUpDownAnalogUpper1
            // 
            numericUpDownAnalogUpper1.DecimalPlaces = 3;
            numericUpDownAnalogUpper1.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            resources.ApplyResources(numericUpDownAnalogUpper1, "numericUpDownAnalogUpper1");
            numericUpDownAnalogUpper1.Name = "numericUpDownAnalogUpper1";
            numericUpDownAnalogUpper1.ValueChanged += new System.EventHandler(numericUpDownAnalogUpper1_ValueChanged);
            // 
            // buttonOutputApply1
            // 
            resources.ApplyResources(buttonOutputApply1, "buttonOutputApply1");
            buttonOutputApply1.Name = "buttonOutputApply1";
            buttonOutputApply1.UseVisualStyleBackColor = true;
            buttonOutputApply1.Click += new System.EventHandler(buttonOutputApply1_Click);
            // 
            // label10
            // 
            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // checkBoxAlarmEnable1
            // 
            resources.ApplyResources(checkBoxAlarmEnable1, "checkBoxAlarmEnable1");
            checkBoxAlarmEnable1.Name = "checkBoxAlarmEnable1";
            checkBoxAlarmEnable1.UseVisualStyleBackColor = true;
            checkBoxAlarmEnable1.CheckedChanged += new System.EventHandler(checkBoxAlarmEnable1_CheckedChanged);
            // 
            // comboBoxAnalogRange1
            // 
            comboBoxAnalogRange1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxAnalogRange1.FormattingEnabled = true;
            resources.ApplyResources(comboBoxAnalogRange1, "comboBoxAnalogRange1");
            comboBoxAnalogRange1.Name = "comboBoxAnalogRange1";
            comboBoxAnalogRange1.SelectedIndexChanged += new System.EventHandler(comboBoxAnalogRange1_SelectedIndexChanged);
            // 
            // radioButtonCurr1
            // 
            resources.ApplyResources(radioButtonCurr1, "radioButtonCurr1");
            radioButtonCurr1.Name = "radioButtonCurr1";
            radioButtonCurr1.UseVisualStyleBackColor = true;
            radioButtonCurr1.CheckedChanged += new System.EventHandler(radioButtonCurr1_CheckedChanged);
            // 
            // radioButtonVolt1
            // 
            resources.ApplyResources(radioButtonVolt1, "radioButtonVolt1");
            radioButtonVolt1.Name = "radioButtonVolt1";
            radioButtonVolt1.UseVisualStyleBackColor = true;
            radioButtonVolt1.CheckedChanged += new System.EventHandler(radioButtonVolt1_CheckedChanged);
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // comboBoxQuantity1
            // 
            comboBoxQuantity1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxQuantity1.FormattingEnabled = true;
            resources.ApplyResources(comboBoxQuantity1, "comboBoxQuantity1");
            comboBoxQuantity1.Name = "comboBoxQuantity1";
            comboBoxQuantity1.SelectedIndexChanged += new System.EventHandler(comboBoxQuantity1_SelectedIndexChanged);
            // 
            // tabPageSetting
            // 
            tabPageSetting.Controls.Add(groupBox8);
            tabPageSetting.Controls.Add(groupBox7);
            tabPageSetting.Controls.Add(groupBox3);
            tabPageSetting.Controls.Add(groupBoxModbusProtocol);
            resources.ApplyResources(tabPageSetting, "tabPageSetting");
            tabPageSetting.Name = "tabPageSetting";
            tabPageSetting.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            groupBox8.Controls.Add(label37);
            groupBox8.Controls.Add(comboBox_Setting_Method);
            groupBox8.Controls.Add(numericUpDownAnalogLower1_2);
            groupBox8.Controls.Add(numericUpDownAnalogUpper1_2);
            groupBox8.Controls.Add(label31);
            groupBox8.Controls.Add(label35);
            groupBox8.Controls.Add(comboBox_Setting_Disp4);
            groupBox8.Controls.Add(comboBox_Setting_Disp2);
            groupBox8.Controls.Add(label34);
            groupBox8.Controls.Add(button_Setting_Display);
            resources.ApplyResources(groupBox8, "groupBox8");
            groupBox8.Name = "groupBox8";
            groupBox8.TabStop = false;
            // 
            // label37
            // 
            resources.ApplyResources(label37, "label37");
            label37.Name = "label37";
            // 
            // comboBox_Setting_Method
            // 
            comboBox_Setting_Method.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_Setting_Method.FormattingEnabled = true;
            comboBox_Setting_Method.Items.AddRange(new object[] { resources.GetString("comboBox_Setting_Method.Items"), resources.GetString("comboBox_Setting_Method.Items1") });
            resources.ApplyResources(comboBox_Setting_Method, "comboBox_Setting_Method");
            comboBox_Setting_Method.Name = "comboBox_Setting_Method";
            comboBox_Setting_Method.SelectedIndexChanged += new System.EventHandler(comboBox_Setting_Method_SelectedIndexChanged);
            // 
            // numericUpDownAnalogLower1_2
            // 
            numericUpDownAnalogLower1_2.DecimalPlaces = 3;
            numericUpDownAnalogLower1_2.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            resources.ApplyResources(numericUpDownAnalogLower1_2, "numericUpDownAnalogLower1_2");
            numericUpDownAnalogLower1_2.Name = "numericUpDownAnalogLower1_2";
            // 
            // numericUpDownAnalogUpper1_2
            // 
            numericUpDownAnalogUpper1_2.DecimalPlaces = 3;
            numericUpDownAnalogUpper1_2.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            resources.ApplyResources(numericUpDownAnalogUpper1_2, "numericUpDownAnalogUpper1_2");
            numericUpDownAnalogUpper1_2.Name = "numericUpDownAnalogUpper1_2";
            // 
            // label31
            // 
            resources.ApplyResources(label31, "label31");
            label31.Name = "label31";
            // 
            // label35
            // 
            resources.ApplyResources(label35, "label35");
            label35.Name = "label35";
            // 
            // comboBox_Setting_Disp4
            // 
            comboBox_Setting_Disp4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_Setting_Disp4.FormattingEnabled = true;
            resources.ApplyResources(comboBox_Setting_Disp4, "comboBox_Setting_Disp4");
            comboBox_Setting_Disp4.Name = "comboBox_Setting_Disp4";
            comboBox_Setting_Disp4.SelectedIndexChanged += new System.EventHandler(comboBox_Setting_Disp4_SelectedIndexChanged);
            // 
            // comboBox_Setting_Disp2
            // 
            comboBox_Setting_Disp2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBox_Setting_Disp2.FormattingEnabled = true;
            resources.ApplyResources(comboBox_Setting_Disp2, "comboBox_Setting_Disp2");
            comboBox_Setting_Disp2.Name = "comboBox_Setting_Disp2";
            comboBox_Setting_Disp2.SelectedIndexChanged += new System.EventHandler(comboBox_Setting_Disp2_SelectedIndexChanged);
            // 
            // label34
            // 
            resources.ApplyResources(label34, "label34");
            label34.ForeColor = System.Drawing.Color.Red;
            label34.Name = "label34";
            // 
            // button_Setting_Display
            // 
            resources.ApplyResources(button_Setting_Display, "button_Setting_Display");
            button_Setting_Display.Name = "button_Setting_Display";
            button_Setting_Display.UseVisualStyleBackColor = true;
            button_Setting_Display.Click += new System.EventHandler(button_Setting_Display_Click);
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(numericUpDown_Setting_V_Area);
            groupBox7.Controls.Add(label29);
            groupBox7.Controls.Add(numericUpDown_Setting_V_K);
            groupBox7.Controls.Add(label15);
            groupBox7.Controls.Add(numericUpDown_Setting_V_Pair);
            groupBox7.Controls.Add(label26);
            groupBox7.Controls.Add(numericUpDown_Setting_V_RH);
            groupBox7.Controls.Add(label18);
            groupBox7.Controls.Add(label17);
            groupBox7.Controls.Add(button_Setting_V_Params);
            groupBox7.Controls.Add(numericUpDown_Setting_V_TM);
            groupBox7.Controls.Add(label19);
            resources.ApplyResources(groupBox7, "groupBox7");
            groupBox7.Name = "groupBox7";
            groupBox7.TabStop = false;
            // 
            // numericUpDown_Setting_V_Area
            // 
            numericUpDown_Setting_V_Area.DecimalPlaces = 4;
            numericUpDown_Setting_V_Area.Increment = new decimal(new int[] { 1, 0, 0, 262144 });
            resources.ApplyResources(numericUpDown_Setting_V_Area, "numericUpDown_Setting_V_Area");
            numericUpDown_Setting_V_Area.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            numericUpDown_Setting_V_Area.Minimum = new decimal(new int[] { 1, 0, 0, 262144 });
            numericUpDown_Setting_V_Area.Name = "numericUpDown_Setting_V_Area";
            numericUpDown_Setting_V_Area.Value = new decimal(new int[] { 98, 0, 0, 131072 });
            // 
            // label29
            // 
            resources.ApplyResources(label29, "label29");
            label29.Name = "label29";
            // 
            // numericUpDown_Setting_V_K
            // 
            numericUpDown_Setting_V_K.DecimalPlaces = 4;
            numericUpDown_Setting_V_K.Increment = new decimal(new int[] { 1, 0, 0, 262144 });
            resources.ApplyResources(numericUpDown_Setting_V_K, "numericUpDown_Setting_V_K");
            numericUpDown_Setting_V_K.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            numericUpDown_Setting_V_K.Minimum = new decimal(new int[] { 1, 0, 0, 262144 });
            numericUpDown_Setting_V_K.Name = "numericUpDown_Setting_V_K";
            numericUpDown_Setting_V_K.Value = new decimal(new int[] { 98, 0, 0, 131072 });
            // 
            // label15
            // 
            resources.ApplyResources(label15, "label15");
            label15.Name = "label15";
            // 
            // numericUpDown_Setting_V_Pair
            // 
            numericUpDown_Setting_V_Pair.DecimalPlaces = 2;
            numericUpDown_Setting_V_Pair.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            resources.ApplyResources(numericUpDown_Setting_V_Pair, "numericUpDown_Setting_V_Pair");
            numericUpDown_Setting_V_Pair.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            numericUpDown_Setting_V_Pair.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            numericUpDown_Setting_V_Pair.Name = "numericUpDown_Setting_V_Pair";
            numericUpDown_Setting_V_Pair.Value = new decimal(new int[] { 101325, 0, 0, 131072 });
            // 
            // label26
            // 
            resources.ApplyResources(label26, "label26");
            label26.Name = "label26";
            // 
            // numericUpDown_Setting_V_RH
            // 
            numericUpDown_Setting_V_RH.DecimalPlaces = 2;
            numericUpDown_Setting_V_RH.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            resources.ApplyResources(numericUpDown_Setting_V_RH, "numericUpDown_Setting_V_RH");
            numericUpDown_Setting_V_RH.Name = "numericUpDown_Setting_V_RH";
            numericUpDown_Setting_V_RH.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // label18
            // 
            resources.ApplyResources(label18, "label18");
            label18.Name = "label18";
            // 
            // label17
            // 
            resources.ApplyResources(label17, "label17");
            label17.ForeColor = System.Drawing.Color.Red;
            label17.Name = "label17";
            // 
            // button_Setting_V_Params
            // 
            resources.ApplyResources(button_Setting_V_Params, "button_Setting_V_Params");
            button_Setting_V_Params.Name = "button_Setting_V_Params";
            button_Setting_V_Params.UseVisualStyleBackColor = true;
            button_Setting_V_Params.Click += new System.EventHandler(button_Setting_V_Params_Click);
            // 
            // numericUpDown_Setting_V_TM
            // 
            numericUpDown_Setting_V_TM.DecimalPlaces = 2;
            numericUpDown_Setting_V_TM.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            resources.ApplyResources(numericUpDown_Setting_V_TM, "numericUpDown_Setting_V_TM");
            numericUpDown_Setting_V_TM.Maximum = new decimal(new int[] { 32767, 0, 0, 131072 });
            numericUpDown_Setting_V_TM.Minimum = new decimal(new int[] { 32768, 0, 0, -2147352576 });
            numericUpDown_Setting_V_TM.Name = "numericUpDown_Setting_V_TM";
            numericUpDown_Setting_V_TM.Value = new decimal(new int[] { 25, 0, 0, 0 });
            // 
            // label19
            // 
            resources.ApplyResources(label19, "label19");
            label19.Name = "label19";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(numericUpDown_Setting_Multiple);
            groupBox3.Controls.Add(label16);
            groupBox3.Controls.Add(label_Setting_Note);
            groupBox3.Controls.Add(button_Setting_Offset);
            groupBox3.Controls.Add(label_Setting_Unit);
            groupBox3.Controls.Add(numericUpDown_Setting_PresssureOffset);
            groupBox3.Controls.Add(label12);
            resources.ApplyResources(groupBox3, "groupBox3");
            groupBox3.Name = "groupBox3";
            groupBox3.TabStop = false;
            // 
            // numericUpDown_Setting_Multiple
            // 
            numericUpDown_Setting_Multiple.DecimalPlaces = 2;
            numericUpDown_Setting_Multiple.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            resources.ApplyResources(numericUpDown_Setting_Multiple, "numericUpDown_Setting_Multiple");
            numericUpDown_Setting_Multiple.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            numericUpDown_Setting_Multiple.Name = "numericUpDown_Setting_Multiple";
            numericUpDown_Setting_Multiple.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label16
            // 
            resources.ApplyResources(label16, "label16");
            label16.Name = "label16";
            // 
            // label_Setting_Note
            // 
            resources.ApplyResources(label_Setting_Note, "label_Setting_Note");
            label_Setting_Note.ForeColor = System.Drawing.Color.Red;
            label_Setting_Note.Name = "label_Setting_Note";
            // 
            // button_Setting_Offset
            // 
            resources.ApplyResources(button_Setting_Offset, "button_Setting_Offset");
            button_Setting_Offset.Name = "button_Setting_Offset";
            button_Setting_Offset.StateTimeIntervalMs = 2000;
            button_Setting_Offset.Click += new System.EventHandler(button_Setting_Offset_Click);
            // 
            // label_Setting_Unit
            // 
            resources.ApplyResources(label_Setting_Unit, "label_Setting_Unit");
            label_Setting_Unit.Name = "label_Setting_Unit";
            // 
            // numericUpDown_Setting_PresssureOffset
            // 
            numericUpDown_Setting_PresssureOffset.DecimalPlaces = 3;
            numericUpDown_Setting_PresssureOffset.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            resources.ApplyResources(numericUpDown_Setting_PresssureOffset, "numericUpDown_Setting_PresssureOffset");
            numericUpDown_Setting_PresssureOffset.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            numericUpDown_Setting_PresssureOffset.Minimum = new decimal(new int[] { 2000, 0, 0, -2147483648 });
            numericUpDown_Setting_PresssureOffset.Name = "numericUpDown_Setting_PresssureOffset";
            // 
            // label12
            // 
            resources.ApplyResources(label12, "label12");
            label12.Name = "label12";
            // 
            // groupBoxModbusProtocol
            // 
            groupBoxModbusProtocol.Controls.Add(comboBoxDeviceFrameType);
            groupBoxModbusProtocol.Controls.Add(comboBoxDeviceBaudRate);
            groupBoxModbusProtocol.Controls.Add(buttonSettingApply);
            groupBoxModbusProtocol.Controls.Add(label27);
            groupBoxModbusProtocol.Controls.Add(label25);
            groupBoxModbusProtocol.Controls.Add(numericUpDownDeviceID);
            groupBoxModbusProtocol.Controls.Add(label23);
            resources.ApplyResources(groupBoxModbusProtocol, "groupBoxModbusProtocol");
            groupBoxModbusProtocol.Name = "groupBoxModbusProtocol";
            groupBoxModbusProtocol.TabStop = false;
            // 
            // comboBoxDeviceFrameType
            // 
            comboBoxDeviceFrameType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxDeviceFrameType.FormattingEnabled = true;
            resources.ApplyResources(comboBoxDeviceFrameType, "comboBoxDeviceFrameType");
            comboBoxDeviceFrameType.Name = "comboBoxDeviceFrameType";
            // 
            // comboBoxDeviceBaudRate
            // 
            comboBoxDeviceBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxDeviceBaudRate.FormattingEnabled = true;
            resources.ApplyResources(comboBoxDeviceBaudRate, "comboBoxDeviceBaudRate");
            comboBoxDeviceBaudRate.Name = "comboBoxDeviceBaudRate";
            // 
            // buttonSettingApply
            // 
            resources.ApplyResources(buttonSettingApply, "buttonSettingApply");
            buttonSettingApply.Name = "buttonSettingApply";
            buttonSettingApply.UseVisualStyleBackColor = true;
            buttonSettingApply.Click += new System.EventHandler(buttonSettingApply_Click);
            // 
            // label27
            // 
            resources.ApplyResources(label27, "label27");
            label27.Name = "label27";
            // 
            // label25
            // 
            resources.ApplyResources(label25, "label25");
            label25.Name = "label25";
            // 
            // numericUpDownDeviceID
            // 
            resources.ApplyResources(numericUpDownDeviceID, "numericUpDownDeviceID");
            numericUpDownDeviceID.Maximum = new decimal(new int[] { 247, 0, 0, 0 });
            numericUpDownDeviceID.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownDeviceID.Name = "numericUpDownDeviceID";
            numericUpDownDeviceID.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label23
            // 
            resources.ApplyResources(label23, "label23");
            label23.Name = "label23";
            // 
            // tabPageInterpolation
            // 
            tabPageInterpolation.Controls.Add(groupBox4);
            tabPageInterpolation.Controls.Add(groupBox2);
            resources.ApplyResources(tabPageInterpolation, "tabPageInterpolation");
            tabPageInterpolation.Name = "tabPageInterpolation";
            tabPageInterpolation.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(label_Interpolation_Note);
            groupBox4.Controls.Add(label_Interpolation_Unit);
            groupBox4.Controls.Add(buttonWrite_Interpolation);
            groupBox4.Controls.Add(textBoxFLstd);
            groupBox4.Controls.Add(label46);
            resources.ApplyResources(groupBox4, "groupBox4");
            groupBox4.Name = "groupBox4";
            groupBox4.TabStop = false;
            // 
            // label_Interpolation_Note
            // 
            resources.ApplyResources(label_Interpolation_Note, "label_Interpolation_Note");
            label_Interpolation_Note.ForeColor = System.Drawing.Color.Red;
            label_Interpolation_Note.Name = "label_Interpolation_Note";
            // 
            // label_Interpolation_Unit
            // 
            resources.ApplyResources(label_Interpolation_Unit, "label_Interpolation_Unit");
            label_Interpolation_Unit.Name = "label_Interpolation_Unit";
            // 
            // buttonWrite_Interpolation
            // 
            resources.ApplyResources(buttonWrite_Interpolation, "buttonWrite_Interpolation");
            buttonWrite_Interpolation.Name = "buttonWrite_Interpolation";
            buttonWrite_Interpolation.UseVisualStyleBackColor = true;
            buttonWrite_Interpolation.Click += new System.EventHandler(buttonWrite_Interpolation_Click);
            // 
            // textBoxFLstd
            // 
            textBoxFLstd.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(textBoxFLstd, "textBoxFLstd");
            textBoxFLstd.Name = "textBoxFLstd";
            textBoxFLstd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBoxFLstd_KeyPress);
            // 
            // label46
            // 
            resources.ApplyResources(label46, "label46");
            label46.Name = "label46";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(buttonInterpolation_Write);
            groupBox2.Controls.Add(buttonInterpolation_ClearAll);
            groupBox2.Controls.Add(buttonInterpolation_Delete);
            groupBox2.Controls.Add(dataGridViewInterpolation);
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // buttonInterpolation_Write
            // 
            resources.ApplyResources(buttonInterpolation_Write, "buttonInterpolation_Write");
            buttonInterpolation_Write.Name = "buttonInterpolation_Write";
            buttonInterpolation_Write.UseVisualStyleBackColor = true;
            buttonInterpolation_Write.Click += new System.EventHandler(buttonInterpolation_Write_Click);
            // 
            // buttonInterpolation_ClearAll
            // 
            resources.ApplyResources(buttonInterpolation_ClearAll, "buttonInterpolation_ClearAll");
            buttonInterpolation_ClearAll.Name = "buttonInterpolation_ClearAll";
            buttonInterpolation_ClearAll.UseVisualStyleBackColor = true;
            buttonInterpolation_ClearAll.Click += new System.EventHandler(buttonInterpolation_ClearAll_Click);
            // 
            // buttonInterpolation_Delete
            // 
            resources.ApplyResources(buttonInterpolation_Delete, "buttonInterpolation_Delete");
            buttonInterpolation_Delete.Name = "buttonInterpolation_Delete";
            buttonInterpolation_Delete.UseVisualStyleBackColor = true;
            buttonInterpolation_Delete.Click += new System.EventHandler(buttonInterpolation_Delete_Click);
            // 
            // dataGridViewInterpolation
            // 
            dataGridViewInterpolation.AllowUserToAddRows = false;
            dataGridViewInterpolation.AllowUserToDeleteRows = false;
            dataGridViewInterpolation.AllowUserToResizeColumns = false;
            dataGridViewInterpolation.AllowUserToResizeRows = false;
            dataGridViewInterpolation.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            resources.ApplyResources(dataGridViewInterpolation, "dataGridViewInterpolation");
            dataGridViewInterpolation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewInterpolation.Name = "dataGridViewInterpolation";
            dataGridViewInterpolation.ReadOnly = true;
            dataGridViewInterpolation.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            dataGridViewInterpolation.RowTemplate.Height = 24;
            dataGridViewInterpolation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridViewInterpolation.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(dataGridViewInterpolation_CellClick);
            // 
            // tabPageInfo
            // 
            tabPageInfo.Controls.Add(labelHwAsmVersion);
            tabPageInfo.Controls.Add(labelVersionHwAsm);
            tabPageInfo.Controls.Add(labelInfo_SensorType);
            tabPageInfo.Controls.Add(labelInfo_SensorType_Title);
            tabPageInfo.Controls.Add(labelInfo_Multiple);
            tabPageInfo.Controls.Add(label14);
            tabPageInfo.Controls.Add(label13);
            tabPageInfo.Controls.Add(label_Information_Unit_Offset);
            tabPageInfo.Controls.Add(label_Information_Unit);
            tabPageInfo.Controls.Add(labelInfo_OUT1_Current);
            tabPageInfo.Controls.Add(labelInfo_OUT1_Voltage);
            tabPageInfo.Controls.Add(labelInfo_Curr_Title);
            tabPageInfo.Controls.Add(labelInfo_Volt_Title);
            tabPageInfo.Controls.Add(labelInfo_OUT1_Title);
            tabPageInfo.Controls.Add(labelInfo_DAC_Title);
            tabPageInfo.Controls.Add(labelInfo_Upper_Pressure);
            tabPageInfo.Controls.Add(label33);
            tabPageInfo.Controls.Add(labelInfo_Lower_Pressure);
            tabPageInfo.Controls.Add(label32);
            tabPageInfo.Controls.Add(label30);
            tabPageInfo.Controls.Add(label20);
            tabPageInfo.Controls.Add(buttonInfo_Write);
            tabPageInfo.Controls.Add(buttonInfo_Open);
            tabPageInfo.Controls.Add(label39);
            tabPageInfo.Controls.Add(label38);
            tabPageInfo.Controls.Add(labelInfo_SensorTypeLabel);
            tabPageInfo.Controls.Add(labelInfo_Date);
            tabPageInfo.Controls.Add(label48);
            tabPageInfo.Controls.Add(labelInfo_ModelName);
            tabPageInfo.Controls.Add(label24);
            tabPageInfo.Controls.Add(labelInfo_SerialNo);
            tabPageInfo.Controls.Add(label28);
            tabPageInfo.Controls.Add(label22);
            tabPageInfo.Controls.Add(labelInfo_FlowOffset);
            tabPageInfo.Controls.Add(labelInfo_FwChkSum);
            tabPageInfo.Controls.Add(label21);
            tabPageInfo.Controls.Add(labelInfo_FwVer);
            resources.ApplyResources(tabPageInfo, "tabPageInfo");
            tabPageInfo.Name = "tabPageInfo";
            tabPageInfo.UseVisualStyleBackColor = true;
            // 
            // labelHwAsmVersion
            // 
            resources.ApplyResources(labelHwAsmVersion, "labelHwAsmVersion");
            labelHwAsmVersion.Name = "labelHwAsmVersion";
            // 
            // labelVersionHwAsm
            // 
            resources.ApplyResources(labelVersionHwAsm, "labelVersionHwAsm");
            labelVersionHwAsm.BackColor = System.Drawing.Color.WhiteSmoke;
            labelVersionHwAsm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            labelVersionHwAsm.Name = "labelVersionHwAsm";
            // 
            // labelInfo_SensorType
            // 
            resources.ApplyResources(labelInfo_SensorType, "labelInfo_SensorType");
            labelInfo_SensorType.Name = "labelInfo_SensorType";
            // 
            // labelInfo_SensorType_Title
            // 
            resources.ApplyResources(labelInfo_SensorType_Title, "labelInfo_SensorType_Title");
            labelInfo_SensorType_Title.Name = "labelInfo_SensorType_Title";
            // 
            // labelInfo_Multiple
            // 
            resources.ApplyResources(labelInfo_Multiple, "labelInfo_Multiple");
            labelInfo_Multiple.BackColor = System.Drawing.Color.WhiteSmoke;
            labelInfo_Multiple.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            labelInfo_Multiple.Name = "labelInfo_Multiple";
            // 
            // label14
            // 
            resources.ApplyResources(label14, "label14");
            label14.Name = "label14";
            // 
            // label13
            // 
            resources.ApplyResources(label13, "label13");
            label13.Name = "label13";
            // 
            // label_Information_Unit_Offset
            // 
            resources.ApplyResources(label_Information_Unit_Offset, "label_Information_Unit_Offset");
            label_Information_Unit_Offset.Name = "label_Information_Unit_Offset";
            // 
            // label_Information_Unit
            // 
            resources.ApplyResources(label_Information_Unit, "label_Information_Unit");
            label_Information_Unit.Name = "label_Information_Unit";
            // 
            // labelInfo_OUT1_Current
            // 
            resources.ApplyResources(labelInfo_OUT1_Current, "labelInfo_OUT1_Current");
            labelInfo_OUT1_Current.BackColor = System.Drawing.Color.WhiteSmoke;
            labelInfo_OUT1_Current.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            labelInfo_OUT1_Current.Name = "labelInfo_OUT1_Current";
            // 
            // labelInfo_OUT1_Voltage
            // 
            resources.ApplyResources(labelInfo_OUT1_Voltage, "labelInfo_OUT1_Voltage");
            labelInfo_OUT1_Voltage.BackColor = System.Drawing.Color.WhiteSmoke;
            labelInfo_OUT1_Voltage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            labelInfo_OUT1_Voltage.Name = "labelInfo_OUT1_Voltage";
            // 
            // labelInfo_Curr_Title
            // 
            resources.ApplyResources(labelInfo_Curr_Title, "labelInfo_Curr_Title");
            labelInfo_Curr_Title.Name = "labelInfo_Curr_Title";
            // 
            // labelInfo_Volt_Title
            // 
            resources.ApplyResources(labelInfo_Volt_Title, "labelInfo_Volt_Title");
            labelInfo_Volt_Title.Name = "labelInfo_Volt_Title";
            // 
            // labelInfo_OUT1_Title
            // 
            resources.ApplyResources(labelInfo_OUT1_Title, "labelInfo_OUT1_Title");
            labelInfo_OUT1_Title.Name = "labelInfo_OUT1_Title";
            // 
            // labelInfo_DAC_Title
            // 
            resources.ApplyResources(labelInfo_DAC_Title, "labelInfo_DAC_Title");
            labelInfo_DAC_Title.Name = "labelInfo_DAC_Title";
            // 
            // labelInfo_Upper_Pressure
            // 
            resources.ApplyResources(labelInfo_Upper_Pressure, "labelInfo_Upper_Pressure");
            labelInfo_Upper_Pressure.BackColor = System.Drawing.Color.WhiteSmoke;
            labelInfo_Upper_Pressure.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            labelInfo_Upper_Pressure.Name = "labelInfo_Upper_Pressure";
            // 
            // label33
            // 
            resources.ApplyResources(label33, "label33");
            label33.Name = "label33";
            // 
            // labelInfo_Lower_Pressure
            // 
            resources.ApplyResources(labelInfo_Lower_Pressure, "labelInfo_Lower_Pressure");
            labelInfo_Lower_Pressure.BackColor = System.Drawing.Color.WhiteSmoke;
            labelInfo_Lower_Pressure.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            labelInfo_Lower_Pressure.Name = "labelInfo_Lower_Pressure";
            // 
            // label32
            // 
            resources.ApplyResources(label32, "label32");
            label32.Name = "label32";
            // 
            // label30
            // 
            resources.ApplyResources(label30, "label30");
            label30.Name = "label30";
            // 
            // label20
            // 
            resources.ApplyResources(label20, "label20");
            label20.Name = "label20";
            // 
            // buttonInfo_Write
            // 
            resources.ApplyResources(buttonInfo_Write, "buttonInfo_Write");
            buttonInfo_Write.Name = "buttonInfo_Write";
            buttonInfo_Write.UseVisualStyleBackColor = true;
            buttonInfo_Write.Click += new System.EventHandler(buttonInfo_Write_Click);
            // 
            // buttonInfo_Open
            // 
            resources.ApplyResources(buttonInfo_Open, "buttonInfo_Open");
            buttonInfo_Open.Name = "buttonInfo_Open";
            buttonInfo_Open.UseVisualStyleBackColor = true;
            buttonInfo_Open.Click += new System.EventHandler(buttonInfo_Open_Click);
            // 
            // label39
            // 
            resources.ApplyResources(label39, "label39");
            label39.Name = "label39";
            // 
            // label38
            // 
            resources.ApplyResources(label38, "label38");
            label38.Name = "label38";
            // 
            // labelInfo_SensorTypeLabel
            // 
            resources.ApplyResources(labelInfo_SensorTypeLabel, "labelInfo_SensorTypeLabel");
            labelInfo_SensorTypeLabel.Name = "labelInfo_SensorTypeLabel";
            // 
            // labelInfo_Date
            // 
            resources.ApplyResources(labelInfo_Date, "labelInfo_Date");
            labelInfo_Date.BackColor = System.Drawing.Color.WhiteSmoke;
            labelInfo_Date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            labelInfo_Date.Name = "labelInfo_Date";
            // 
            // label48
            // 
            resources.ApplyResources(label48, "label48");
            label48.Name = "label48";
            // 
            // labelInfo_ModelName
            // 
            resources.ApplyResources(labelInfo_ModelName, "labelInfo_ModelName");
            labelInfo_ModelName.BackColor = System.Drawing.Color.WhiteSmoke;
            labelInfo_ModelName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            labelInfo_ModelName.Name = "labelInfo_ModelName";
            // 
            // label24
            // 
            resources.ApplyResources(label24, "label24");
            label24.Name = "label24";
            // 
            // labelInfo_SerialNo
            // 
            resources.ApplyResources(labelInfo_SerialNo, "labelInfo_SerialNo");
            labelInfo_SerialNo.BackColor = System.Drawing.Color.WhiteSmoke;
            labelInfo_SerialNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            labelInfo_SerialNo.Name = "labelInfo_SerialNo";
            // 
            // label28
            // 
            resources.ApplyResources(label28, "label28");
            label28.Name = "label28";
            // 
            // label22
            // 
            resources.ApplyResources(label22, "label22");
            label22.Name = "label22";
            // 
            // labelInfo_FlowOffset
            // 
            resources.ApplyResources(labelInfo_FlowOffset, "labelInfo_FlowOffset");
            labelInfo_FlowOffset.BackColor = System.Drawing.Color.WhiteSmoke;
            labelInfo_FlowOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            labelInfo_FlowOffset.Name = "labelInfo_FlowOffset";
            // 
            // labelInfo_FwChkSum
            // 
            resources.ApplyResources(labelInfo_FwChkSum, "labelInfo_FwChkSum");
            labelInfo_FwChkSum.BackColor = System.Drawing.Color.WhiteSmoke;
            labelInfo_FwChkSum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            labelInfo_FwChkSum.Name = "labelInfo_FwChkSum";
            // 
            // label21
            // 
            resources.ApplyResources(label21, "label21");
            label21.Name = "label21";
            // 
            // labelInfo_FwVer
            // 
            resources.ApplyResources(labelInfo_FwVer, "labelInfo_FwVer");
            labelInfo_FwVer.BackColor = System.Drawing.Color.WhiteSmoke;
            labelInfo_FwVer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            labelInfo_FwVer.Name = "labelInfo_FwVer";
            // 
            // tabPageFactory
            // 
            resources.ApplyResources(tabPageFactory, "tabPageFactory");
            tabPageFactory.Controls.Add(groupBox10);
            tabPageFactory.Controls.Add(groupBox9);
            tabPageFactory.Controls.Add(groupBox6);
            tabPageFactory.Controls.Add(groupBox5);
            tabPageFactory.Controls.Add(buttonSET_MNF_Mode);
            tabPageFactory.Controls.Add(buttonMNF_Done);
            tabPageFactory.Controls.Add(buttonAll_Recall);
            tabPageFactory.Controls.Add(buttonAll_Backup);
            tabPageFactory.Controls.Add(groupBox1);
            tabPageFactory.Name = "tabPageFactory";
            tabPageFactory.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            groupBox10.Controls.Add(label41);
            groupBox10.Controls.Add(comboBoxDelayAC);
            groupBox10.Controls.Add(buttonAC_enable);
            groupBox10.Controls.Add(label40);
            groupBox10.Controls.Add(comboBoxPortAC_CA71);
            resources.ApplyResources(groupBox10, "groupBox10");
            groupBox10.Name = "groupBox10";
            groupBox10.TabStop = false;
            // 
            // label41
            // 
            resources.ApplyResources(label41, "label41");
            label41.Name = "label41";
            // 
            // comboBoxDelayAC
            // 
            comboBoxDelayAC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(comboBoxDelayAC, "comboBoxDelayAC");
            comboBoxDelayAC.FormattingEnabled = true;
            comboBoxDelayAC.Items.AddRange(new object[] { resources.GetString("comboBoxDelayAC.Items"), resources.GetString("comboBoxDelayAC.Items1"), resources.GetString("comboBoxDelayAC.Items2"), resources.GetString("comboBoxDelayAC.Items3"), resources.GetString("comboBoxDelayAC.Items4"), resources.GetString("comboBoxDelayAC.Items5"), resources.GetString("comboBoxDelayAC.Items6"), resources.GetString("comboBoxDelayAC.Items7") });
            comboBoxDelayAC.Name = "comboBoxDelayAC";
            // 
            // buttonAC_enable
            // 
            resources.ApplyResources(buttonAC_enable, "buttonAC_enable");
            buttonAC_enable.Name = "buttonAC_enable";
            buttonAC_enable.StateTimeIntervalMs = 4000;
            buttonAC_enable.Click += new System.EventHandler(buttonAC_enable_Click);
            // 
            // label40
            // 
            resources.ApplyResources(label40, "label40");
            label40.Name = "label40";
            // 
            // comboBoxPortAC_CA71
            // 
            comboBoxPortAC_CA71.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(comboBoxPortAC_CA71, "comboBoxPortAC_CA71");
            comboBoxPortAC_CA71.FormattingEnabled = true;
            comboBoxPortAC_CA71.Name = "comboBoxPortAC_CA71";
            // 
            // groupBox9
            // 
            groupBox9.Controls.Add(buttonWrite_LowCut);
            groupBox9.Controls.Add(label36);
            groupBox9.Controls.Add(numericUpDown_Factory_PresssureLowCut);
            resources.ApplyResources(groupBox9, "groupBox9");
            groupBox9.Name = "groupBox9";
            groupBox9.TabStop = false;
            // 
            // buttonWrite_LowCut
            // 
            resources.ApplyResources(buttonWrite_LowCut, "buttonWrite_LowCut");
            buttonWrite_LowCut.Name = "buttonWrite_LowCut";
            buttonWrite_LowCut.UseVisualStyleBackColor = true;
            buttonWrite_LowCut.Click += new System.EventHandler(buttonWrite_LowCut_Click);
            // 
            // label36
            // 
            resources.ApplyResources(label36, "label36");
            label36.Name = "label36";
            // 
            // numericUpDown_Factory_PresssureLowCut
            // 
            numericUpDown_Factory_PresssureLowCut.DecimalPlaces = 3;
            resources.ApplyResources(numericUpDown_Factory_PresssureLowCut, "numericUpDown_Factory_PresssureLowCut");
            numericUpDown_Factory_PresssureLowCut.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            numericUpDown_Factory_PresssureLowCut.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            numericUpDown_Factory_PresssureLowCut.Name = "numericUpDown_Factory_PresssureLowCut";
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(OriginalDataGrid);
            resources.ApplyResources(groupBox6, "groupBox6");
            groupBox6.Name = "groupBox6";
            groupBox6.TabStop = false;
            // 
            // OriginalDataGrid
            // 
            OriginalDataGrid.AllowUserToAddRows = false;
            OriginalDataGrid.AllowUserToDeleteRows = false;
            OriginalDataGrid.AllowUserToResizeColumns = false;
            OriginalDataGrid.AllowUserToResizeRows = false;
            OriginalDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            resources.ApplyResources(OriginalDataGrid, "OriginalDataGrid");
            OriginalDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            OriginalDataGrid.Name = "OriginalDataGrid";
            OriginalDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            OriginalDataGrid.RowTemplate.Height = 24;
            OriginalDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            OriginalDataGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(OriginalDataGrid_CellClick_1);
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(label_Factory_Unit);
            groupBox5.Controls.Add(button_Clear_All);
            groupBox5.Controls.Add(button_delete_Data);
            groupBox5.Controls.Add(textBoxPressure);
            groupBox5.Controls.Add(label11);
            groupBox5.Controls.Add(button_Write_Data);
            resources.ApplyResources(groupBox5, "groupBox5");
            groupBox5.Name = "groupBox5";
            groupBox5.TabStop = false;
            // 
            // label_Factory_Unit
            // 
            resources.ApplyResources(label_Factory_Unit, "label_Factory_Unit");
            label_Factory_Unit.Name = "label_Factory_Unit";
            // 
            // button_Clear_All
            // 
            resources.ApplyResources(button_Clear_All, "button_Clear_All");
            button_Clear_All.Name = "button_Clear_All";
            button_Clear_All.UseVisualStyleBackColor = true;
            button_Clear_All.Click += new System.EventHandler(button_Clear_All_Click);
            // 
            // button_delete_Data
            // 
            resources.ApplyResources(button_delete_Data, "button_delete_Data");
            button_delete_Data.Name = "button_delete_Data";
            button_delete_Data.UseVisualStyleBackColor = true;
            button_delete_Data.Click += new System.EventHandler(button_delete_Data_Click);
            // 
            // textBoxPressure
            // 
            textBoxPressure.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(textBoxPressure, "textBoxPressure");
            textBoxPressure.Name = "textBoxPressure";
            textBoxPressure.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBoxPressure_KeyPress);
            // 
            // label11
            // 
            resources.ApplyResources(label11, "label11");
            label11.Name = "label11";
            // 
            // button_Write_Data
            // 
            resources.ApplyResources(button_Write_Data, "button_Write_Data");
            button_Write_Data.Name = "button_Write_Data";
            button_Write_Data.UseVisualStyleBackColor = true;
            button_Write_Data.Click += new System.EventHandler(button_Write_Data_Click);
            // 
            // buttonSET_MNF_Mode
            // 
            resources.ApplyResources(buttonSET_MNF_Mode, "buttonSET_MNF_Mode");
            buttonSET_MNF_Mode.Name = "buttonSET_MNF_Mode";
            buttonSET_MNF_Mode.UseVisualStyleBackColor = true;
            buttonSET_MNF_Mode.Click += new System.EventHandler(buttonSET_MNF_Mode_Click);
            // 
            // buttonMNF_Done
            // 
            resources.ApplyResources(buttonMNF_Done, "buttonMNF_Done");
            buttonMNF_Done.Name = "buttonMNF_Done";
            buttonMNF_Done.UseVisualStyleBackColor = true;
            buttonMNF_Done.Click += new System.EventHandler(buttonMNF_Done_Click);
            // 
            // buttonAll_Recall
            // 
            resources.ApplyResources(buttonAll_Recall, "buttonAll_Recall");
            buttonAll_Recall.Name = "buttonAll_Recall";
            buttonAll_Recall.UseVisualStyleBackColor = true;
            buttonAll_Recall.Click += new System.EventHandler(buttonAll_Recall_Click);
            // 
            // buttonAll_Backup
            // 
            resources.ApplyResources(buttonAll_Backup, "buttonAll_Backup");
            buttonAll_Backup.Name = "buttonAll_Backup";
            buttonAll_Backup.UseVisualStyleBackColor = true;
            buttonAll_Backup.Click += new System.EventHandler(buttonAll_Backup_Click);
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(buttonAnalogOutputCalib);
            groupBox1.Controls.Add(buttonAnalogOutputCalibPoint);
            groupBox1.Controls.Add(labelAnalogOutputUnit);
            groupBox1.Controls.Add(textBoxAnalogOutput);
            groupBox1.Controls.Add(buttonCh2Curr);
            groupBox1.Controls.Add(buttonCh2Volt);
            groupBox1.Controls.Add(buttonCh1Curr);
            groupBox1.Controls.Add(buttonCh1Volt);
            groupBox1.Controls.Add(labelAnalogOutput);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // buttonAnalogOutputCalib
            // 
            resources.ApplyResources(buttonAnalogOutputCalib, "buttonAnalogOutputCalib");
            buttonAnalogOutputCalib.ForeColor = System.Drawing.SystemColors.ControlText;
            buttonAnalogOutputCalib.Name = "buttonAnalogOutputCalib";
            buttonAnalogOutputCalib.UseVisualStyleBackColor = true;
            buttonAnalogOutputCalib.Click += new System.EventHandler(buttonAnalogOutputCalib_Click);
            // 
            // buttonAnalogOutputCalibPoint
            // 
            resources.ApplyResources(buttonAnalogOutputCalibPoint, "buttonAnalogOutputCalibPoint");
            buttonAnalogOutputCalibPoint.Name = "buttonAnalogOutputCalibPoint";
            buttonAnalogOutputCalibPoint.UseVisualStyleBackColor = true;
            buttonAnalogOutputCalibPoint.Click += new System.EventHandler(buttonAnalogOutputCalibPoint_Click);
            // 
            // labelAnalogOutputUnit
            // 
            resources.ApplyResources(labelAnalogOutputUnit, "labelAnalogOutputUnit");
            labelAnalogOutputUnit.Name = "labelAnalogOutputUnit";
            // 
            // textBoxAnalogOutput
            // 
            resources.ApplyResources(textBoxAnalogOutput, "textBoxAnalogOutput");
            textBoxAnalogOutput.Name = "textBoxAnalogOutput";
            textBoxAnalogOutput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBoxAnalogOutput_KeyPress);
            // 
            // buttonCh2Curr
            // 
            resources.ApplyResources(buttonCh2Curr, "buttonCh2Curr");
            buttonCh2Curr.Name = "buttonCh2Curr";
            buttonCh2Curr.UseVisualStyleBackColor = true;
            buttonCh2Curr.Click += new System.EventHandler(buttonCh2Curr_Click);
            // 
            // buttonCh2Volt
            // 
            resources.ApplyResources(buttonCh2Volt, "buttonCh2Volt");
            buttonCh2Volt.Name = "buttonCh2Volt";
            buttonCh2Volt.UseVisualStyleBackColor = true;
            buttonCh2Volt.Click += new System.EventHandler(buttonCh2Volt_Click);
            // 
            // buttonCh1Curr
            // 
            resources.ApplyResources(buttonCh1Curr, "buttonCh1Curr");
            buttonCh1Curr.Name = "buttonCh1Curr";
            buttonCh1Curr.UseVisualStyleBackColor = true;
            buttonCh1Curr.Click += new System.EventHandler(buttonCh1Curr_Click);
            // 
            // buttonCh1Volt
            // 
            resources.ApplyResources(buttonCh1Volt, "buttonCh1Volt");
            buttonCh1Volt.ForeColor = System.Drawing.SystemColors.ControlText;
            buttonCh1Volt.Name = "buttonCh1Volt";
            buttonCh1Volt.UseVisualStyleBackColor = true;
            buttonCh1Volt.Click += new System.EventHandler(buttonCh1Volt_Click);
            // 
            // labelAnalogOutput
            // 
            resources.ApplyResources(labelAnalogOutput, "labelAnalogOutput");
            labelAnalogOutput.Name = "labelAnalogOutput";
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripStatusLabelCtrl, toolStripStatusLabelUnit, toolStripStatusLabelMb });
            resources.ApplyResources(statusStrip1, "statusStrip1");
            statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabelCtrl
            // 
            toolStripStatusLabelCtrl.Name = "toolStripStatusLabelCtrl";
            resources.ApplyResources(toolStripStatusLabelCtrl, "toolStripStatusLabelCtrl");
            // 
            // toolStripStatusLabelUnit
            // 
            toolStripStatusLabelUnit.Name = "toolStripStatusLabelUnit";
            resources.ApplyResources(toolStripStatusLabelUnit, "toolStripStatusLabelUnit");
            // 
            // toolStripStatusLabelMb
            // 
            toolStripStatusLabelMb.Name = "toolStripStatusLabelMb";
            resources.ApplyResources(toolStripStatusLabelMb, "toolStripStatusLabelMb");
            // 
            // timerDisplay
            // 
            timerDisplay.Interval = 1000;
            timerDisplay.Tick += new System.EventHandler(timerDisplay_Tick);
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            Controls.Add(statusStrip1);
            Controls.Add(tabControlMain);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            Name = "FormMain";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormMain_FormClosing);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(Main_FormClosed);
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            tabControlMain.ResumeLayout(false);
            tabPageDisplay.ResumeLayout(false);
            tabPageDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Min_Scale).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Max_Scale).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBar_XZoom).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBar_YZoom).EndInit();
            ((System.ComponentModel.ISupportInitialize)chart1).EndInit();
            tabPageOutput.ResumeLayout(false);
            tabPageOutput.PerformLayout();
            groupBoxOut1.ResumeLayout(false);
            groupBoxOut1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownLevelLower1).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownLevelUpper1).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownSwitchLower1).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownSwitchUpper1).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownAnalogLower1).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownAnalogUpper1).EndInit();
            tabPageSetting.ResumeLayout(false);
            groupBox8.ResumeLayout(false);
            groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownAnalogLower1_2).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDownAnalogUpper1_2).EndInit();
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Setting_V_Area).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Setting_V_K).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Setting_V_Pair).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Setting_V_RH).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Setting_V_TM).EndInit();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Setting_Multiple).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Setting_PresssureOffset).EndInit();
            groupBoxModbusProtocol.ResumeLayout(false);
            groupBoxModbusProtocol.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDownDeviceID).EndInit();
            tabPageInterpolation.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridViewInterpolation).EndInit();
            tabPageInfo.ResumeLayout(false);
            tabPageInfo.PerformLayout();
            tabPageFactory.ResumeLayout(false);
            groupBox10.ResumeLayout(false);
            groupBox10.PerformLayout();
            groupBox9.ResumeLayout(false);
            groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Factory_PresssureLowCut).EndInit();
            groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)OriginalDataGrid).EndInit();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LogtoolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_1_second;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_10_seconds;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_30_seconds;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_1_minute;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_10_minutes;
        private System.Windows.Forms.ToolStripMenuItem ExitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem interfaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aaboutToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageDisplay;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Button buttonLog;
        private System.Windows.Forms.NumericUpDown numericUpDown_Min_Scale;
        private System.Windows.Forms.NumericUpDown numericUpDown_Max_Scale;
        private System.Windows.Forms.Label label_YZoom;
        private System.Windows.Forms.Label label_XZoom;
        private System.Windows.Forms.TrackBar trackBar_XZoom;
        private System.Windows.Forms.TrackBar trackBar_YZoom;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.ComboBox comboBoxCh1Unit;
        private System.Windows.Forms.Label labelValue1;
        private System.Windows.Forms.Label labelQuantity1;
        private System.Windows.Forms.TabPage tabPageOutput;
        private System.Windows.Forms.Label label_p2v_lower;
        private System.Windows.Forms.Label label_p2v_upper;
        private System.Windows.Forms.GroupBox groupBoxOut1;
        private System.Windows.Forms.ComboBox comboBoxSignal;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxFilter;
        private System.Windows.Forms.NumericUpDown numericUpDownLevelLower1;
        private System.Windows.Forms.NumericUpDown numericUpDownLevelUpper1;
        private System.Windows.Forms.NumericUpDown numericUpDownSwitchLower1;
        private System.Windows.Forms.NumericUpDown numericUpDownSwitchUpper1;
        private System.Windows.Forms.NumericUpDown numericUpDownAnalogLower1;
        private System.Windows.Forms.NumericUpDown numericUpDownAnalogUpper1;
        private System.Windows.Forms.Button buttonOutputApply1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBoxAlarmEnable1;
        private System.Windows.Forms.ComboBox comboBoxAnalogRange1;
        private System.Windows.Forms.RadioButton radioButtonCurr1;
        private System.Windows.Forms.RadioButton radioButtonVolt1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxQuantity1;
        private System.Windows.Forms.TabPage tabPageSetting;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ComboBox comboBox_Setting_Method;
        private System.Windows.Forms.NumericUpDown numericUpDownAnalogLower1_2;
        private System.Windows.Forms.NumericUpDown numericUpDownAnalogUpper1_2;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox comboBox_Setting_Disp4;
        private System.Windows.Forms.ComboBox comboBox_Setting_Disp2;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Button button_Setting_Display;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.NumericUpDown numericUpDown_Setting_V_Area;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.NumericUpDown numericUpDown_Setting_V_K;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown numericUpDown_Setting_V_Pair;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.NumericUpDown numericUpDown_Setting_V_RH;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button button_Setting_V_Params;
        private System.Windows.Forms.NumericUpDown numericUpDown_Setting_V_TM;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.NumericUpDown numericUpDown_Setting_Multiple;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label_Setting_Note;
        private PressButton button_Setting_Offset;
        private System.Windows.Forms.Label label_Setting_Unit;
        private System.Windows.Forms.NumericUpDown numericUpDown_Setting_PresssureOffset;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBoxModbusProtocol;
        private System.Windows.Forms.ComboBox comboBoxDeviceFrameType;
        private System.Windows.Forms.ComboBox comboBoxDeviceBaudRate;
        private System.Windows.Forms.Button buttonSettingApply;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.NumericUpDown numericUpDownDeviceID;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TabPage tabPageInterpolation;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label_Interpolation_Note;
        private System.Windows.Forms.Label label_Interpolation_Unit;
        private System.Windows.Forms.Button buttonWrite_Interpolation;
        private System.Windows.Forms.TextBox textBoxFLstd;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonInterpolation_Write;
        private System.Windows.Forms.Button buttonInterpolation_ClearAll;
        private System.Windows.Forms.Button buttonInterpolation_Delete;
        private System.Windows.Forms.DataGridView dataGridViewInterpolation;
        private System.Windows.Forms.TabPage tabPageInfo;
        private System.Windows.Forms.Label labelHwAsmVersion;
        private System.Windows.Forms.Label labelVersionHwAsm;
        private System.Windows.Forms.Label labelInfo_SensorType;
        private System.Windows.Forms.Label labelInfo_SensorType_Title;
        private System.Windows.Forms.Label labelInfo_Multiple;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label_Information_Unit_Offset;
        private System.Windows.Forms.Label label_Information_Unit;
        private System.Windows.Forms.Label labelInfo_OUT1_Current;
        private System.Windows.Forms.Label labelInfo_OUT1_Voltage;
        private System.Windows.Forms.Label labelInfo_Curr_Title;
        private System.Windows.Forms.Label labelInfo_Volt_Title;
        private System.Windows.Forms.Label labelInfo_OUT1_Title;
        private System.Windows.Forms.Label labelInfo_DAC_Title;
        private System.Windows.Forms.Label labelInfo_Upper_Pressure;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label labelInfo_Lower_Pressure;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button buttonInfo_Write;
        private System.Windows.Forms.Button buttonInfo_Open;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label labelInfo_SensorTypeLabel;
        private System.Windows.Forms.Label labelInfo_Date;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label labelInfo_ModelName;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label labelInfo_SerialNo;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label labelInfo_FlowOffset;
        private System.Windows.Forms.Label labelInfo_FwChkSum;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label labelInfo_FwVer;
        private System.Windows.Forms.TabPage tabPageFactory;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.ComboBox comboBoxDelayAC;
        private PressButton buttonAC_enable;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ComboBox comboBoxPortAC_CA71;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Button buttonWrite_LowCut;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.NumericUpDown numericUpDown_Factory_PresssureLowCut;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.DataGridView OriginalDataGrid;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label_Factory_Unit;
        private System.Windows.Forms.Button button_Clear_All;
        private System.Windows.Forms.Button button_delete_Data;
        private System.Windows.Forms.TextBox textBoxPressure;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button button_Write_Data;
        private System.Windows.Forms.Button buttonSET_MNF_Mode;
        private System.Windows.Forms.Button buttonMNF_Done;
        private System.Windows.Forms.Button buttonAll_Recall;
        private System.Windows.Forms.Button buttonAll_Backup;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonAnalogOutputCalib;
        private System.Windows.Forms.Button buttonAnalogOutputCalibPoint;
        private System.Windows.Forms.Label labelAnalogOutputUnit;
        private System.Windows.Forms.TextBox textBoxAnalogOutput;
        private System.Windows.Forms.Button buttonCh2Curr;
        private System.Windows.Forms.Button buttonCh2Volt;
        private System.Windows.Forms.Button buttonCh1Curr;
        private System.Windows.Forms.Button buttonCh1Volt;
        private System.Windows.Forms.Label labelAnalogOutput;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCtrl;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelUnit;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMb;
        private System.Windows.Forms.Timer timerDisplay;
    }
}
