using System;

namespace Genesis
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.button_ClearSerialStats = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label_AckPacketCount = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button_Reset_FT260 = new System.Windows.Forms.Button();
            this.checkBox_BigPac = new System.Windows.Forms.CheckBox();
            this.checkBox_Pause = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label_lastException = new System.Windows.Forms.Label();
            this.label_ErrorPercent = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label_CommandCount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button_WriteReg1 = new System.Windows.Forms.Button();
            this.button_WriteReg4 = new System.Windows.Forms.Button();
            this.button_ReadReg1 = new System.Windows.Forms.Button();
            this.button_ReadReg4 = new System.Windows.Forms.Button();
            this.button_UpdateFromRegFile = new System.Windows.Forms.Button();
            this.textBox_Addr1 = new System.Windows.Forms.TextBox();
            this.textBox_Addr2 = new System.Windows.Forms.TextBox();
            this.textBox_Addr3 = new System.Windows.Forms.TextBox();
            this.textBox_Addr4 = new System.Windows.Forms.TextBox();
            this.textBox_Val1 = new System.Windows.Forms.TextBox();
            this.textBox_Val2 = new System.Windows.Forms.TextBox();
            this.textBox_Val3 = new System.Windows.Forms.TextBox();
            this.textBox_Val4 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_Setup = new System.Windows.Forms.Button();
            this.checkBox_R4Rep = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.button_MtrStop = new System.Windows.Forms.Button();
            this.button_MtrControlCmd = new System.Windows.Forms.Button();
            this.button_RestoreVdcOvValue = new System.Windows.Forms.Button();
            this.button_TriggerVdcOvFault = new System.Windows.Forms.Button();
            this.textBox_MtrCurLimit = new System.Windows.Forms.TextBox();
            this.button_Send_MtrCurLimit = new System.Windows.Forms.Button();
            this.textBox_TargetSpeed = new System.Windows.Forms.TextBox();
            this.button_Send_TargetSpeed = new System.Windows.Forms.Button();
            this.button_Send_Disable = new System.Windows.Forms.Button();
            this.button_Send_Enable = new System.Windows.Forms.Button();
            this.button_Send_FaultClear = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_UserConfig = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.comboBox_LedBrightness = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.textBox_NonOperationTImeout = new System.Windows.Forms.TextBox();
            this.button_SaveChangesAtScooter = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label52 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.textBox_SecondarySpeedMax = new System.Windows.Forms.TextBox();
            this.textBox_PrimarySpeedMax = new System.Windows.Forms.TextBox();
            this.textBox_PrimaryVoltageThres = new System.Windows.Forms.TextBox();
            this.textBox_SecondaryVoltageThres = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.radioButton_handleAnalog = new System.Windows.Forms.RadioButton();
            this.radioButton_handlePWM = new System.Windows.Forms.RadioButton();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label54 = new System.Windows.Forms.Label();
            this.textBox_PwmEnableThreshold = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.textBox_PwmRangeMax = new System.Windows.Forms.TextBox();
            this.label_PwmRangeMax = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.textBox_PwmRangeMin = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.textBox_AnalogRangeMax = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.textBox_AnalogRangeMin = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.textBox_Config_RampRate = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.textBox_Config_SpeedMin = new System.Windows.Forms.TextBox();
            this.textBox_Config_SpeedMax = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.button_GetExistingValsFromScooter = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label_Fb_TargetSpeed = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label_Fb_PwmEnable = new System.Windows.Forms.Label();
            this.label_Fb_PwmSpeed = new System.Windows.Forms.Label();
            this.label_Fb_AnalogInput = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label_Fb_MotorCurrent = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label_Fb_BatteryLevel = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label_Fb_PropSpeed = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.checkBox_Fb_PeriodicUpdate = new System.Windows.Forms.CheckBox();
            this.label_Config_explain = new System.Windows.Forms.Label();
            this.tabPage_FactoryConfig = new System.Windows.Forms.TabPage();
            this.label60 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.button_RevertScooterToDefaults = new System.Windows.Forms.Button();
            this.button_FactoryConfig_GetAllValuesFromScooter = new System.Windows.Forms.Button();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.button_FactoryConfig_GetFromScooter = new System.Windows.Forms.Button();
            this.button_FactoryConfig_SendToScooter = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.textBox_FactoryConfig_Value = new System.Windows.Forms.TextBox();
            this.comboBox_FactoryConfigRegSelect = new System.Windows.Forms.ComboBox();
            this.textBox_FactoryConfig_ALL = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPage_FW = new System.Windows.Forms.TabPage();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.button_BL_ProgramFirmwareToScooter = new System.Windows.Forms.Button();
            this.label71 = new System.Windows.Forms.Label();
            this.button_BL_LoadFirmwareFromFile = new System.Windows.Forms.Button();
            this.label_BL_UpdateChecksum = new System.Windows.Forms.Label();
            this.label_BL_UpdateFilename = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label_BL_UpdateSize = new System.Windows.Forms.Label();
            this.label_BL_UpdateVersion = new System.Windows.Forms.Label();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.button_BL_VerifyExistingChecksum = new System.Windows.Forms.Button();
            this.label69 = new System.Windows.Forms.Label();
            this.label_BL_ExistingChecksum = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label_BL_ExistingSize = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.label_BL_ExistingVersion = new System.Windows.Forms.Label();
            this.button_BL_ShowExistingFirmware = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.tabPage_MotConParams = new System.Windows.Forms.TabPage();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.label_UpdateParamsResult = new System.Windows.Forms.Label();
            this.label_LoadIMCResults = new System.Windows.Forms.Label();
            this.button_MC_LoadIMCParamsfromFile = new System.Windows.Forms.Button();
            this.button_ProgramIMCParamsToScooter = new System.Windows.Forms.Button();
            this.tabPage_Debug = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label_ShowTomorrowDate = new System.Windows.Forms.Label();
            this.label_ShowTodayDate = new System.Windows.Forms.Label();
            this.label_TomorrowPassword = new System.Windows.Forms.Label();
            this.label_TodayPassword = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.button_BL_LoadRawFW = new System.Windows.Forms.Button();
            this.label63 = new System.Windows.Forms.Label();
            this.button_BL_GenPackageFW = new System.Windows.Forms.Button();
            this.label_BL_VersionNumberFW = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.button_DebugOFF = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.button_FlashLocalUpdate = new System.Windows.Forms.Button();
            this.textBox_FlashOutput = new System.Windows.Forms.TextBox();
            this.checkBox_IncOnUseOfPageSel = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox_FlashPageSel = new System.Windows.Forms.TextBox();
            this.button_FlashWritePage = new System.Windows.Forms.Button();
            this.button_FlashReadPage = new System.Windows.Forms.Button();
            this.buttonFlashErasePage = new System.Windows.Forms.Button();
            this.button_DebugON = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_Comms = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_CommsColor = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Spacer1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel_Counter = new System.Windows.Forms.ToolStripStatusLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage_UserConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPage_FactoryConfig.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.tabPage_FW.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.tabPage_MotConParams.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.tabPage_Debug.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 20;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // button_ClearSerialStats
            // 
            this.button_ClearSerialStats.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_ClearSerialStats.Location = new System.Drawing.Point(225, 14);
            this.button_ClearSerialStats.Name = "button_ClearSerialStats";
            this.button_ClearSerialStats.Size = new System.Drawing.Size(112, 25);
            this.button_ClearSerialStats.TabIndex = 48;
            this.button_ClearSerialStats.Text = "Clear Counters";
            this.button_ClearSerialStats.UseVisualStyleBackColor = true;
            this.button_ClearSerialStats.Click += new System.EventHandler(this.button_ClearSerialStats_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 42);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(89, 13);
            this.label9.TabIndex = 42;
            this.label9.Text = "Response Count:";
            // 
            // label_AckPacketCount
            // 
            this.label_AckPacketCount.BackColor = System.Drawing.Color.PowderBlue;
            this.label_AckPacketCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_AckPacketCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AckPacketCount.Location = new System.Drawing.Point(102, 39);
            this.label_AckPacketCount.Name = "label_AckPacketCount";
            this.label_AckPacketCount.Size = new System.Drawing.Size(99, 19);
            this.label_AckPacketCount.TabIndex = 41;
            this.label_AckPacketCount.Text = "0";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.button_Reset_FT260);
            this.groupBox4.Controls.Add(this.checkBox_BigPac);
            this.groupBox4.Controls.Add(this.checkBox_Pause);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.label_lastException);
            this.groupBox4.Controls.Add(this.label_ErrorPercent);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.label_CommandCount);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.button_ClearSerialStats);
            this.groupBox4.Controls.Add(this.label_AckPacketCount);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Location = new System.Drawing.Point(6, 156);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(418, 94);
            this.groupBox4.TabIndex = 58;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Serial Communications Test  ( Unselect Pause to Start )";
            // 
            // button_Reset_FT260
            // 
            this.button_Reset_FT260.Location = new System.Drawing.Point(364, 42);
            this.button_Reset_FT260.Name = "button_Reset_FT260";
            this.button_Reset_FT260.Size = new System.Drawing.Size(48, 43);
            this.button_Reset_FT260.TabIndex = 152;
            this.button_Reset_FT260.Text = "Reset FT260";
            this.button_Reset_FT260.UseVisualStyleBackColor = true;
            this.button_Reset_FT260.Click += new System.EventHandler(this.button_Reset_FT260_Click);
            // 
            // checkBox_BigPac
            // 
            this.checkBox_BigPac.AutoSize = true;
            this.checkBox_BigPac.Location = new System.Drawing.Point(287, 45);
            this.checkBox_BigPac.Name = "checkBox_BigPac";
            this.checkBox_BigPac.Size = new System.Drawing.Size(65, 17);
            this.checkBox_BigPac.TabIndex = 120;
            this.checkBox_BigPac.Text = "BIG pac";
            this.checkBox_BigPac.UseVisualStyleBackColor = true;
            // 
            // checkBox_Pause
            // 
            this.checkBox_Pause.AutoSize = true;
            this.checkBox_Pause.Checked = true;
            this.checkBox_Pause.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Pause.Location = new System.Drawing.Point(225, 45);
            this.checkBox_Pause.Name = "checkBox_Pause";
            this.checkBox_Pause.Size = new System.Drawing.Size(56, 17);
            this.checkBox_Pause.TabIndex = 70;
            this.checkBox_Pause.Text = "Pause";
            this.checkBox_Pause.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(222, 68);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(57, 13);
            this.label18.TabIndex = 64;
            this.label18.Text = "Exception:";
            // 
            // label_lastException
            // 
            this.label_lastException.BackColor = System.Drawing.Color.PowderBlue;
            this.label_lastException.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_lastException.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_lastException.Location = new System.Drawing.Point(286, 65);
            this.label_lastException.Name = "label_lastException";
            this.label_lastException.Size = new System.Drawing.Size(49, 19);
            this.label_lastException.TabIndex = 64;
            this.label_lastException.Text = "0";
            // 
            // label_ErrorPercent
            // 
            this.label_ErrorPercent.BackColor = System.Drawing.Color.PowderBlue;
            this.label_ErrorPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_ErrorPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ErrorPercent.Location = new System.Drawing.Point(102, 65);
            this.label_ErrorPercent.Name = "label_ErrorPercent";
            this.label_ErrorPercent.Size = new System.Drawing.Size(99, 19);
            this.label_ErrorPercent.TabIndex = 52;
            this.label_ErrorPercent.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 51;
            this.label3.Text = "Percent Error:";
            // 
            // label_CommandCount
            // 
            this.label_CommandCount.BackColor = System.Drawing.Color.PowderBlue;
            this.label_CommandCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_CommandCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_CommandCount.Location = new System.Drawing.Point(102, 20);
            this.label_CommandCount.Name = "label_CommandCount";
            this.label_CommandCount.Size = new System.Drawing.Size(99, 19);
            this.label_CommandCount.TabIndex = 49;
            this.label_CommandCount.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 50;
            this.label2.Text = "Command Count:";
            // 
            // button_WriteReg1
            // 
            this.button_WriteReg1.Location = new System.Drawing.Point(68, 22);
            this.button_WriteReg1.Name = "button_WriteReg1";
            this.button_WriteReg1.Size = new System.Drawing.Size(56, 23);
            this.button_WriteReg1.TabIndex = 122;
            this.button_WriteReg1.Text = "Write 1";
            this.button_WriteReg1.UseVisualStyleBackColor = true;
            this.button_WriteReg1.Click += new System.EventHandler(this.button_WriteReg1_Click);
            // 
            // button_WriteReg4
            // 
            this.button_WriteReg4.Location = new System.Drawing.Point(68, 51);
            this.button_WriteReg4.Name = "button_WriteReg4";
            this.button_WriteReg4.Size = new System.Drawing.Size(56, 23);
            this.button_WriteReg4.TabIndex = 123;
            this.button_WriteReg4.Text = "Write 4";
            this.button_WriteReg4.UseVisualStyleBackColor = true;
            this.button_WriteReg4.Click += new System.EventHandler(this.button_WriteReg4_Click);
            // 
            // button_ReadReg1
            // 
            this.button_ReadReg1.Location = new System.Drawing.Point(6, 22);
            this.button_ReadReg1.Name = "button_ReadReg1";
            this.button_ReadReg1.Size = new System.Drawing.Size(56, 23);
            this.button_ReadReg1.TabIndex = 124;
            this.button_ReadReg1.Text = "Read 1";
            this.button_ReadReg1.UseVisualStyleBackColor = true;
            this.button_ReadReg1.Click += new System.EventHandler(this.button_ReadReg1_Click);
            // 
            // button_ReadReg4
            // 
            this.button_ReadReg4.Location = new System.Drawing.Point(6, 51);
            this.button_ReadReg4.Name = "button_ReadReg4";
            this.button_ReadReg4.Size = new System.Drawing.Size(56, 23);
            this.button_ReadReg4.TabIndex = 125;
            this.button_ReadReg4.Text = "Read 4";
            this.button_ReadReg4.UseVisualStyleBackColor = true;
            this.button_ReadReg4.Click += new System.EventHandler(this.button_ReadReg4_Click);
            // 
            // button_UpdateFromRegFile
            // 
            this.button_UpdateFromRegFile.Location = new System.Drawing.Point(68, 192);
            this.button_UpdateFromRegFile.Name = "button_UpdateFromRegFile";
            this.button_UpdateFromRegFile.Size = new System.Drawing.Size(56, 54);
            this.button_UpdateFromRegFile.TabIndex = 134;
            this.button_UpdateFromRegFile.Text = "Update from RegFile";
            this.button_UpdateFromRegFile.UseVisualStyleBackColor = true;
            this.button_UpdateFromRegFile.Click += new System.EventHandler(this.button_UpdateFromRegFile_Click);
            // 
            // textBox_Addr1
            // 
            this.textBox_Addr1.Location = new System.Drawing.Point(6, 91);
            this.textBox_Addr1.Name = "textBox_Addr1";
            this.textBox_Addr1.Size = new System.Drawing.Size(56, 20);
            this.textBox_Addr1.TabIndex = 135;
            this.textBox_Addr1.Text = "1";
            // 
            // textBox_Addr2
            // 
            this.textBox_Addr2.Location = new System.Drawing.Point(6, 117);
            this.textBox_Addr2.Name = "textBox_Addr2";
            this.textBox_Addr2.Size = new System.Drawing.Size(56, 20);
            this.textBox_Addr2.TabIndex = 136;
            this.textBox_Addr2.Text = "2";
            // 
            // textBox_Addr3
            // 
            this.textBox_Addr3.Location = new System.Drawing.Point(6, 143);
            this.textBox_Addr3.Name = "textBox_Addr3";
            this.textBox_Addr3.Size = new System.Drawing.Size(56, 20);
            this.textBox_Addr3.TabIndex = 137;
            this.textBox_Addr3.Text = "3";
            // 
            // textBox_Addr4
            // 
            this.textBox_Addr4.Location = new System.Drawing.Point(6, 167);
            this.textBox_Addr4.Name = "textBox_Addr4";
            this.textBox_Addr4.Size = new System.Drawing.Size(56, 20);
            this.textBox_Addr4.TabIndex = 138;
            this.textBox_Addr4.Text = "4";
            // 
            // textBox_Val1
            // 
            this.textBox_Val1.Location = new System.Drawing.Point(68, 91);
            this.textBox_Val1.Name = "textBox_Val1";
            this.textBox_Val1.Size = new System.Drawing.Size(56, 20);
            this.textBox_Val1.TabIndex = 139;
            // 
            // textBox_Val2
            // 
            this.textBox_Val2.Location = new System.Drawing.Point(68, 117);
            this.textBox_Val2.Name = "textBox_Val2";
            this.textBox_Val2.Size = new System.Drawing.Size(56, 20);
            this.textBox_Val2.TabIndex = 140;
            // 
            // textBox_Val3
            // 
            this.textBox_Val3.Location = new System.Drawing.Point(68, 143);
            this.textBox_Val3.Name = "textBox_Val3";
            this.textBox_Val3.Size = new System.Drawing.Size(56, 20);
            this.textBox_Val3.TabIndex = 141;
            // 
            // textBox_Val4
            // 
            this.textBox_Val4.Location = new System.Drawing.Point(68, 169);
            this.textBox_Val4.Name = "textBox_Val4";
            this.textBox_Val4.Size = new System.Drawing.Size(56, 20);
            this.textBox_Val4.TabIndex = 142;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 143;
            this.label1.Text = "Reg Addr:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(69, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 144;
            this.label4.Text = "Reg Value:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_Setup);
            this.groupBox1.Controls.Add(this.checkBox_R4Rep);
            this.groupBox1.Controls.Add(this.button_ReadReg1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.button_WriteReg1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.button_WriteReg4);
            this.groupBox1.Controls.Add(this.textBox_Val4);
            this.groupBox1.Controls.Add(this.button_ReadReg4);
            this.groupBox1.Controls.Add(this.textBox_Val3);
            this.groupBox1.Controls.Add(this.button_UpdateFromRegFile);
            this.groupBox1.Controls.Add(this.textBox_Val2);
            this.groupBox1.Controls.Add(this.textBox_Addr1);
            this.groupBox1.Controls.Add(this.textBox_Val1);
            this.groupBox1.Controls.Add(this.textBox_Addr2);
            this.groupBox1.Controls.Add(this.textBox_Addr4);
            this.groupBox1.Controls.Add(this.textBox_Addr3);
            this.groupBox1.Location = new System.Drawing.Point(440, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(133, 252);
            this.groupBox1.TabIndex = 145;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "MCU Register I/O";
            // 
            // button_Setup
            // 
            this.button_Setup.Location = new System.Drawing.Point(6, 201);
            this.button_Setup.Name = "button_Setup";
            this.button_Setup.Size = new System.Drawing.Size(56, 19);
            this.button_Setup.TabIndex = 147;
            this.button_Setup.Text = "Setup...";
            this.button_Setup.UseVisualStyleBackColor = true;
            this.button_Setup.Click += new System.EventHandler(this.button_Setup_Click);
            // 
            // checkBox_R4Rep
            // 
            this.checkBox_R4Rep.AutoSize = true;
            this.checkBox_R4Rep.Location = new System.Drawing.Point(6, 226);
            this.checkBox_R4Rep.Name = "checkBox_R4Rep";
            this.checkBox_R4Rep.Size = new System.Drawing.Size(63, 17);
            this.checkBox_R4Rep.TabIndex = 147;
            this.checkBox_R4Rep.Text = "R4 Rep";
            this.checkBox_R4Rep.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.button_MtrStop);
            this.groupBox2.Controls.Add(this.button_MtrControlCmd);
            this.groupBox2.Controls.Add(this.button_RestoreVdcOvValue);
            this.groupBox2.Controls.Add(this.button_TriggerVdcOvFault);
            this.groupBox2.Controls.Add(this.textBox_MtrCurLimit);
            this.groupBox2.Controls.Add(this.button_Send_MtrCurLimit);
            this.groupBox2.Controls.Add(this.textBox_TargetSpeed);
            this.groupBox2.Controls.Add(this.button_Send_TargetSpeed);
            this.groupBox2.Controls.Add(this.button_Send_Disable);
            this.groupBox2.Controls.Add(this.button_Send_Enable);
            this.groupBox2.Controls.Add(this.button_Send_FaultClear);
            this.groupBox2.Location = new System.Drawing.Point(440, 303);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(302, 174);
            this.groupBox2.TabIndex = 146;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Direct IMC Motor Control";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(159, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 13);
            this.label6.TabIndex = 161;
            this.label6.Text = "RPM";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(159, 81);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 13);
            this.label5.TabIndex = 160;
            this.label5.Text = "(not yet scaled)";
            // 
            // button_MtrStop
            // 
            this.button_MtrStop.Location = new System.Drawing.Point(125, 140);
            this.button_MtrStop.Name = "button_MtrStop";
            this.button_MtrStop.Size = new System.Drawing.Size(156, 23);
            this.button_MtrStop.TabIndex = 159;
            this.button_MtrStop.Text = "-> Mtr Stop";
            this.button_MtrStop.UseVisualStyleBackColor = true;
            this.button_MtrStop.Click += new System.EventHandler(this.button_MtrStop_Click);
            // 
            // button_MtrControlCmd
            // 
            this.button_MtrControlCmd.Location = new System.Drawing.Point(125, 111);
            this.button_MtrControlCmd.Name = "button_MtrControlCmd";
            this.button_MtrControlCmd.Size = new System.Drawing.Size(156, 23);
            this.button_MtrControlCmd.TabIndex = 158;
            this.button_MtrControlCmd.Text = "-> Mtr Control Cmd (Target)";
            this.button_MtrControlCmd.UseVisualStyleBackColor = true;
            this.button_MtrControlCmd.Click += new System.EventHandler(this.button_MtrControlCmd_Click);
            // 
            // button_RestoreVdcOvValue
            // 
            this.button_RestoreVdcOvValue.Location = new System.Drawing.Point(194, 48);
            this.button_RestoreVdcOvValue.Name = "button_RestoreVdcOvValue";
            this.button_RestoreVdcOvValue.Size = new System.Drawing.Size(102, 23);
            this.button_RestoreVdcOvValue.TabIndex = 157;
            this.button_RestoreVdcOvValue.Text = "Restore OV Level";
            this.button_RestoreVdcOvValue.UseVisualStyleBackColor = true;
            this.button_RestoreVdcOvValue.Click += new System.EventHandler(this.button_RestoreVdcOvValue_Click);
            // 
            // button_TriggerVdcOvFault
            // 
            this.button_TriggerVdcOvFault.Location = new System.Drawing.Point(194, 19);
            this.button_TriggerVdcOvFault.Name = "button_TriggerVdcOvFault";
            this.button_TriggerVdcOvFault.Size = new System.Drawing.Size(102, 23);
            this.button_TriggerVdcOvFault.TabIndex = 156;
            this.button_TriggerVdcOvFault.Text = "Drop OV Level";
            this.button_TriggerVdcOvFault.UseVisualStyleBackColor = true;
            this.button_TriggerVdcOvFault.Click += new System.EventHandler(this.button_TriggerVdcOvFault_Click);
            // 
            // textBox_MtrCurLimit
            // 
            this.textBox_MtrCurLimit.Location = new System.Drawing.Point(110, 78);
            this.textBox_MtrCurLimit.Name = "textBox_MtrCurLimit";
            this.textBox_MtrCurLimit.Size = new System.Drawing.Size(46, 20);
            this.textBox_MtrCurLimit.TabIndex = 155;
            this.textBox_MtrCurLimit.Text = "200";
            // 
            // button_Send_MtrCurLimit
            // 
            this.button_Send_MtrCurLimit.Location = new System.Drawing.Point(9, 76);
            this.button_Send_MtrCurLimit.Name = "button_Send_MtrCurLimit";
            this.button_Send_MtrCurLimit.Size = new System.Drawing.Size(96, 23);
            this.button_Send_MtrCurLimit.TabIndex = 154;
            this.button_Send_MtrCurLimit.Text = "-> Mtr Cur Limit";
            this.button_Send_MtrCurLimit.UseVisualStyleBackColor = true;
            this.button_Send_MtrCurLimit.Click += new System.EventHandler(this.button_Send_MtrCurLimit_Click);
            // 
            // textBox_TargetSpeed
            // 
            this.textBox_TargetSpeed.Location = new System.Drawing.Point(110, 50);
            this.textBox_TargetSpeed.Name = "textBox_TargetSpeed";
            this.textBox_TargetSpeed.Size = new System.Drawing.Size(46, 20);
            this.textBox_TargetSpeed.TabIndex = 147;
            this.textBox_TargetSpeed.Text = "300";
            // 
            // button_Send_TargetSpeed
            // 
            this.button_Send_TargetSpeed.Location = new System.Drawing.Point(8, 48);
            this.button_Send_TargetSpeed.Name = "button_Send_TargetSpeed";
            this.button_Send_TargetSpeed.Size = new System.Drawing.Size(96, 23);
            this.button_Send_TargetSpeed.TabIndex = 149;
            this.button_Send_TargetSpeed.Text = "-> Target Speed";
            this.button_Send_TargetSpeed.UseVisualStyleBackColor = true;
            this.button_Send_TargetSpeed.Click += new System.EventHandler(this.button_Send_TargetSpeed_Click);
            // 
            // button_Send_Disable
            // 
            this.button_Send_Disable.Location = new System.Drawing.Point(8, 140);
            this.button_Send_Disable.Name = "button_Send_Disable";
            this.button_Send_Disable.Size = new System.Drawing.Size(95, 23);
            this.button_Send_Disable.TabIndex = 149;
            this.button_Send_Disable.Text = "-> Disable";
            this.button_Send_Disable.UseVisualStyleBackColor = true;
            this.button_Send_Disable.Click += new System.EventHandler(this.button_Send_Disable_Click);
            // 
            // button_Send_Enable
            // 
            this.button_Send_Enable.Location = new System.Drawing.Point(9, 111);
            this.button_Send_Enable.Name = "button_Send_Enable";
            this.button_Send_Enable.Size = new System.Drawing.Size(95, 23);
            this.button_Send_Enable.TabIndex = 148;
            this.button_Send_Enable.Text = "-> Enable";
            this.button_Send_Enable.UseVisualStyleBackColor = true;
            this.button_Send_Enable.Click += new System.EventHandler(this.button_Send_Enable_Click);
            // 
            // button_Send_FaultClear
            // 
            this.button_Send_FaultClear.Location = new System.Drawing.Point(9, 19);
            this.button_Send_FaultClear.Name = "button_Send_FaultClear";
            this.button_Send_FaultClear.Size = new System.Drawing.Size(95, 23);
            this.button_Send_FaultClear.TabIndex = 147;
            this.button_Send_FaultClear.Text = "-> Fault Clear";
            this.button_Send_FaultClear.UseVisualStyleBackColor = true;
            this.button_Send_FaultClear.Click += new System.EventHandler(this.button_Send_FaultClear_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_UserConfig);
            this.tabControl1.Controls.Add(this.tabPage_FactoryConfig);
            this.tabControl1.Controls.Add(this.tabPage_FW);
            this.tabControl1.Controls.Add(this.tabPage_MotConParams);
            this.tabControl1.Controls.Add(this.tabPage_Debug);
            this.tabControl1.Location = new System.Drawing.Point(0, 66);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(784, 509);
            this.tabControl1.TabIndex = 147;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage_UserConfig
            // 
            this.tabPage_UserConfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(245)))), ((int)(((byte)(235)))));
            this.tabPage_UserConfig.Controls.Add(this.pictureBox1);
            this.tabPage_UserConfig.Controls.Add(this.groupBox7);
            this.tabPage_UserConfig.Controls.Add(this.groupBox6);
            this.tabPage_UserConfig.Controls.Add(this.label_Config_explain);
            this.tabPage_UserConfig.Location = new System.Drawing.Point(4, 22);
            this.tabPage_UserConfig.Name = "tabPage_UserConfig";
            this.tabPage_UserConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_UserConfig.Size = new System.Drawing.Size(776, 483);
            this.tabPage_UserConfig.TabIndex = 0;
            this.tabPage_UserConfig.Text = "User Config";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
            this.pictureBox1.Location = new System.Drawing.Point(526, 426);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(250, 57);
            this.pictureBox1.TabIndex = 153;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.groupBox15);
            this.groupBox7.Controls.Add(this.button_SaveChangesAtScooter);
            this.groupBox7.Controls.Add(this.groupBox12);
            this.groupBox7.Controls.Add(this.groupBox11);
            this.groupBox7.Controls.Add(this.groupBox10);
            this.groupBox7.Controls.Add(this.groupBox9);
            this.groupBox7.Controls.Add(this.groupBox8);
            this.groupBox7.Controls.Add(this.button_GetExistingValsFromScooter);
            this.groupBox7.Location = new System.Drawing.Point(8, 32);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(515, 445);
            this.groupBox7.TabIndex = 152;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Configuration";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.comboBox_LedBrightness);
            this.groupBox15.Controls.Add(this.label7);
            this.groupBox15.Controls.Add(this.label55);
            this.groupBox15.Controls.Add(this.label59);
            this.groupBox15.Controls.Add(this.textBox_NonOperationTImeout);
            this.groupBox15.Location = new System.Drawing.Point(265, 276);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(241, 81);
            this.groupBox15.TabIndex = 164;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Miscellaneous";
            // 
            // comboBox_LedBrightness
            // 
            this.comboBox_LedBrightness.FormattingEnabled = true;
            this.comboBox_LedBrightness.Items.AddRange(new object[] {
            "LOW",
            "MEDUIM",
            "HIGH"});
            this.comboBox_LedBrightness.Location = new System.Drawing.Point(98, 51);
            this.comboBox_LedBrightness.Name = "comboBox_LedBrightness";
            this.comboBox_LedBrightness.Size = new System.Drawing.Size(83, 21);
            this.comboBox_LedBrightness.TabIndex = 153;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 54);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 13);
            this.label7.TabIndex = 169;
            this.label7.Text = "LED Brightness:";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(187, 20);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(44, 13);
            this.label55.TabIndex = 167;
            this.label55.Text = "Minutes";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(9, 20);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(120, 13);
            this.label59.TabIndex = 168;
            this.label59.Text = "Non Operation Timeout:";
            // 
            // textBox_NonOperationTImeout
            // 
            this.textBox_NonOperationTImeout.Location = new System.Drawing.Point(135, 17);
            this.textBox_NonOperationTImeout.Name = "textBox_NonOperationTImeout";
            this.textBox_NonOperationTImeout.Size = new System.Drawing.Size(46, 20);
            this.textBox_NonOperationTImeout.TabIndex = 166;
            // 
            // button_SaveChangesAtScooter
            // 
            this.button_SaveChangesAtScooter.Location = new System.Drawing.Point(395, 19);
            this.button_SaveChangesAtScooter.Name = "button_SaveChangesAtScooter";
            this.button_SaveChangesAtScooter.Size = new System.Drawing.Size(105, 23);
            this.button_SaveChangesAtScooter.TabIndex = 161;
            this.button_SaveChangesAtScooter.Text = "Save Changes";
            this.button_SaveChangesAtScooter.UseVisualStyleBackColor = true;
            this.button_SaveChangesAtScooter.Click += new System.EventHandler(this.button_SaveChangesAtScooter_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label52);
            this.groupBox12.Controls.Add(this.label44);
            this.groupBox12.Controls.Add(this.label43);
            this.groupBox12.Controls.Add(this.label40);
            this.groupBox12.Controls.Add(this.textBox_SecondarySpeedMax);
            this.groupBox12.Controls.Add(this.textBox_PrimarySpeedMax);
            this.groupBox12.Controls.Add(this.textBox_PrimaryVoltageThres);
            this.groupBox12.Controls.Add(this.textBox_SecondaryVoltageThres);
            this.groupBox12.Controls.Add(this.label39);
            this.groupBox12.Controls.Add(this.label38);
            this.groupBox12.Controls.Add(this.label57);
            this.groupBox12.Controls.Add(this.label58);
            this.groupBox12.Location = new System.Drawing.Point(9, 276);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(250, 142);
            this.groupBox12.TabIndex = 160;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Speed Reduction on Low Battery";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(213, 114);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(31, 13);
            this.label52.TabIndex = 167;
            this.label52.Text = "RPM";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(213, 59);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(31, 13);
            this.label44.TabIndex = 166;
            this.label44.Text = "RPM";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(214, 89);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(30, 13);
            this.label43.TabIndex = 165;
            this.label43.Text = "Volts";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(214, 32);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(30, 13);
            this.label40.TabIndex = 164;
            this.label40.Text = "Volts";
            // 
            // textBox_SecondarySpeedMax
            // 
            this.textBox_SecondarySpeedMax.Location = new System.Drawing.Point(162, 111);
            this.textBox_SecondarySpeedMax.Name = "textBox_SecondarySpeedMax";
            this.textBox_SecondarySpeedMax.Size = new System.Drawing.Size(46, 20);
            this.textBox_SecondarySpeedMax.TabIndex = 164;
            // 
            // textBox_PrimarySpeedMax
            // 
            this.textBox_PrimarySpeedMax.Location = new System.Drawing.Point(162, 54);
            this.textBox_PrimarySpeedMax.Name = "textBox_PrimarySpeedMax";
            this.textBox_PrimarySpeedMax.Size = new System.Drawing.Size(46, 20);
            this.textBox_PrimarySpeedMax.TabIndex = 163;
            // 
            // textBox_PrimaryVoltageThres
            // 
            this.textBox_PrimaryVoltageThres.Location = new System.Drawing.Point(162, 29);
            this.textBox_PrimaryVoltageThres.Name = "textBox_PrimaryVoltageThres";
            this.textBox_PrimaryVoltageThres.Size = new System.Drawing.Size(46, 20);
            this.textBox_PrimaryVoltageThres.TabIndex = 162;
            // 
            // textBox_SecondaryVoltageThres
            // 
            this.textBox_SecondaryVoltageThres.Location = new System.Drawing.Point(162, 86);
            this.textBox_SecondaryVoltageThres.Name = "textBox_SecondaryVoltageThres";
            this.textBox_SecondaryVoltageThres.Size = new System.Drawing.Size(46, 20);
            this.textBox_SecondaryVoltageThres.TabIndex = 161;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(7, 89);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(150, 13);
            this.label39.TabIndex = 160;
            this.label39.Text = "Secondary Voltage Threshold:";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(6, 32);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(133, 13);
            this.label38.TabIndex = 159;
            this.label38.Text = "Primary Voltage Threshold:";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(7, 114);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(118, 13);
            this.label57.TabIndex = 158;
            this.label57.Text = "Secondary Speed Max:";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(6, 59);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(101, 13);
            this.label58.TabIndex = 157;
            this.label58.Text = "Primary Speed Max:";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.radioButton_handleAnalog);
            this.groupBox11.Controls.Add(this.radioButton_handlePWM);
            this.groupBox11.Location = new System.Drawing.Point(9, 117);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(250, 42);
            this.groupBox11.TabIndex = 159;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Handle Type Selection";
            // 
            // radioButton_handleAnalog
            // 
            this.radioButton_handleAnalog.AutoSize = true;
            this.radioButton_handleAnalog.Location = new System.Drawing.Point(9, 19);
            this.radioButton_handleAnalog.Name = "radioButton_handleAnalog";
            this.radioButton_handleAnalog.Size = new System.Drawing.Size(58, 17);
            this.radioButton_handleAnalog.TabIndex = 153;
            this.radioButton_handleAnalog.TabStop = true;
            this.radioButton_handleAnalog.Text = "Analog";
            this.radioButton_handleAnalog.UseVisualStyleBackColor = true;
            // 
            // radioButton_handlePWM
            // 
            this.radioButton_handlePWM.AutoSize = true;
            this.radioButton_handlePWM.Location = new System.Drawing.Point(73, 19);
            this.radioButton_handlePWM.Name = "radioButton_handlePWM";
            this.radioButton_handlePWM.Size = new System.Drawing.Size(52, 17);
            this.radioButton_handlePWM.TabIndex = 158;
            this.radioButton_handlePWM.TabStop = true;
            this.radioButton_handlePWM.Text = "PWM";
            this.radioButton_handlePWM.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label54);
            this.groupBox10.Controls.Add(this.textBox_PwmEnableThreshold);
            this.groupBox10.Controls.Add(this.label53);
            this.groupBox10.Controls.Add(this.label51);
            this.groupBox10.Controls.Add(this.textBox_PwmRangeMax);
            this.groupBox10.Controls.Add(this.label_PwmRangeMax);
            this.groupBox10.Controls.Add(this.label50);
            this.groupBox10.Controls.Add(this.textBox_PwmRangeMin);
            this.groupBox10.Controls.Add(this.label49);
            this.groupBox10.Location = new System.Drawing.Point(265, 122);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(241, 119);
            this.groupBox10.TabIndex = 154;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "PWM Handle";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(195, 83);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(40, 13);
            this.label54.TabIndex = 163;
            this.label54.Text = "Counts";
            // 
            // textBox_PwmEnableThreshold
            // 
            this.textBox_PwmEnableThreshold.Location = new System.Drawing.Point(143, 80);
            this.textBox_PwmEnableThreshold.Name = "textBox_PwmEnableThreshold";
            this.textBox_PwmEnableThreshold.Size = new System.Drawing.Size(46, 20);
            this.textBox_PwmEnableThreshold.TabIndex = 162;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(6, 83);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(123, 13);
            this.label53.TabIndex = 164;
            this.label53.Text = "PWM Enable Threshold:";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(195, 51);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(40, 13);
            this.label51.TabIndex = 162;
            this.label51.Text = "Counts";
            // 
            // textBox_PwmRangeMax
            // 
            this.textBox_PwmRangeMax.Location = new System.Drawing.Point(143, 48);
            this.textBox_PwmRangeMax.Name = "textBox_PwmRangeMax";
            this.textBox_PwmRangeMax.Size = new System.Drawing.Size(46, 20);
            this.textBox_PwmRangeMax.TabIndex = 161;
            // 
            // label_PwmRangeMax
            // 
            this.label_PwmRangeMax.AutoSize = true;
            this.label_PwmRangeMax.Location = new System.Drawing.Point(6, 51);
            this.label_PwmRangeMax.Name = "label_PwmRangeMax";
            this.label_PwmRangeMax.Size = new System.Drawing.Size(129, 13);
            this.label_PwmRangeMax.TabIndex = 163;
            this.label_PwmRangeMax.Text = "PWM Speed Range Max:";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(195, 28);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(40, 13);
            this.label50.TabIndex = 160;
            this.label50.Text = "Counts";
            // 
            // textBox_PwmRangeMin
            // 
            this.textBox_PwmRangeMin.Location = new System.Drawing.Point(143, 25);
            this.textBox_PwmRangeMin.Name = "textBox_PwmRangeMin";
            this.textBox_PwmRangeMin.Size = new System.Drawing.Size(46, 20);
            this.textBox_PwmRangeMin.TabIndex = 157;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(6, 28);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(126, 13);
            this.label49.TabIndex = 160;
            this.label49.Text = "PWM Speed Range Min:";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label48);
            this.groupBox9.Controls.Add(this.label47);
            this.groupBox9.Controls.Add(this.textBox_AnalogRangeMax);
            this.groupBox9.Controls.Add(this.label46);
            this.groupBox9.Controls.Add(this.textBox_AnalogRangeMin);
            this.groupBox9.Controls.Add(this.label45);
            this.groupBox9.Location = new System.Drawing.Point(9, 161);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(250, 80);
            this.groupBox9.TabIndex = 153;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Analog Handle";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(189, 51);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(40, 13);
            this.label48.TabIndex = 160;
            this.label48.Text = "Counts";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(189, 28);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(40, 13);
            this.label47.TabIndex = 159;
            this.label47.Text = "Counts";
            // 
            // textBox_AnalogRangeMax
            // 
            this.textBox_AnalogRangeMax.Location = new System.Drawing.Point(137, 48);
            this.textBox_AnalogRangeMax.Name = "textBox_AnalogRangeMax";
            this.textBox_AnalogRangeMax.Size = new System.Drawing.Size(46, 20);
            this.textBox_AnalogRangeMax.TabIndex = 157;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(6, 51);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(101, 13);
            this.label46.TabIndex = 158;
            this.label46.Text = "Analog Range Max:";
            // 
            // textBox_AnalogRangeMin
            // 
            this.textBox_AnalogRangeMin.Location = new System.Drawing.Point(137, 25);
            this.textBox_AnalogRangeMin.Name = "textBox_AnalogRangeMin";
            this.textBox_AnalogRangeMin.Size = new System.Drawing.Size(46, 20);
            this.textBox_AnalogRangeMin.TabIndex = 156;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(6, 28);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(98, 13);
            this.label45.TabIndex = 157;
            this.label45.Text = "Analog Range Min:";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.textBox_Config_RampRate);
            this.groupBox8.Controls.Add(this.label61);
            this.groupBox8.Controls.Add(this.label42);
            this.groupBox8.Controls.Add(this.textBox_Config_SpeedMin);
            this.groupBox8.Controls.Add(this.textBox_Config_SpeedMax);
            this.groupBox8.Controls.Add(this.label41);
            this.groupBox8.Location = new System.Drawing.Point(9, 48);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(497, 45);
            this.groupBox8.TabIndex = 153;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Speed Limits";
            // 
            // textBox_Config_RampRate
            // 
            this.textBox_Config_RampRate.Location = new System.Drawing.Point(442, 15);
            this.textBox_Config_RampRate.Name = "textBox_Config_RampRate";
            this.textBox_Config_RampRate.Size = new System.Drawing.Size(46, 20);
            this.textBox_Config_RampRate.TabIndex = 161;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(325, 18);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(119, 13);
            this.label61.TabIndex = 162;
            this.label61.Text = "Ramp Rate (RPM/sec):";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(6, 20);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(94, 13);
            this.label42.TabIndex = 154;
            this.label42.Text = "Speed Min (RPM):";
            // 
            // textBox_Config_SpeedMin
            // 
            this.textBox_Config_SpeedMin.Location = new System.Drawing.Point(100, 15);
            this.textBox_Config_SpeedMin.Name = "textBox_Config_SpeedMin";
            this.textBox_Config_SpeedMin.Size = new System.Drawing.Size(46, 20);
            this.textBox_Config_SpeedMin.TabIndex = 155;
            // 
            // textBox_Config_SpeedMax
            // 
            this.textBox_Config_SpeedMax.Location = new System.Drawing.Point(265, 15);
            this.textBox_Config_SpeedMax.Name = "textBox_Config_SpeedMax";
            this.textBox_Config_SpeedMax.Size = new System.Drawing.Size(46, 20);
            this.textBox_Config_SpeedMax.TabIndex = 153;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(162, 20);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(97, 13);
            this.label41.TabIndex = 153;
            this.label41.Text = "Speed Max (RPM):";
            // 
            // button_GetExistingValsFromScooter
            // 
            this.button_GetExistingValsFromScooter.Location = new System.Drawing.Point(9, 19);
            this.button_GetExistingValsFromScooter.Name = "button_GetExistingValsFromScooter";
            this.button_GetExistingValsFromScooter.Size = new System.Drawing.Size(125, 23);
            this.button_GetExistingValsFromScooter.TabIndex = 156;
            this.button_GetExistingValsFromScooter.Text = "Get Existing Values";
            this.button_GetExistingValsFromScooter.UseVisualStyleBackColor = true;
            this.button_GetExistingValsFromScooter.Click += new System.EventHandler(this.button_GetExistingValsFromScooter_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.label_Fb_TargetSpeed);
            this.groupBox6.Controls.Add(this.label28);
            this.groupBox6.Controls.Add(this.label_Fb_PwmEnable);
            this.groupBox6.Controls.Add(this.label_Fb_PwmSpeed);
            this.groupBox6.Controls.Add(this.label_Fb_AnalogInput);
            this.groupBox6.Controls.Add(this.label37);
            this.groupBox6.Controls.Add(this.label36);
            this.groupBox6.Controls.Add(this.label34);
            this.groupBox6.Controls.Add(this.label31);
            this.groupBox6.Controls.Add(this.label30);
            this.groupBox6.Controls.Add(this.label29);
            this.groupBox6.Controls.Add(this.label_Fb_MotorCurrent);
            this.groupBox6.Controls.Add(this.label27);
            this.groupBox6.Controls.Add(this.label26);
            this.groupBox6.Controls.Add(this.label_Fb_BatteryLevel);
            this.groupBox6.Controls.Add(this.label24);
            this.groupBox6.Controls.Add(this.label23);
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Controls.Add(this.label_Fb_PropSpeed);
            this.groupBox6.Controls.Add(this.label20);
            this.groupBox6.Controls.Add(this.checkBox_Fb_PeriodicUpdate);
            this.groupBox6.Location = new System.Drawing.Point(542, 32);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(228, 270);
            this.groupBox6.TabIndex = 151;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Scooter Feedback";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(160, 51);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(31, 13);
            this.label21.TabIndex = 164;
            this.label21.Text = "RPM";
            // 
            // label_Fb_TargetSpeed
            // 
            this.label_Fb_TargetSpeed.BackColor = System.Drawing.Color.PowderBlue;
            this.label_Fb_TargetSpeed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Fb_TargetSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Fb_TargetSpeed.Location = new System.Drawing.Point(86, 48);
            this.label_Fb_TargetSpeed.Name = "label_Fb_TargetSpeed";
            this.label_Fb_TargetSpeed.Size = new System.Drawing.Size(67, 19);
            this.label_Fb_TargetSpeed.TabIndex = 162;
            this.label_Fb_TargetSpeed.Text = "0";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(11, 51);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(66, 13);
            this.label28.TabIndex = 163;
            this.label28.Text = "Target. Spd:";
            // 
            // label_Fb_PwmEnable
            // 
            this.label_Fb_PwmEnable.BackColor = System.Drawing.Color.PowderBlue;
            this.label_Fb_PwmEnable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Fb_PwmEnable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Fb_PwmEnable.Location = new System.Drawing.Point(86, 198);
            this.label_Fb_PwmEnable.Name = "label_Fb_PwmEnable";
            this.label_Fb_PwmEnable.Size = new System.Drawing.Size(67, 19);
            this.label_Fb_PwmEnable.TabIndex = 161;
            this.label_Fb_PwmEnable.Text = "0";
            // 
            // label_Fb_PwmSpeed
            // 
            this.label_Fb_PwmSpeed.BackColor = System.Drawing.Color.PowderBlue;
            this.label_Fb_PwmSpeed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Fb_PwmSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Fb_PwmSpeed.Location = new System.Drawing.Point(87, 170);
            this.label_Fb_PwmSpeed.Name = "label_Fb_PwmSpeed";
            this.label_Fb_PwmSpeed.Size = new System.Drawing.Size(67, 19);
            this.label_Fb_PwmSpeed.TabIndex = 159;
            this.label_Fb_PwmSpeed.Text = "0";
            // 
            // label_Fb_AnalogInput
            // 
            this.label_Fb_AnalogInput.BackColor = System.Drawing.Color.PowderBlue;
            this.label_Fb_AnalogInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Fb_AnalogInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Fb_AnalogInput.Location = new System.Drawing.Point(86, 140);
            this.label_Fb_AnalogInput.Name = "label_Fb_AnalogInput";
            this.label_Fb_AnalogInput.Size = new System.Drawing.Size(67, 19);
            this.label_Fb_AnalogInput.TabIndex = 158;
            this.label_Fb_AnalogInput.Text = "0";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(11, 201);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(73, 13);
            this.label37.TabIndex = 160;
            this.label37.Text = "PWM Enable:";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(159, 201);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(40, 13);
            this.label36.TabIndex = 160;
            this.label36.Text = "Counts";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(160, 173);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(40, 13);
            this.label34.TabIndex = 159;
            this.label34.Text = "Counts";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(11, 173);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(71, 13);
            this.label31.TabIndex = 159;
            this.label31.Text = "PWM Speed:";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(160, 143);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(40, 13);
            this.label30.TabIndex = 158;
            this.label30.Text = "Counts";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(11, 143);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(70, 13);
            this.label29.TabIndex = 156;
            this.label29.Text = "Analog Input:";
            // 
            // label_Fb_MotorCurrent
            // 
            this.label_Fb_MotorCurrent.BackColor = System.Drawing.Color.PowderBlue;
            this.label_Fb_MotorCurrent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Fb_MotorCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Fb_MotorCurrent.Location = new System.Drawing.Point(86, 101);
            this.label_Fb_MotorCurrent.Name = "label_Fb_MotorCurrent";
            this.label_Fb_MotorCurrent.Size = new System.Drawing.Size(67, 19);
            this.label_Fb_MotorCurrent.TabIndex = 157;
            this.label_Fb_MotorCurrent.Text = "0";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(159, 104);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(60, 13);
            this.label27.TabIndex = 157;
            this.label27.Text = "Amps RMS";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(10, 104);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(74, 13);
            this.label26.TabIndex = 155;
            this.label26.Text = "Motor Current:";
            // 
            // label_Fb_BatteryLevel
            // 
            this.label_Fb_BatteryLevel.BackColor = System.Drawing.Color.PowderBlue;
            this.label_Fb_BatteryLevel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Fb_BatteryLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Fb_BatteryLevel.Location = new System.Drawing.Point(87, 238);
            this.label_Fb_BatteryLevel.Name = "label_Fb_BatteryLevel";
            this.label_Fb_BatteryLevel.Size = new System.Drawing.Size(67, 19);
            this.label_Fb_BatteryLevel.TabIndex = 156;
            this.label_Fb_BatteryLevel.Text = "0";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(160, 241);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(30, 13);
            this.label24.TabIndex = 155;
            this.label24.Text = "Volts";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(11, 241);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(72, 13);
            this.label23.TabIndex = 154;
            this.label23.Text = "Battery Level:";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(159, 77);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(31, 13);
            this.label22.TabIndex = 153;
            this.label22.Text = "RPM";
            // 
            // label_Fb_PropSpeed
            // 
            this.label_Fb_PropSpeed.BackColor = System.Drawing.Color.PowderBlue;
            this.label_Fb_PropSpeed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Fb_PropSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Fb_PropSpeed.Location = new System.Drawing.Point(85, 74);
            this.label_Fb_PropSpeed.Name = "label_Fb_PropSpeed";
            this.label_Fb_PropSpeed.Size = new System.Drawing.Size(67, 19);
            this.label_Fb_PropSpeed.TabIndex = 152;
            this.label_Fb_PropSpeed.Text = "0";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 77);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(69, 13);
            this.label20.TabIndex = 152;
            this.label20.Text = "Prop. Speed:";
            // 
            // checkBox_Fb_PeriodicUpdate
            // 
            this.checkBox_Fb_PeriodicUpdate.AutoSize = true;
            this.checkBox_Fb_PeriodicUpdate.Location = new System.Drawing.Point(6, 19);
            this.checkBox_Fb_PeriodicUpdate.Name = "checkBox_Fb_PeriodicUpdate";
            this.checkBox_Fb_PeriodicUpdate.Size = new System.Drawing.Size(102, 17);
            this.checkBox_Fb_PeriodicUpdate.TabIndex = 150;
            this.checkBox_Fb_PeriodicUpdate.Text = "Periodic Update";
            this.checkBox_Fb_PeriodicUpdate.UseVisualStyleBackColor = true;
            // 
            // label_Config_explain
            // 
            this.label_Config_explain.AutoSize = true;
            this.label_Config_explain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Config_explain.Location = new System.Drawing.Point(3, 10);
            this.label_Config_explain.Name = "label_Config_explain";
            this.label_Config_explain.Size = new System.Drawing.Size(112, 13);
            this.label_Config_explain.TabIndex = 147;
            this.label_Config_explain.Text = "User Configuration";
            // 
            // tabPage_FactoryConfig
            // 
            this.tabPage_FactoryConfig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(245)))), ((int)(((byte)(235)))));
            this.tabPage_FactoryConfig.Controls.Add(this.label60);
            this.tabPage_FactoryConfig.Controls.Add(this.groupBox13);
            this.tabPage_FactoryConfig.Controls.Add(this.button_FactoryConfig_GetAllValuesFromScooter);
            this.tabPage_FactoryConfig.Controls.Add(this.groupBox14);
            this.tabPage_FactoryConfig.Controls.Add(this.textBox_FactoryConfig_ALL);
            this.tabPage_FactoryConfig.Controls.Add(this.label56);
            this.tabPage_FactoryConfig.Controls.Add(this.label10);
            this.tabPage_FactoryConfig.Location = new System.Drawing.Point(4, 22);
            this.tabPage_FactoryConfig.Name = "tabPage_FactoryConfig";
            this.tabPage_FactoryConfig.Size = new System.Drawing.Size(776, 483);
            this.tabPage_FactoryConfig.TabIndex = 2;
            this.tabPage_FactoryConfig.Text = "Factory Config";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(368, 460);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(92, 13);
            this.label60.TabIndex = 165;
            this.label60.Text = "* User Parameters";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.button_RevertScooterToDefaults);
            this.groupBox13.Location = new System.Drawing.Point(12, 424);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(272, 49);
            this.groupBox13.TabIndex = 163;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Special Functions";
            // 
            // button_RevertScooterToDefaults
            // 
            this.button_RevertScooterToDefaults.Location = new System.Drawing.Point(9, 18);
            this.button_RevertScooterToDefaults.Name = "button_RevertScooterToDefaults";
            this.button_RevertScooterToDefaults.Size = new System.Drawing.Size(142, 23);
            this.button_RevertScooterToDefaults.TabIndex = 162;
            this.button_RevertScooterToDefaults.Text = "Revert Scooter to Defaults";
            this.button_RevertScooterToDefaults.UseVisualStyleBackColor = true;
            this.button_RevertScooterToDefaults.Click += new System.EventHandler(this.button_RevertScooterToDefaults_Click);
            // 
            // button_FactoryConfig_GetAllValuesFromScooter
            // 
            this.button_FactoryConfig_GetAllValuesFromScooter.Location = new System.Drawing.Point(610, 7);
            this.button_FactoryConfig_GetAllValuesFromScooter.Name = "button_FactoryConfig_GetAllValuesFromScooter";
            this.button_FactoryConfig_GetAllValuesFromScooter.Size = new System.Drawing.Size(158, 23);
            this.button_FactoryConfig_GetAllValuesFromScooter.TabIndex = 0;
            this.button_FactoryConfig_GetAllValuesFromScooter.Text = "Get All Values from Scooter";
            this.button_FactoryConfig_GetAllValuesFromScooter.UseVisualStyleBackColor = true;
            this.button_FactoryConfig_GetAllValuesFromScooter.Click += new System.EventHandler(this.button_FactoryConfig_GetAllValuesFromScooter_Click);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.button_FactoryConfig_GetFromScooter);
            this.groupBox14.Controls.Add(this.button_FactoryConfig_SendToScooter);
            this.groupBox14.Controls.Add(this.label25);
            this.groupBox14.Controls.Add(this.textBox_FactoryConfig_Value);
            this.groupBox14.Controls.Add(this.comboBox_FactoryConfigRegSelect);
            this.groupBox14.Location = new System.Drawing.Point(6, 48);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(278, 105);
            this.groupBox14.TabIndex = 164;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Set Single Parameter";
            // 
            // button_FactoryConfig_GetFromScooter
            // 
            this.button_FactoryConfig_GetFromScooter.Location = new System.Drawing.Point(175, 76);
            this.button_FactoryConfig_GetFromScooter.Name = "button_FactoryConfig_GetFromScooter";
            this.button_FactoryConfig_GetFromScooter.Size = new System.Drawing.Size(95, 23);
            this.button_FactoryConfig_GetFromScooter.TabIndex = 169;
            this.button_FactoryConfig_GetFromScooter.Text = "Get from Scooter";
            this.button_FactoryConfig_GetFromScooter.UseVisualStyleBackColor = true;
            this.button_FactoryConfig_GetFromScooter.Click += new System.EventHandler(this.button_FactoryConfig_GetFromScooter_Click);
            // 
            // button_FactoryConfig_SendToScooter
            // 
            this.button_FactoryConfig_SendToScooter.Location = new System.Drawing.Point(6, 76);
            this.button_FactoryConfig_SendToScooter.Name = "button_FactoryConfig_SendToScooter";
            this.button_FactoryConfig_SendToScooter.Size = new System.Drawing.Size(95, 23);
            this.button_FactoryConfig_SendToScooter.TabIndex = 168;
            this.button_FactoryConfig_SendToScooter.Text = "Send to Scooter";
            this.button_FactoryConfig_SendToScooter.UseVisualStyleBackColor = true;
            this.button_FactoryConfig_SendToScooter.Click += new System.EventHandler(this.button_FactoryConfig_SendToScooter_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(22, 51);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(37, 13);
            this.label25.TabIndex = 166;
            this.label25.Text = "Value:";
            // 
            // textBox_FactoryConfig_Value
            // 
            this.textBox_FactoryConfig_Value.Location = new System.Drawing.Point(65, 48);
            this.textBox_FactoryConfig_Value.Name = "textBox_FactoryConfig_Value";
            this.textBox_FactoryConfig_Value.Size = new System.Drawing.Size(46, 20);
            this.textBox_FactoryConfig_Value.TabIndex = 167;
            // 
            // comboBox_FactoryConfigRegSelect
            // 
            this.comboBox_FactoryConfigRegSelect.FormattingEnabled = true;
            this.comboBox_FactoryConfigRegSelect.Items.AddRange(new object[] {
            "[30] Config Version",
            "[31] * Target Speed Min (RPM)",
            "[32] * Target Speed Max (RPM)",
            "[33] * Analog Input Min (counts)",
            "[34] * Analog Input Max (counts)",
            "[35] * PWM Speed Min (counts)",
            "[36] * PWM Speed Max (counts)",
            "[37] * PWM Enable Threshold (counts)",
            "[38] PWM Enable Hysteresis (counts)",
            "[39] * Speed Ramp Rate (RPM/sec)",
            "[40] Operating Hysteresis (RPM)",
            "[41] * Input Style (0=Analog, 1=PWM)",
            "[42] * Power Redux Volts Primary (deciVolts)",
            "[43] * Power Redux Speed Primary (RPM)",
            "[44] * Power Redux Volts Secondary (deciVolts)",
            "[45] * Power Redux Speed Secondary (RPM)",
            "[46] Battery Threshold 4 (deciVolts)",
            "[47] Battery Threshold 3 (deciVolts)",
            "[48] Battery Threshold 2 (deciVolts)",
            "[49] Battery Threshold 1 (deciVolts)",
            "[50] Battery Threshold Shutdown (deciVolts)",
            "[51] * Non Operation Time Before Warn (minutes)",
            "[52] * LED Brightness (0=low,1=medium,2=high)"});
            this.comboBox_FactoryConfigRegSelect.Location = new System.Drawing.Point(6, 19);
            this.comboBox_FactoryConfigRegSelect.Name = "comboBox_FactoryConfigRegSelect";
            this.comboBox_FactoryConfigRegSelect.Size = new System.Drawing.Size(264, 21);
            this.comboBox_FactoryConfigRegSelect.TabIndex = 165;
            this.comboBox_FactoryConfigRegSelect.SelectedIndexChanged += new System.EventHandler(this.comboBox_FactoryConfigRegSelect_SelectedIndexChanged);
            // 
            // textBox_FactoryConfig_ALL
            // 
            this.textBox_FactoryConfig_ALL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_FactoryConfig_ALL.Location = new System.Drawing.Point(368, 36);
            this.textBox_FactoryConfig_ALL.Multiline = true;
            this.textBox_FactoryConfig_ALL.Name = "textBox_FactoryConfig_ALL";
            this.textBox_FactoryConfig_ALL.ReadOnly = true;
            this.textBox_FactoryConfig_ALL.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_FactoryConfig_ALL.Size = new System.Drawing.Size(405, 421);
            this.textBox_FactoryConfig_ALL.TabIndex = 163;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(368, 20);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(128, 13);
            this.label56.TabIndex = 161;
            this.label56.Text = "Configuration Parameters:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(3, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(128, 13);
            this.label10.TabIndex = 148;
            this.label10.Text = "Factory Configuration";
            // 
            // tabPage_FW
            // 
            this.tabPage_FW.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(245)))), ((int)(((byte)(235)))));
            this.tabPage_FW.Controls.Add(this.groupBox17);
            this.tabPage_FW.Controls.Add(this.groupBox16);
            this.tabPage_FW.Controls.Add(this.label8);
            this.tabPage_FW.Location = new System.Drawing.Point(4, 22);
            this.tabPage_FW.Name = "tabPage_FW";
            this.tabPage_FW.Size = new System.Drawing.Size(776, 483);
            this.tabPage_FW.TabIndex = 3;
            this.tabPage_FW.Text = "Firmware Update";
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.button_BL_ProgramFirmwareToScooter);
            this.groupBox17.Controls.Add(this.label71);
            this.groupBox17.Controls.Add(this.button_BL_LoadFirmwareFromFile);
            this.groupBox17.Controls.Add(this.label_BL_UpdateChecksum);
            this.groupBox17.Controls.Add(this.label_BL_UpdateFilename);
            this.groupBox17.Controls.Add(this.label73);
            this.groupBox17.Controls.Add(this.label75);
            this.groupBox17.Controls.Add(this.label_BL_UpdateSize);
            this.groupBox17.Controls.Add(this.label_BL_UpdateVersion);
            this.groupBox17.Location = new System.Drawing.Point(8, 97);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(760, 144);
            this.groupBox17.TabIndex = 164;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Update Firmware";
            // 
            // button_BL_ProgramFirmwareToScooter
            // 
            this.button_BL_ProgramFirmwareToScooter.Enabled = false;
            this.button_BL_ProgramFirmwareToScooter.Location = new System.Drawing.Point(6, 110);
            this.button_BL_ProgramFirmwareToScooter.Name = "button_BL_ProgramFirmwareToScooter";
            this.button_BL_ProgramFirmwareToScooter.Size = new System.Drawing.Size(135, 23);
            this.button_BL_ProgramFirmwareToScooter.TabIndex = 178;
            this.button_BL_ProgramFirmwareToScooter.Text = "Update Scooter Firmware";
            this.button_BL_ProgramFirmwareToScooter.UseVisualStyleBackColor = true;
            this.button_BL_ProgramFirmwareToScooter.Click += new System.EventHandler(this.button_BL_ProgramFirmwareToScooter_Click);
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(404, 76);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(60, 13);
            this.label71.TabIndex = 177;
            this.label71.Text = "Checksum:";
            // 
            // button_BL_LoadFirmwareFromFile
            // 
            this.button_BL_LoadFirmwareFromFile.Location = new System.Drawing.Point(6, 22);
            this.button_BL_LoadFirmwareFromFile.Name = "button_BL_LoadFirmwareFromFile";
            this.button_BL_LoadFirmwareFromFile.Size = new System.Drawing.Size(135, 23);
            this.button_BL_LoadFirmwareFromFile.TabIndex = 0;
            this.button_BL_LoadFirmwareFromFile.Text = "Load Firmware from File";
            this.button_BL_LoadFirmwareFromFile.UseVisualStyleBackColor = true;
            this.button_BL_LoadFirmwareFromFile.Click += new System.EventHandler(this.button_BL_LoadFirmwareFromPackageFile_Click);
            // 
            // label_BL_UpdateChecksum
            // 
            this.label_BL_UpdateChecksum.BackColor = System.Drawing.Color.PowderBlue;
            this.label_BL_UpdateChecksum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_BL_UpdateChecksum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_BL_UpdateChecksum.Location = new System.Drawing.Point(470, 73);
            this.label_BL_UpdateChecksum.Name = "label_BL_UpdateChecksum";
            this.label_BL_UpdateChecksum.Size = new System.Drawing.Size(52, 19);
            this.label_BL_UpdateChecksum.TabIndex = 176;
            // 
            // label_BL_UpdateFilename
            // 
            this.label_BL_UpdateFilename.BackColor = System.Drawing.Color.PowderBlue;
            this.label_BL_UpdateFilename.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_BL_UpdateFilename.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_BL_UpdateFilename.Location = new System.Drawing.Point(154, 24);
            this.label_BL_UpdateFilename.Name = "label_BL_UpdateFilename";
            this.label_BL_UpdateFilename.Size = new System.Drawing.Size(600, 37);
            this.label_BL_UpdateFilename.TabIndex = 163;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(299, 76);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(30, 13);
            this.label73.TabIndex = 175;
            this.label73.Text = "Size:";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(186, 76);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(45, 13);
            this.label75.TabIndex = 173;
            this.label75.Text = "Version:";
            // 
            // label_BL_UpdateSize
            // 
            this.label_BL_UpdateSize.BackColor = System.Drawing.Color.PowderBlue;
            this.label_BL_UpdateSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_BL_UpdateSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_BL_UpdateSize.Location = new System.Drawing.Point(335, 73);
            this.label_BL_UpdateSize.Name = "label_BL_UpdateSize";
            this.label_BL_UpdateSize.Size = new System.Drawing.Size(52, 19);
            this.label_BL_UpdateSize.TabIndex = 174;
            // 
            // label_BL_UpdateVersion
            // 
            this.label_BL_UpdateVersion.BackColor = System.Drawing.Color.PowderBlue;
            this.label_BL_UpdateVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_BL_UpdateVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_BL_UpdateVersion.Location = new System.Drawing.Point(231, 73);
            this.label_BL_UpdateVersion.Name = "label_BL_UpdateVersion";
            this.label_BL_UpdateVersion.Size = new System.Drawing.Size(52, 19);
            this.label_BL_UpdateVersion.TabIndex = 172;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.button_BL_VerifyExistingChecksum);
            this.groupBox16.Controls.Add(this.label69);
            this.groupBox16.Controls.Add(this.label_BL_ExistingChecksum);
            this.groupBox16.Controls.Add(this.label67);
            this.groupBox16.Controls.Add(this.label_BL_ExistingSize);
            this.groupBox16.Controls.Add(this.label66);
            this.groupBox16.Controls.Add(this.label_BL_ExistingVersion);
            this.groupBox16.Controls.Add(this.button_BL_ShowExistingFirmware);
            this.groupBox16.Location = new System.Drawing.Point(8, 35);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(693, 56);
            this.groupBox16.TabIndex = 149;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Check Current Firmware";
            // 
            // button_BL_VerifyExistingChecksum
            // 
            this.button_BL_VerifyExistingChecksum.Enabled = false;
            this.button_BL_VerifyExistingChecksum.Location = new System.Drawing.Point(576, 22);
            this.button_BL_VerifyExistingChecksum.Name = "button_BL_VerifyExistingChecksum";
            this.button_BL_VerifyExistingChecksum.Size = new System.Drawing.Size(104, 23);
            this.button_BL_VerifyExistingChecksum.TabIndex = 165;
            this.button_BL_VerifyExistingChecksum.Text = "Verify Checksum";
            this.button_BL_VerifyExistingChecksum.UseVisualStyleBackColor = true;
            this.button_BL_VerifyExistingChecksum.Click += new System.EventHandler(this.button_BL_VerifyExistingChecksum_Click);
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(404, 27);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(60, 13);
            this.label69.TabIndex = 171;
            this.label69.Text = "Checksum:";
            // 
            // label_BL_ExistingChecksum
            // 
            this.label_BL_ExistingChecksum.BackColor = System.Drawing.Color.PowderBlue;
            this.label_BL_ExistingChecksum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_BL_ExistingChecksum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_BL_ExistingChecksum.Location = new System.Drawing.Point(470, 24);
            this.label_BL_ExistingChecksum.Name = "label_BL_ExistingChecksum";
            this.label_BL_ExistingChecksum.Size = new System.Drawing.Size(52, 19);
            this.label_BL_ExistingChecksum.TabIndex = 170;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(299, 27);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(30, 13);
            this.label67.TabIndex = 169;
            this.label67.Text = "Size:";
            // 
            // label_BL_ExistingSize
            // 
            this.label_BL_ExistingSize.BackColor = System.Drawing.Color.PowderBlue;
            this.label_BL_ExistingSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_BL_ExistingSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_BL_ExistingSize.Location = new System.Drawing.Point(335, 24);
            this.label_BL_ExistingSize.Name = "label_BL_ExistingSize";
            this.label_BL_ExistingSize.Size = new System.Drawing.Size(52, 19);
            this.label_BL_ExistingSize.TabIndex = 168;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(186, 27);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(45, 13);
            this.label66.TabIndex = 167;
            this.label66.Text = "Version:";
            // 
            // label_BL_ExistingVersion
            // 
            this.label_BL_ExistingVersion.BackColor = System.Drawing.Color.PowderBlue;
            this.label_BL_ExistingVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_BL_ExistingVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_BL_ExistingVersion.Location = new System.Drawing.Point(231, 24);
            this.label_BL_ExistingVersion.Name = "label_BL_ExistingVersion";
            this.label_BL_ExistingVersion.Size = new System.Drawing.Size(52, 19);
            this.label_BL_ExistingVersion.TabIndex = 165;
            // 
            // button_BL_ShowExistingFirmware
            // 
            this.button_BL_ShowExistingFirmware.Location = new System.Drawing.Point(6, 22);
            this.button_BL_ShowExistingFirmware.Name = "button_BL_ShowExistingFirmware";
            this.button_BL_ShowExistingFirmware.Size = new System.Drawing.Size(162, 23);
            this.button_BL_ShowExistingFirmware.TabIndex = 164;
            this.button_BL_ShowExistingFirmware.Text = "Show Existing Firmware Stats";
            this.button_BL_ShowExistingFirmware.UseVisualStyleBackColor = true;
            this.button_BL_ShowExistingFirmware.Click += new System.EventHandler(this.button_BL_ShowExistingFirmware_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(8, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(105, 13);
            this.label8.TabIndex = 148;
            this.label8.Text = "Scooter Firmware";
            // 
            // tabPage_MotConParams
            // 
            this.tabPage_MotConParams.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(245)))), ((int)(((byte)(235)))));
            this.tabPage_MotConParams.Controls.Add(this.label16);
            this.tabPage_MotConParams.Controls.Add(this.groupBox19);
            this.tabPage_MotConParams.Location = new System.Drawing.Point(4, 22);
            this.tabPage_MotConParams.Name = "tabPage_MotConParams";
            this.tabPage_MotConParams.Size = new System.Drawing.Size(776, 483);
            this.tabPage_MotConParams.TabIndex = 5;
            this.tabPage_MotConParams.Text = "MotCon Update";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(8, 9);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(197, 13);
            this.label16.TabIndex = 181;
            this.label16.Text = "Internal Motor Control Parameters";
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.label_UpdateParamsResult);
            this.groupBox19.Controls.Add(this.label_LoadIMCResults);
            this.groupBox19.Controls.Add(this.button_MC_LoadIMCParamsfromFile);
            this.groupBox19.Controls.Add(this.button_ProgramIMCParamsToScooter);
            this.groupBox19.Location = new System.Drawing.Point(11, 34);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(278, 118);
            this.groupBox19.TabIndex = 180;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Update Internal Parameters";
            // 
            // label_UpdateParamsResult
            // 
            this.label_UpdateParamsResult.AutoSize = true;
            this.label_UpdateParamsResult.Location = new System.Drawing.Point(187, 82);
            this.label_UpdateParamsResult.Name = "label_UpdateParamsResult";
            this.label_UpdateParamsResult.Size = new System.Drawing.Size(16, 13);
            this.label_UpdateParamsResult.TabIndex = 183;
            this.label_UpdateParamsResult.Text = "...";
            // 
            // label_LoadIMCResults
            // 
            this.label_LoadIMCResults.AutoSize = true;
            this.label_LoadIMCResults.Location = new System.Drawing.Point(187, 33);
            this.label_LoadIMCResults.Name = "label_LoadIMCResults";
            this.label_LoadIMCResults.Size = new System.Drawing.Size(16, 13);
            this.label_LoadIMCResults.TabIndex = 182;
            this.label_LoadIMCResults.Text = "...";
            // 
            // button_MC_LoadIMCParamsfromFile
            // 
            this.button_MC_LoadIMCParamsfromFile.Location = new System.Drawing.Point(15, 28);
            this.button_MC_LoadIMCParamsfromFile.Name = "button_MC_LoadIMCParamsfromFile";
            this.button_MC_LoadIMCParamsfromFile.Size = new System.Drawing.Size(154, 23);
            this.button_MC_LoadIMCParamsfromFile.TabIndex = 1;
            this.button_MC_LoadIMCParamsfromFile.Text = "Load Params from File";
            this.button_MC_LoadIMCParamsfromFile.UseVisualStyleBackColor = true;
            this.button_MC_LoadIMCParamsfromFile.Click += new System.EventHandler(this.button_MC_LoadIMCParamsfromFile_Click);
            // 
            // button_ProgramIMCParamsToScooter
            // 
            this.button_ProgramIMCParamsToScooter.Enabled = false;
            this.button_ProgramIMCParamsToScooter.Location = new System.Drawing.Point(15, 77);
            this.button_ProgramIMCParamsToScooter.Name = "button_ProgramIMCParamsToScooter";
            this.button_ProgramIMCParamsToScooter.Size = new System.Drawing.Size(154, 23);
            this.button_ProgramIMCParamsToScooter.TabIndex = 179;
            this.button_ProgramIMCParamsToScooter.Text = "Update Params to Scooter";
            this.button_ProgramIMCParamsToScooter.UseVisualStyleBackColor = true;
            this.button_ProgramIMCParamsToScooter.Click += new System.EventHandler(this.button_ProgramIMCParamsToScooter_Click);
            // 
            // tabPage_Debug
            // 
            this.tabPage_Debug.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(245)))), ((int)(((byte)(235)))));
            this.tabPage_Debug.Controls.Add(this.groupBox5);
            this.tabPage_Debug.Controls.Add(this.groupBox18);
            this.tabPage_Debug.Controls.Add(this.label19);
            this.tabPage_Debug.Controls.Add(this.button_DebugOFF);
            this.tabPage_Debug.Controls.Add(this.label17);
            this.tabPage_Debug.Controls.Add(this.groupBox3);
            this.tabPage_Debug.Controls.Add(this.button_DebugON);
            this.tabPage_Debug.Controls.Add(this.groupBox2);
            this.tabPage_Debug.Controls.Add(this.label11);
            this.tabPage_Debug.Controls.Add(this.groupBox1);
            this.tabPage_Debug.Controls.Add(this.groupBox4);
            this.tabPage_Debug.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Debug.Name = "tabPage_Debug";
            this.tabPage_Debug.Size = new System.Drawing.Size(776, 483);
            this.tabPage_Debug.TabIndex = 4;
            this.tabPage_Debug.Text = "Manuf Test";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label_ShowTomorrowDate);
            this.groupBox5.Controls.Add(this.label_ShowTodayDate);
            this.groupBox5.Controls.Add(this.label_TomorrowPassword);
            this.groupBox5.Controls.Add(this.label_TodayPassword);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Location = new System.Drawing.Point(6, 92);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(332, 58);
            this.groupBox5.TabIndex = 170;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Dated Passwords";
            // 
            // label_ShowTomorrowDate
            // 
            this.label_ShowTomorrowDate.AutoSize = true;
            this.label_ShowTomorrowDate.Location = new System.Drawing.Point(170, 42);
            this.label_ShowTomorrowDate.Name = "label_ShowTomorrowDate";
            this.label_ShowTomorrowDate.Size = new System.Drawing.Size(10, 13);
            this.label_ShowTomorrowDate.TabIndex = 175;
            this.label_ShowTomorrowDate.Text = ".";
            // 
            // label_ShowTodayDate
            // 
            this.label_ShowTodayDate.AutoSize = true;
            this.label_ShowTodayDate.Location = new System.Drawing.Point(6, 42);
            this.label_ShowTodayDate.Name = "label_ShowTodayDate";
            this.label_ShowTodayDate.Size = new System.Drawing.Size(10, 13);
            this.label_ShowTodayDate.TabIndex = 174;
            this.label_ShowTodayDate.Text = ".";
            // 
            // label_TomorrowPassword
            // 
            this.label_TomorrowPassword.BackColor = System.Drawing.SystemColors.ControlText;
            this.label_TomorrowPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_TomorrowPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TomorrowPassword.Location = new System.Drawing.Point(233, 18);
            this.label_TomorrowPassword.Name = "label_TomorrowPassword";
            this.label_TomorrowPassword.Size = new System.Drawing.Size(93, 19);
            this.label_TomorrowPassword.TabIndex = 173;
            this.label_TomorrowPassword.Text = "0";
            this.label_TomorrowPassword.Click += new System.EventHandler(this.label_TomorrowPassword_Click);
            // 
            // label_TodayPassword
            // 
            this.label_TodayPassword.BackColor = System.Drawing.SystemColors.ControlText;
            this.label_TodayPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_TodayPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TodayPassword.Location = new System.Drawing.Point(62, 18);
            this.label_TodayPassword.Name = "label_TodayPassword";
            this.label_TodayPassword.Size = new System.Drawing.Size(93, 19);
            this.label_TodayPassword.TabIndex = 171;
            this.label_TodayPassword.Text = "0";
            this.label_TodayPassword.Click += new System.EventHandler(this.label_TodayPassword_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(170, 20);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(57, 13);
            this.label14.TabIndex = 172;
            this.label14.Text = "Tomorrow:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 21);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(40, 13);
            this.label13.TabIndex = 171;
            this.label13.Text = "Today:";
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.button_BL_LoadRawFW);
            this.groupBox18.Controls.Add(this.label63);
            this.groupBox18.Controls.Add(this.button_BL_GenPackageFW);
            this.groupBox18.Controls.Add(this.label_BL_VersionNumberFW);
            this.groupBox18.Location = new System.Drawing.Point(6, 31);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(290, 55);
            this.groupBox18.TabIndex = 169;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Firmware Packaging";
            // 
            // button_BL_LoadRawFW
            // 
            this.button_BL_LoadRawFW.Location = new System.Drawing.Point(6, 21);
            this.button_BL_LoadRawFW.Name = "button_BL_LoadRawFW";
            this.button_BL_LoadRawFW.Size = new System.Drawing.Size(99, 23);
            this.button_BL_LoadRawFW.TabIndex = 164;
            this.button_BL_LoadRawFW.Text = "BL-LoadRawFW";
            this.button_BL_LoadRawFW.UseVisualStyleBackColor = true;
            this.button_BL_LoadRawFW.Click += new System.EventHandler(this.button_BL_LoadFile_Click);
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(122, 10);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(45, 13);
            this.label63.TabIndex = 165;
            this.label63.Text = "Version:";
            // 
            // button_BL_GenPackageFW
            // 
            this.button_BL_GenPackageFW.Location = new System.Drawing.Point(193, 14);
            this.button_BL_GenPackageFW.Name = "button_BL_GenPackageFW";
            this.button_BL_GenPackageFW.Size = new System.Drawing.Size(91, 34);
            this.button_BL_GenPackageFW.TabIndex = 167;
            this.button_BL_GenPackageFW.Text = "BL-Gen FW Package";
            this.button_BL_GenPackageFW.UseVisualStyleBackColor = true;
            this.button_BL_GenPackageFW.Click += new System.EventHandler(this.button_BL_GenFwPackage_Click);
            // 
            // label_BL_VersionNumberFW
            // 
            this.label_BL_VersionNumberFW.BackColor = System.Drawing.Color.PowderBlue;
            this.label_BL_VersionNumberFW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_BL_VersionNumberFW.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_BL_VersionNumberFW.Location = new System.Drawing.Point(124, 27);
            this.label_BL_VersionNumberFW.Name = "label_BL_VersionNumberFW";
            this.label_BL_VersionNumberFW.Size = new System.Drawing.Size(54, 19);
            this.label_BL_VersionNumberFW.TabIndex = 168;
            this.label_BL_VersionNumberFW.Text = "0";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(587, 10);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(154, 13);
            this.label19.TabIndex = 151;
            this.label19.Text = "Selectable Reg Read example:";
            // 
            // button_DebugOFF
            // 
            this.button_DebugOFF.Location = new System.Drawing.Point(678, 274);
            this.button_DebugOFF.Name = "button_DebugOFF";
            this.button_DebugOFF.Size = new System.Drawing.Size(58, 23);
            this.button_DebugOFF.TabIndex = 158;
            this.button_DebugOFF.Text = "Revert";
            this.button_DebugOFF.UseVisualStyleBackColor = true;
            this.button_DebugOFF.Click += new System.EventHandler(this.button_DebugOFF_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(587, 29);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(186, 13);
            this.label17.TabIndex = 150;
            this.label17.Text = "VdcRaw=34817 -> Reg7, Read Reg8";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.button_FlashLocalUpdate);
            this.groupBox3.Controls.Add(this.textBox_FlashOutput);
            this.groupBox3.Controls.Add(this.checkBox_IncOnUseOfPageSel);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.textBox_FlashPageSel);
            this.groupBox3.Controls.Add(this.button_FlashWritePage);
            this.groupBox3.Controls.Add(this.button_FlashReadPage);
            this.groupBox3.Controls.Add(this.buttonFlashErasePage);
            this.groupBox3.Location = new System.Drawing.Point(6, 255);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(414, 225);
            this.groupBox3.TabIndex = 149;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Flash I/O Test";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(84, 51);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(114, 13);
            this.label15.TabIndex = 159;
            this.label15.Text = "(Then-> Local Update)";
            // 
            // button_FlashLocalUpdate
            // 
            this.button_FlashLocalUpdate.Location = new System.Drawing.Point(313, 13);
            this.button_FlashLocalUpdate.Name = "button_FlashLocalUpdate";
            this.button_FlashLocalUpdate.Size = new System.Drawing.Size(95, 23);
            this.button_FlashLocalUpdate.TabIndex = 150;
            this.button_FlashLocalUpdate.Text = "Local Update";
            this.button_FlashLocalUpdate.UseVisualStyleBackColor = true;
            this.button_FlashLocalUpdate.Click += new System.EventHandler(this.button_FlashLocalUpdate_Click);
            // 
            // textBox_FlashOutput
            // 
            this.textBox_FlashOutput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_FlashOutput.Location = new System.Drawing.Point(3, 99);
            this.textBox_FlashOutput.Multiline = true;
            this.textBox_FlashOutput.Name = "textBox_FlashOutput";
            this.textBox_FlashOutput.ReadOnly = true;
            this.textBox_FlashOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_FlashOutput.Size = new System.Drawing.Size(405, 120);
            this.textBox_FlashOutput.TabIndex = 150;
            // 
            // checkBox_IncOnUseOfPageSel
            // 
            this.checkBox_IncOnUseOfPageSel.AutoSize = true;
            this.checkBox_IncOnUseOfPageSel.Location = new System.Drawing.Point(201, 22);
            this.checkBox_IncOnUseOfPageSel.Name = "checkBox_IncOnUseOfPageSel";
            this.checkBox_IncOnUseOfPageSel.Size = new System.Drawing.Size(92, 17);
            this.checkBox_IncOnUseOfPageSel.TabIndex = 150;
            this.checkBox_IncOnUseOfPageSel.Text = "Inc on Rd/Wr";
            this.checkBox_IncOnUseOfPageSel.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(84, 23);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(50, 13);
            this.label12.TabIndex = 150;
            this.label12.Text = "PageSel:";
            // 
            // textBox_FlashPageSel
            // 
            this.textBox_FlashPageSel.Location = new System.Drawing.Point(136, 20);
            this.textBox_FlashPageSel.Name = "textBox_FlashPageSel";
            this.textBox_FlashPageSel.Size = new System.Drawing.Size(56, 20);
            this.textBox_FlashPageSel.TabIndex = 140;
            this.textBox_FlashPageSel.Text = "2048";
            // 
            // button_FlashWritePage
            // 
            this.button_FlashWritePage.Location = new System.Drawing.Point(3, 72);
            this.button_FlashWritePage.Name = "button_FlashWritePage";
            this.button_FlashWritePage.Size = new System.Drawing.Size(75, 23);
            this.button_FlashWritePage.TabIndex = 123;
            this.button_FlashWritePage.Text = "Write Page";
            this.button_FlashWritePage.UseVisualStyleBackColor = true;
            this.button_FlashWritePage.Click += new System.EventHandler(this.button_FlashWritePage_Click);
            // 
            // button_FlashReadPage
            // 
            this.button_FlashReadPage.Location = new System.Drawing.Point(3, 46);
            this.button_FlashReadPage.Name = "button_FlashReadPage";
            this.button_FlashReadPage.Size = new System.Drawing.Size(75, 23);
            this.button_FlashReadPage.TabIndex = 122;
            this.button_FlashReadPage.Text = "Read Page";
            this.button_FlashReadPage.UseVisualStyleBackColor = true;
            this.button_FlashReadPage.Click += new System.EventHandler(this.button_FlashReadPage_Click);
            // 
            // buttonFlashErasePage
            // 
            this.buttonFlashErasePage.Location = new System.Drawing.Point(3, 19);
            this.buttonFlashErasePage.Name = "buttonFlashErasePage";
            this.buttonFlashErasePage.Size = new System.Drawing.Size(75, 23);
            this.buttonFlashErasePage.TabIndex = 121;
            this.buttonFlashErasePage.Text = "Erase Page";
            this.buttonFlashErasePage.UseVisualStyleBackColor = true;
            this.buttonFlashErasePage.Click += new System.EventHandler(this.buttonFlashErasePage_Click);
            // 
            // button_DebugON
            // 
            this.button_DebugON.Location = new System.Drawing.Point(440, 274);
            this.button_DebugON.Name = "button_DebugON";
            this.button_DebugON.Size = new System.Drawing.Size(206, 23);
            this.button_DebugON.TabIndex = 157;
            this.button_DebugON.Text = "Turn Off IMC I/0 to Allow Direct Control";
            this.button_DebugON.UseVisualStyleBackColor = true;
            this.button_DebugON.Click += new System.EventHandler(this.button_DebugON_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(3, 10);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(252, 13);
            this.label11.TabIndex = 148;
            this.label11.Text = "Debugging Support - NOT for customer use";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_Comms,
            this.toolStripStatusLabel_CommsColor,
            this.toolStripStatusLabel_Spacer1,
            this.toolStripStatusLabel,
            this.toolStripProgressBar,
            this.toolStripStatusLabel_Counter});
            this.statusStrip1.Location = new System.Drawing.Point(0, 574);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(784, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 148;
            this.statusStrip1.Text = "COMMS:";
            // 
            // toolStripStatusLabel_Comms
            // 
            this.toolStripStatusLabel_Comms.ActiveLinkColor = System.Drawing.Color.Coral;
            this.toolStripStatusLabel_Comms.Name = "toolStripStatusLabel_Comms";
            this.toolStripStatusLabel_Comms.Size = new System.Drawing.Size(52, 17);
            this.toolStripStatusLabel_Comms.Text = "Comms:";
            // 
            // toolStripStatusLabel_CommsColor
            // 
            this.toolStripStatusLabel_CommsColor.AutoSize = false;
            this.toolStripStatusLabel_CommsColor.BackColor = System.Drawing.Color.Silver;
            this.toolStripStatusLabel_CommsColor.Name = "toolStripStatusLabel_CommsColor";
            this.toolStripStatusLabel_CommsColor.Size = new System.Drawing.Size(20, 17);
            this.toolStripStatusLabel_CommsColor.Text = " ";
            // 
            // toolStripStatusLabel_Spacer1
            // 
            this.toolStripStatusLabel_Spacer1.Name = "toolStripStatusLabel_Spacer1";
            this.toolStripStatusLabel_Spacer1.Size = new System.Drawing.Size(10, 17);
            this.toolStripStatusLabel_Spacer1.Text = " ";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.AutoSize = false;
            this.toolStripStatusLabel.BackColor = System.Drawing.Color.White;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(470, 17);
            this.toolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(150, 16);
            // 
            // toolStripStatusLabel_Counter
            // 
            this.toolStripStatusLabel_Counter.AutoSize = false;
            this.toolStripStatusLabel_Counter.BackColor = System.Drawing.Color.White;
            this.toolStripStatusLabel_Counter.Enabled = false;
            this.toolStripStatusLabel_Counter.Name = "toolStripStatusLabel_Counter";
            this.toolStripStatusLabel_Counter.Size = new System.Drawing.Size(60, 17);
            this.toolStripStatusLabel_Counter.Text = "Counter";
            this.toolStripStatusLabel_Counter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabel_Counter.Visible = false;
            this.toolStripStatusLabel_Counter.Click += new System.EventHandler(this.toolStripStatusLabel_Counter_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(0, -2);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(784, 62);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 149;
            this.pictureBox2.TabStop = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(245)))), ((int)(((byte)(235)))));
            this.ClientSize = new System.Drawing.Size(784, 596);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(800, 635);
            this.MinimumSize = new System.Drawing.Size(800, 635);
            this.Name = "Form1";
            this.ShowInTaskbar = false;
            this.Text = "Genesis Config - 1.0.2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage_UserConfig.ResumeLayout(false);
            this.tabPage_UserConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPage_FactoryConfig.ResumeLayout(false);
            this.tabPage_FactoryConfig.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.tabPage_FW.ResumeLayout(false);
            this.tabPage_FW.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.tabPage_MotConParams.ResumeLayout(false);
            this.tabPage_MotConParams.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.tabPage_Debug.ResumeLayout(false);
            this.tabPage_Debug.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button button_ClearSerialStats;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label_AckPacketCount;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label_ErrorPercent;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_CommandCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_lastException;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox checkBox_Pause;
        private System.Windows.Forms.CheckBox checkBox_BigPac;
        private System.Windows.Forms.Button button_WriteReg1;
        private System.Windows.Forms.Button button_WriteReg4;
        private System.Windows.Forms.Button button_ReadReg1;
        private System.Windows.Forms.Button button_ReadReg4;
        private System.Windows.Forms.Button button_UpdateFromRegFile;
        private System.Windows.Forms.TextBox textBox_Addr1;
        private System.Windows.Forms.TextBox textBox_Addr2;
        private System.Windows.Forms.TextBox textBox_Addr3;
        private System.Windows.Forms.TextBox textBox_Addr4;
        private System.Windows.Forms.TextBox textBox_Val1;
        private System.Windows.Forms.TextBox textBox_Val2;
        private System.Windows.Forms.TextBox textBox_Val3;
        private System.Windows.Forms.TextBox textBox_Val4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBox_MtrCurLimit;
        private System.Windows.Forms.Button button_Send_MtrCurLimit;
        private System.Windows.Forms.Button button_Send_Disable;
        private System.Windows.Forms.Button button_Send_Enable;
        private System.Windows.Forms.Button button_Send_FaultClear;
        private System.Windows.Forms.Button button_MtrControlCmd;
        private System.Windows.Forms.Button button_MtrStop;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBox_R4Rep;
        private System.Windows.Forms.Button button_Setup;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_UserConfig;
        private System.Windows.Forms.TabPage tabPage_FW;
        private System.Windows.Forms.TabPage tabPage_FactoryConfig;
        private System.Windows.Forms.TabPage tabPage_Debug;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Counter;
        private System.Windows.Forms.Label label_Config_explain;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBox_IncOnUseOfPageSel;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox_FlashPageSel;
        private System.Windows.Forms.Button button_FlashWritePage;
        private System.Windows.Forms.Button button_FlashReadPage;
        private System.Windows.Forms.Button buttonFlashErasePage;
        private System.Windows.Forms.TextBox textBox_FlashOutput;
        private System.Windows.Forms.Button button_FlashLocalUpdate;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button_RestoreVdcOvValue;
        private System.Windows.Forms.Button button_TriggerVdcOvFault;
        private System.Windows.Forms.TextBox textBox_TargetSpeed;
        private System.Windows.Forms.Button button_Send_TargetSpeed;
        private System.Windows.Forms.Button button_DebugOFF;
        private System.Windows.Forms.Button button_DebugON;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.RadioButton radioButton_handleAnalog;
        private System.Windows.Forms.RadioButton radioButton_handlePWM;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox textBox_PwmEnableThreshold;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox textBox_PwmRangeMax;
        private System.Windows.Forms.Label label_PwmRangeMax;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox textBox_PwmRangeMin;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox textBox_AnalogRangeMax;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox textBox_AnalogRangeMin;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox textBox_Config_SpeedMin;
        private System.Windows.Forms.TextBox textBox_Config_SpeedMax;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Button button_GetExistingValsFromScooter;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label_Fb_PwmEnable;
        private System.Windows.Forms.Label label_Fb_PwmSpeed;
        private System.Windows.Forms.Label label_Fb_AnalogInput;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label_Fb_MotorCurrent;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label_Fb_BatteryLevel;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label_Fb_PropSpeed;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox checkBox_Fb_PeriodicUpdate;
        private System.Windows.Forms.Button button_SaveChangesAtScooter;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Button button_RevertScooterToDefaults;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox textBox_Config_RampRate;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label_Fb_TargetSpeed;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Comms;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Spacer1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_CommsColor;
        private System.Windows.Forms.Button button_Reset_FT260;
        private System.Windows.Forms.Button button_FactoryConfig_GetAllValuesFromScooter;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.TextBox textBox_FactoryConfig_ALL;
        private System.Windows.Forms.ComboBox comboBox_FactoryConfigRegSelect;
        private System.Windows.Forms.Button button_FactoryConfig_GetFromScooter;
        private System.Windows.Forms.Button button_FactoryConfig_SendToScooter;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textBox_FactoryConfig_Value;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox textBox_SecondarySpeedMax;
        private System.Windows.Forms.TextBox textBox_PrimarySpeedMax;
        private System.Windows.Forms.TextBox textBox_PrimaryVoltageThres;
        private System.Windows.Forms.TextBox textBox_SecondaryVoltageThres;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox textBox_NonOperationTImeout;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Button button_BL_LoadRawFW;
        private System.Windows.Forms.Button button_BL_GenPackageFW;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.Button button_BL_LoadFirmwareFromFile;
        private System.Windows.Forms.Label label_BL_UpdateFilename;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label_BL_ExistingChecksum;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label_BL_ExistingSize;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label_BL_ExistingVersion;
        private System.Windows.Forms.Button button_BL_ShowExistingFirmware;
        private System.Windows.Forms.Button button_BL_ProgramFirmwareToScooter;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label_BL_UpdateChecksum;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label_BL_UpdateSize;
        private System.Windows.Forms.Label label_BL_UpdateVersion;
        private System.Windows.Forms.Button button_BL_VerifyExistingChecksum;
        private System.Windows.Forms.Label label_BL_VersionNumberFW;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.TabPage tabPage_MotConParams;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.Button button_MC_LoadIMCParamsfromFile;
        private System.Windows.Forms.Button button_ProgramIMCParamsToScooter;
        private System.Windows.Forms.Label label_UpdateParamsResult;
        private System.Windows.Forms.Label label_LoadIMCResults;
        private System.Windows.Forms.ComboBox comboBox_LedBrightness;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label_TomorrowPassword;
        private System.Windows.Forms.Label label_TodayPassword;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label_ShowTomorrowDate;
        private System.Windows.Forms.Label label_ShowTodayDate;
    }
}
