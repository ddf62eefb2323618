/*
 * Runs the main window of a Windows Forms tool that talks to a scooter controller through an FT260
 * interface, sending register, flash, configuration and firmware packets and showing what comes
 * back. Every exchange has two halves: a button handler builds a packet into
 * ProtocolGenesis.PG_Hdlr.txBuf and writes it, and a later timer1_Tick moves received bytes into
 * byteQueue, lets R_handleIncoming parse them into regFile, flashReadPageResponse and arrival
 * flags, and then copies those into controls. Long firmware and parameter updates run inside
 * BootLdr and IMCparams, and each tick polls their step values, drives the shared progress bar and
 * restores the disabled UI on completion or failure. Form1_Load must open the interface first,
 * because holdoff_until_DLL_load_is_confirmed gates both the tick and the close. Handlers and
 * ticks all run on the UI thread, so a handler's send and the tick's parsing never interleave.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Genesis
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Sets only the initial capacity of byteQueue. Queue&lt;T&gt; grows past it, so this value
        /// does not limit how many received bytes can wait to be parsed.
        /// </summary>
        const UInt16 BYTE_QUEUE_LEN = 2000;
        /// <summary>
        /// Filled with the application base directory in Form1_Load.
        /// </summary>
        string currentDirectory;

        const string Str_ERROR = "ERROR";
        const string Str_INFO = "INFO";
        /// <summary>
        /// Prefix placed ahead of the exception text whenever a text box fails to convert to a
        /// number.
        /// </summary>
        const string Str_Ensure = "Ensure that input values are all valid numbers\r\n\r\n";

        /// <summary>
        /// Ticks since the last reset, written to the counter label each tick. It is set back to 0
        /// whenever the comms indicator turns red and when that label is clicked.
        /// </summary>
        int tickCountGUI = 0;
        /// <summary>
        /// Filled only by handle_incoming_serial and drained only by R_handleIncoming, both of
        /// which run inside timer1_Tick.
        /// </summary>
        Queue<byte> byteQueue = new Queue<byte>(BYTE_QUEUE_LEN);        // MCU/Device read data is transferred to PC buffer here, and PC Application reads these bytes from the queue

        /// <summary>
        /// Latches after the first failed read, so only that failure opens a dialog and later
        /// failures only beep.
        /// </summary>
        bool dataReceivedException = false;
        /// <summary>
        /// Counts failed reads after the first one. A beep sounds when it is 0 and it wraps to 0
        /// after passing 20, so there is one beep per 21 failing ticks, about once a second at the
        /// 50 ms interval.
        /// </summary>
        int beepTracker = 0;

        /// <summary>
        /// Incremented before each packet is built, so a send that then throws still counts as
        /// activity and raises the shown error percentage.
        /// </summary>
        public int PortActivityCount = 0;       // sends
        public int PortResponseCount = 0;       // valid responses (syntax)
#pragma warning disable 169     // remove warning for this assignment
        /// <summary>
        /// Set false before each periodic request in timer1_Tick and then set from the parse result
        /// in handle_incoming_serial.
        /// </summary>
        public bool lastSerialResponseSuccess = false;
#pragma warning restore 169     // remove warning for this assignment
        /// <summary>
        /// Only nonzero parser codes are stored here, so the shown value stays at the last failure
        /// until Clear Counters resets it.
        /// </summary>
        public int serialPortLastException = 0;     // Can be Console.WriteLine printed

        public volatile bool flag_holdoffPeriodicComms = false;     // used specifically during adustment of certain config parameters that has delayed reply possibility                        
        /// <summary>
        /// Tick counter for the R4 Rep option. The read and display fire when it passes 3, which is
        /// every fourth tick, or every 200 ms at the 50 ms interval.
        /// </summary>
        UInt16 reg4ReqCounterHack = 0;

        /// <summary>
        /// Stays true until the interface opens in Form1_Load. While it is true, timer1_Tick
        /// returns at once and FormClosing does not call close.
        /// </summary>
        bool holdoff_until_DLL_load_is_confirmed = true;

        /// <summary>
        /// Both passwords are computed once in Form1_Load and are not recomputed while the window
        /// stays open. Only todayPass is checked when the Factory Config tab is entered.
        /// </summary>
        UInt32 todayPass = 0;
        UInt32 tomorrowPass = 0;

        /// <summary>
        /// While this is false, every entry into the Factory Config tab asks for the password
        /// again.
        /// </summary>
        bool flag__factory_version = false;
        // ##########################
        // FORM1 RELATED
        // ##########################
        public Form1()
        {
            // Builds all controls and wires their handlers. Form1_Load runs afterwards, when the
            // form is first shown.
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            timer1.Interval = 50;       // approximately 20Hz update rate
            // Ticks start now, but each one returns at once until a successful open below clears
            // the holdoff flag. The 50 ms set here replaces the designer's 20 ms.
            timer1.Start();

            string errorHolder = "";
            // The three handlers are initialised before any useful tick, since the tick reads
            // their step values, buffers and flags.
            ProtocolGenesis.PG_Hdlr.Init();
            BootloaderGenesis.BootLdr.Init();
            ImcParameters.IMCparams.Init();

            // **** Configuration Dated Password
            get_password_from_date(ref todayPass, ref tomorrowPass);
            // The designer paints these labels on a ControlText background, which hides the
            // numbers until a click changes it.
            label_TodayPassword.Text = todayPass.ToString();
            label_TomorrowPassword.Text = tomorrowPass.ToString();
            DateTime today = DateTime.Today;
            DateTime tomorrow = today.AddDays(1);
            // Uses the invariant short date format, so the shown dates do not follow the user's
            // regional settings.
            label_ShowTodayDate.Text = today.ToString("d", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            label_ShowTomorrowDate.Text = tomorrow.ToString("d", System.Globalization.DateTimeFormatInfo.InvariantInfo);

            currentDirectory = AppDomain.CurrentDomain.BaseDirectory;

            // ** Hide debug section
            tabControl1.TabPages.Remove(tabPage_Debug);

            // **** Configure FT260 stuff
            if (!InterfaceFT260.FT260_Hdlr.open(ref errorHolder))
            {
                // An empty errorHolder means the open failed without giving a reason.
                if (errorHolder != "") MessageBox.Show(errorHolder, Str_ERROR);
                else MessageBox.Show("Unspecified startup exception. \r\nApplication will exit.", Str_ERROR);

                // Only Control held without Alt and without Shift keeps the application running
                // after a failed open; any other key state exits. In that diagnostic mode the
                // holdoff flag stays true, so the timer never services the interface and closing
                // never calls close.
                if (((ModifierKeys & Keys.Control) == Keys.Control) && ((ModifierKeys & Keys.Alt) != Keys.Alt) && ((ModifierKeys & Keys.Shift) != Keys.Shift)) { }
                else { Application.Exit(); return; }
                MessageBox.Show("Application will run, but not function in most respects.\r\n\r\nThis mode is provided for diagnostic use only.", Str_INFO);
            }
            else
            {
                // Clearing the holdoff lets the next tick poll the interface and lets FormClosing
                // close it later.
                holdoff_until_DLL_load_is_confirmed = false;
                // Moving from no selection to index 0 raises SelectedIndexChanged, which sends a
                // first configuration request to the device.
                comboBox_FactoryConfigRegSelect.SelectedIndex = 0;  // security preference - instead of defaulting to something in the Designer
            }
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components before the base form runs its own cleanup.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns the first offset in src where pattern occurs, testing the first byte before the
        /// rest. A pattern longer than src gives a maxIndex of zero or less, so the outer loop
        /// never runs and 0 is returned.
        /// </summary>
        int byte_array_pattern_search(byte[] src, byte[] pattern)
        {
            // This is the count of start positions where the whole pattern still fits. For
            // example, a 100-byte source and a 16-byte pattern give 85 starts (0..84), so the
            // comparisons below never read past the end.
            int maxIndex = src.Length - pattern.Length + 1;

            for (int srcIdx = 0; srcIdx < maxIndex; srcIdx++)
            {
                if (src[srcIdx] != pattern[0]) continue;        // no match continue search

                // The first byte was already compared above, so this loop checks the rest from
                // the last byte back to index 1. A match is only confirmed when index 1 also
                // matches.
                for (UInt16 chkIdx = (UInt16)(pattern.Length - 1); chkIdx >= 1; chkIdx--)
                {
                    if (src[srcIdx + chkIdx] != pattern[chkIdx]) break;    // mismatch, resume search

                    if (chkIdx == 1) return srcIdx;     // Found the pattern
                }
            }

            // 0 doubles as "not found". Callers therefore cannot tell that result apart from a
            // match at offset 0, and button_BL_LoadFile_Click relies on this.
            return (0);     // not found
        }

        /// <summary>
        /// Writes one packet. The interface's receive buffer is cleared first, so the reply to this
        /// packet is not read together with older unread bytes. Bytes already moved into byteQueue
        /// are not touched by this clear and are still parsed.
        /// </summary>
        private void form__sendSerialPacket(byte[] transmitBuffer, UInt16 bufLength, bool indicateTransmit)
        {
            UInt16 numBytesSent = 0;

            InterfaceFT260.FT260_Hdlr.clear_input_buffer();
            InterfaceFT260.FT260_Hdlr.write(transmitBuffer, bufLength, ref numBytesSent);

            if (indicateTransmit) InterfaceFT260.FT260_Hdlr.report_packetSent();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the interface only when Form1_Load actually opened it.
            if (!holdoff_until_DLL_load_is_confirmed) InterfaceFT260.FT260_Hdlr.close();
        }

        // This routine responds on expiration of software timer. 
        // The timer thread is NOT a different thread than that of form updates, 
        // so serial activity will NOT collide between timer callbacks and event drive actions such as button press. 
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Shared by the two packet builds in this tick; each build writes the length it
            // produced.
            UInt16 txByteCount = 0;
            // make sure that we are fully initialized before running this. Currently, this is only helpful during 
            //  launch is Interface DLL is not found
            if (holdoff_until_DLL_load_is_confirmed) return;

            // **** Update Periodic Timer Coungs
            tickCountGUI++;
            toolStripStatusLabel_Counter.Text = tickCountGUI.ToString();
            // The designer keeps the progress bar at its default 0 to 100 range, so
            // percentage_complete must return a value inside it. The value is read before
            // update_on_timer runs, so the bar trails that call by one tick.
            if (BootloaderGenesis.BootLdr.SV_program_step != BootloaderGenesis.BootLdr.SV_PROG_STEP__IDLE) toolStripProgressBar.Value = BootloaderGenesis.BootLdr.percentage_complete();

            // **** Service Async Handlers
            BootloaderGenesis.BootLdr.update_on_timer();
            // Resetting the step to IDLE makes the message and UI restore happen only once.
            if (BootloaderGenesis.BootLdr.SV_program_step == BootloaderGenesis.BootLdr.SV_PROG_STEP__FAIL)
            {
                toolStripStatusLabel.Text = "";
                BootloaderGenesis.BootLdr.SV_program_step = BootloaderGenesis.BootLdr.SV_PROG_STEP__IDLE;
                MessageBox.Show(BootloaderGenesis.BootLdr.SV_fail_str, Str_ERROR);
                // Re-enabling the tabs and restoring the cursor undoes what
                // button_BL_ProgramFirmwareToScooter_Click set before it started Run.
                tabControl1.Enabled = true;
                this.Cursor = Cursors.Default;
            }
            else if (BootloaderGenesis.BootLdr.SV_program_step == BootloaderGenesis.BootLdr.SV_PROG_STEP__COMPLETE)
            {
                toolStripStatusLabel.Text = "";
                BootloaderGenesis.BootLdr.SV_program_step = BootloaderGenesis.BootLdr.SV_PROG_STEP__IDLE;
                MessageBox.Show("Firmware update completed successfully! Please turn Scooter power off and on again to verify operation.\r\n\r\nTake any precautions noted in the user manual.", "Update Scooter Firmware");
                // After a success, a new package must be loaded and checked before this button is
                // enabled again.
                button_BL_ProgramFirmwareToScooter.Enabled = false;
                tabControl1.Enabled = true;
                this.Cursor = Cursors.Default;
                toolStripProgressBar.Value = 0;
            }

            // Same pattern as the bootloader block above. Both jobs share one progress bar, and
            // when both are busy the IMC value, written last, is the one shown.
            if (ImcParameters.IMCparams.SV_program_step != ImcParameters.IMCparams.SV_PROG_STEP__IDLE) toolStripProgressBar.Value = ImcParameters.IMCparams.percentage_complete();
            ImcParameters.IMCparams.update_on_timer();
            if (ImcParameters.IMCparams.SV_program_step == ImcParameters.IMCparams.SV_PROG_STEP__FAIL)
            {
                // This label is the only lasting record of the outcome once the dialog closes.
                label_UpdateParamsResult.Text = "FAILED";
                toolStripStatusLabel.Text = "";
                ImcParameters.IMCparams.SV_program_step = ImcParameters.IMCparams.SV_PROG_STEP__IDLE;
                MessageBox.Show(ImcParameters.IMCparams.SV_fail_str, Str_ERROR);
                tabControl1.Enabled = true;
                this.Cursor = Cursors.Default;
            }
            else if (ImcParameters.IMCparams.SV_program_step == ImcParameters.IMCparams.SV_PROG_STEP__COMPLETE)
            {
                label_UpdateParamsResult.Text = "UPDATED";
                toolStripStatusLabel.Text = "";
                ImcParameters.IMCparams.SV_program_step = ImcParameters.IMCparams.SV_PROG_STEP__IDLE;
                MessageBox.Show("IMC Parameter update completed successfully! Please turn Scooter power off and on again to verify operation.\r\n\r\nTake any precautions noted in the user manual.", "Update Internal Parameters");
                button_ProgramIMCParamsToScooter.Enabled = false;
                tabControl1.Enabled = true;
                this.Cursor = Cursors.Default;
                toolStripProgressBar.Value = 0;
            }

            // *** Feedback LEDs
            Int16 fbTraceSev = InterfaceFT260.FT260_Hdlr.request_severity();
            // A value of -1 means nothing new was reported and the colour stays as it is; 0 shows
            // green, 1 shows yellow, and any other value shows red.
            if (fbTraceSev == -1)
            {
                // no news means keep showing what was already on display for comms indicator
            }
            else if (fbTraceSev == 0) { toolStripStatusLabel_CommsColor.BackColor = Color.Green; }
            else if (fbTraceSev == 1) {  toolStripStatusLabel_CommsColor.BackColor = Color.Yellow; }
            else
            {
                toolStripStatusLabel_CommsColor.BackColor = Color.Red;
                // Resetting here means the tick counter restarts from 0 each time red is reported.
                tickCountGUI = 0;   // force idle at 0 (reduce confusing indicator lights)
            }

            // **** Handle incoming serial data
            handle_incoming_serial();


            // **** Action on Configuration Reply FROM scooter
            //  - (this action is configured to occur after handle_incoming_serial() so new 
            //  - to ensure that X new data is handled before any application callback responds
            //  - getting new data, etc.

            if (ProtocolGenesis.PG_Hdlr.flag_incomingConfigHasArrived)
            {

                // Cleared before use so this block runs once per parsed reply;
                // get_ConfigFromScooter also clears it when it sends a request.
                ProtocolGenesis.PG_Hdlr.flag_incomingConfigHasArrived = false;

                // Each of these boxes shows the raw register value with no scaling, and Save
                // Changes converts the same boxes back with Convert.ToUInt16.
                textBox_Config_SpeedMin.Text = ProtocolGenesis.PG_Hdlr.regFile[ProtocolGenesis.PG_Hdlr.REG_IDX__31__CFG_TARGET_SPEED_MIN].ToString();
                textBox_Config_SpeedMax.Text = ProtocolGenesis.PG_Hdlr.regFile[ProtocolGenesis.PG_Hdlr.REG_IDX__32__CFG_TARGET_SPEED_MAX].ToString();
                textBox_Config_RampRate.Text = ProtocolGenesis.PG_Hdlr.regFile[ProtocolGenesis.PG_Hdlr.REG_IDX__39__CFG_RAMP_RATE].ToString();
                textBox_AnalogRangeMin.Text = ProtocolGenesis.PG_Hdlr.regFile[ProtocolGenesis.PG_Hdlr.REG_IDX__33__CFG_ANALOG_CMD_MIN].ToString();
                textBox_AnalogRangeMax.Text = ProtocolGenesis.PG_Hdlr.regFile[ProtocolGenesis.PG_Hdlr.REG_IDX__34__CFG_ANALOG_CMD_MAX].ToString();
                textBox_PwmRangeMin.Text = ProtocolGenesis.PG_Hdlr.regFile[ProtocolGenesis.PG_Hdlr.REG_IDX__35__CFG_PWM_CMD_MIN].ToString();
                textBox_PwmRangeMax.Text = ProtocolGenesis.PG_Hdlr.regFile[ProtocolGenesis.PG_Hdlr.REG_IDX__36__CFG_PWM_CMD_MAX].ToString();
                textBox_PwmEnableThreshold.Text = ProtocolGenesis.PG_Hdlr.regFile[ProtocolGenesis.PG_Hdlr.REG_IDX__37__CFG_ENABLE_THRES].ToString();

                // Voltage registers hold tenths of a volt, so 365 becomes 36.5 and is shown as
                // "36.5". Save Changes multiplies the box value by 10 again.
                float fHolder = ProtocolGenesis.PG_Hdlr.regFile[ProtocolGenesis.PG_Hdlr.REG_IDX__42__CFG_PWR_REDUX_DVOLT_PRI] / 10.0f;
                textBox_PrimaryVoltageThres.Text = fHolder.ToString("N1");
                textBox_PrimarySpeedMax.Text = ProtocolGenesis.PG_Hdlr.regFile[ProtocolGenesis.PG_Hdlr.REG_IDX__43__CFG_PWR_REDUX_SPEED_PRI].ToString();

                fHolder = ProtocolGenesis.PG_Hdlr.regFile[ProtocolGenesis.PG_Hdlr.REG_IDX__44__CFG_PWR_REDUX_DVOLT_SEC] / 10.0f;
                textBox_SecondaryVoltageThres.Text = fHolder.ToString("N1");
                textBox_SecondarySpeedMax.Text = ProtocolGenesis.PG_Hdlr.regFile[ProtocolGenesis.PG_Hdlr.REG_IDX__45__CFG_PWR_REDUX_SPEED_SEC].ToString();

                textBox_NonOperationTImeout.Text = ProtocolGenesis.PG_Hdlr.regFile[ProtocolGenesis.PG_Hdlr.REG_IDX__51__CFG_NON_OPER_MINS_BEFORE_LED_FLASH].ToString();

                // Setting SelectedIndex outside the three entries throws, so any other register
                // value falls back to the first entry, LOW.
                try { comboBox_LedBrightness.SelectedIndex = ProtocolGenesis.PG_Hdlr.regFile[ProtocolGenesis.PG_Hdlr.REG_IDX__52__CFG_LED_BRIGHTNESS_SELECT]; }
                catch (Exception) { comboBox_LedBrightness.SelectedIndex = 0; }


                // Only bit 0 of the input-style register is tested: when it is set PWM is
                // selected, so a value of 3 also shows PWM.
                if ((ProtocolGenesis.PG_Hdlr.regFile[ProtocolGenesis.PG_Hdlr.REG_IDX__41__CFG_INPUT_STYLE] & 0x0001) != 0) radioButton_handlePWM.Checked = true;
                else radioButton_handleAnalog.Checked = true;

                // **** FACTORY CONFIG
                UInt16 regAddr = (UInt16)(ProtocolGenesis.PG_Hdlr.CONFIG_REGS__START_OF_BLOCK + comboBox_FactoryConfigRegSelect.SelectedIndex);
                textBox_FactoryConfig_Value.Text = ProtocolGenesis.PG_Hdlr.regFile[regAddr].ToString();

                // Get ALL Factory regs
                StringBuilder sb = new StringBuilder("");
                // Lists NUM_CONFIG_REGS registers from the start of the block. The first 23 lines
                // reuse the combo entries as their labels, and any register past those is labelled
                // reserved with its absolute index.
                for (int lines = 0; lines < ProtocolGenesis.PG_Hdlr.NUM_CONFIG_REGS; lines++)
                {
                    UInt16 idx = (UInt16)(ProtocolGenesis.PG_Hdlr.CONFIG_REGS__START_OF_BLOCK + lines);
                    // Cast to UInt16 so the value is printed as unsigned.
                    UInt16 regVal = (UInt16)ProtocolGenesis.PG_Hdlr.regFile[idx];

                    if (lines < comboBox_FactoryConfigRegSelect.Items.Count)
                    {
                        sb.Append(comboBox_FactoryConfigRegSelect.Items[lines].ToString());
                        string str = string.Format(" = {0}", regVal);
                        sb.Append(str + "\r\n");
                    }
                    else
                    {
                        string str = string.Format("[{0}] Reserved Config Register = {1}", idx, regVal);
                        sb.Append(str + "\r\n");
                    }
                }
                textBox_FactoryConfig_ALL.Text = sb.ToString();
            }

        if (ProtocolGenesis.PG_Hdlr.flag_incomingFirmwareInfoHasArrived) {
                ProtocolGenesis.PG_Hdlr.flag_incomingFirmwareInfoHasArrived = false;

                // The size is stored as four bytes and assembled most significant byte first:
                // bytes 0x00, 0x01, 0x20, 0x00 give 73728.
                UInt32 loadHolderUInt32 = (UInt32)(ProtocolGenesis.PG_Hdlr.flashReadPageResponse[BootloaderGenesis.BootLdr.FW_DESCRIP_OFFSET__Size32Byte3] << 24) +
                                            (UInt32)(ProtocolGenesis.PG_Hdlr.flashReadPageResponse[BootloaderGenesis.BootLdr.FW_DESCRIP_OFFSET__Size32Byte2] << 16) +
                                            (UInt32)(ProtocolGenesis.PG_Hdlr.flashReadPageResponse[BootloaderGenesis.BootLdr.FW_DESCRIP_OFFSET__Size32Byte1] << 8) +
                                            (UInt32)ProtocolGenesis.PG_Hdlr.flashReadPageResponse[BootloaderGenesis.BootLdr.FW_DESCRIP_OFFSET__Size32Byte0];
                label_BL_ExistingSize.Text = loadHolderUInt32.ToString();

                // Checksum and version are two bytes each, high byte first, so 0x12 and 0x34 give
                // 4660. An erased descriptor whose bytes are all 0xFF reads 65535, which the
                // Verify button tests for.
                UInt16 loadHolderUInt16 = (UInt16)((ProtocolGenesis.PG_Hdlr.flashReadPageResponse[BootloaderGenesis.BootLdr.FW_DESCRIP_OFFSET__Checksum16HighByte] << 8) + ProtocolGenesis.PG_Hdlr.flashReadPageResponse[BootloaderGenesis.BootLdr.FW_DESCRIP_OFFSET__Checksum16LowByte]);
                label_BL_ExistingChecksum.Text = loadHolderUInt16.ToString();

                loadHolderUInt16 = (UInt16)((ProtocolGenesis.PG_Hdlr.flashReadPageResponse[BootloaderGenesis.BootLdr.FW_DESCRIP_OFFSET__Version16HighByte] << 8) + ProtocolGenesis.PG_Hdlr.flashReadPageResponse[BootloaderGenesis.BootLdr.FW_DESCRIP_OFFSET__Version16LowByte]);
                label_BL_ExistingVersion.Text = loadHolderUInt16.ToString();
            }

            // A value of 1 means a checksum reply has been parsed. The value 2, set by the Verify
            // button, means a request is still pending, and it is ignored here.
            if (ProtocolGenesis.PG_Hdlr.flagByte__incomingVerifyExistingChecksum == 1)
            {
                UInt16 loadHolderUInt16 = 0;
                ProtocolGenesis.PG_Hdlr.flagByte__incomingVerifyExistingChecksum = 0;
                // The expected checksum comes from the label that the descriptor read filled, so
                // Show Existing Firmware must have finished before Verify gives a meaningful
                // result.
                try { loadHolderUInt16 = Convert.ToUInt16(label_BL_ExistingChecksum.Text); }
                catch (Exception ertH)
                {
                    MessageBox.Show("Checksum read failed.\r\n\r\n" + ertH.ToString(), Str_ERROR);
                    // This return ends the whole tick, so feedback, R4 repetition and the periodic
                    // request are skipped until the next tick.
                    return;
                }

                // The flag was reset to 0 above, so this dialog appears once per reply.
                if (loadHolderUInt16 == ProtocolGenesis.PG_Hdlr.flagByte__incomingVerifyExistingChecksum_response_checksum)
                    MessageBox.Show("Checksum is consistent!", Str_INFO);
                else MessageBox.Show("Checksum FAILED!", Str_ERROR);
            }

            // **** Action on Feedfack data return (this feedback is always available so it doesn't matter where this is placed provided it's inside
            //  that portion which is to be repeated all the time (vs. only while pause is unchecked)
            if (checkBox_Fb_PeriodicUpdate.Checked)
            {
                Int16 speedVal;
                float fHolder;

                // Each checked tick sends a new operating-register request and then shows regFile
                // as it stands. regFile still holds values parsed from earlier replies, so the new
                // reply appears on a later tick.
                try
                {
                    PortActivityCount++;
                    ProtocolGenesis.PG_Hdlr.R_buildPac_ReadRegSet(ProtocolGenesis.PG_Hdlr.GEN_PAC_INFO__READ_REG_SET__ID_OPER, ProtocolGenesis.PG_Hdlr.txBuf, ref txByteCount);
                    form__sendSerialPacket(ProtocolGenesis.PG_Hdlr.txBuf, txByteCount, true);
                }
                catch (Exception) { }

                // The speed registers are cast to signed 16-bit, so a raw value of 65236 is shown
                // as -300.
                speedVal = (Int16)ProtocolGenesis.PG_Hdlr.regFile[ProtocolGenesis.PG_Hdlr.REG_IDX__23__TARGET_SPEED];  // Target Speed
                label_Fb_TargetSpeed.Text = speedVal.ToString();
                speedVal = (Int16)ProtocolGenesis.PG_Hdlr.regFile[ProtocolGenesis.PG_Hdlr.REG_IDX__11__MOTOR_SPEED];  // Motor Speed (Prop Speed)
                label_Fb_PropSpeed.Text = speedVal.ToString();
                // Motor current is held in tenths of an amp, so 123 is shown as "12.3".
                fHolder = ProtocolGenesis.PG_Hdlr.regFile[ProtocolGenesis.PG_Hdlr.REG_IDX__16__MTR_CUR] / 10.0f;     // Motor Current
                label_Fb_MotorCurrent.Text = fHolder.ToString("N1");

                label_Fb_AnalogInput.Text = ProtocolGenesis.PG_Hdlr.regFile[ProtocolGenesis.PG_Hdlr.REG_IDX__22__ANALOG_SPEED].ToString();     // Analog Input
                label_Fb_PwmSpeed.Text = ProtocolGenesis.PG_Hdlr.regFile[ProtocolGenesis.PG_Hdlr.REG_IDX__21__PWM_SPEED].ToString();        // PWM Speed
                label_Fb_PwmEnable.Text = ProtocolGenesis.PG_Hdlr.regFile[ProtocolGenesis.PG_Hdlr.REG_IDX__20__PWM_ENABLE].ToString();       // PWM Enable

                // Battery voltage uses the same tenths scaling, so 248 is shown as "24.8".
                fHolder = ProtocolGenesis.PG_Hdlr.regFile[ProtocolGenesis.PG_Hdlr.REG_IDX__14__VDC_FILT] / 10.0f;             // Battery Level
                label_Fb_BatteryLevel.Text = fHolder.ToString("N1");
            }

            // **** R4 Update Repetition
            try
            {
                // R4 Rep sends a read of the four address boxes and then copies regFile into the
                // value boxes straight away. That copy shows replies parsed on earlier ticks, so
                // each display trails its own request by at least one cycle.
                if (checkBox_R4Rep.Checked)
                {
                    reg4ReqCounterHack++;
                    if (reg4ReqCounterHack > 3)
                    {
                        button_ReadReg4_Click(sender, e);
                        button_UpdateFromRegFile_Click(sender, e);
                        reg4ReqCounterHack = 0;
                    }
                }
            }
            catch (Exception err) { MessageBox.Show(err.ToString(), Str_ERROR); }

            // **** Serial periodic request
            if (checkBox_Pause.Checked) return;
            // Like the pause check above, these end the tick before the periodic request and
            // before the statistics labels are refreshed, so the counters stay frozen on screen
            // until polling resumes.
            if (flag_holdoffPeriodicComms) return;
            if (!InterfaceFT260.FT260_Hdlr.isOpen) return;

            try
            {
                lastSerialResponseSuccess = false;
                PortActivityCount++;

                // With BIG pac checked, the larger packet from R_buildPac_BigPac is sent.
                // Otherwise a single read of the tick counter register serves as the periodic
                // probe.
                if (checkBox_BigPac.Checked) ProtocolGenesis.PG_Hdlr.R_buildPac_BigPac(ProtocolGenesis.PG_Hdlr.txBuf, ref txByteCount);
                else ProtocolGenesis.PG_Hdlr.R_buildPac_ReadReg(ProtocolGenesis.PG_Hdlr.REG_IDX__09__TICK_COUNTER, ProtocolGenesis.PG_Hdlr.txBuf, ref txByteCount);

                form__sendSerialPacket(ProtocolGenesis.PG_Hdlr.txBuf, txByteCount, true);
            }
            catch (Exception err) { checkBox_Pause.Checked = true; MessageBox.Show(err.ToString(), Str_ERROR); }     // paused, so the next ticks open no more boxes

            // One request may still be waiting for its reply, so only a shortfall of two or more
            // counts as error. With 100 sent, 99 answered shows 0% and 50 answered shows 50%.
            if (PortResponseCount < (PortActivityCount - 1))
            {
                double percentage = 100.0 * (1.0 - ((double)PortResponseCount / (double)PortActivityCount));
                // The double is printed without rounding, so many ratios show a long fraction.
                label_ErrorPercent.Text = (percentage).ToString() + "%";
            }
            else
            {
                label_ErrorPercent.Text = "0%";
            }

            label_CommandCount.Text = PortActivityCount.ToString();
            label_AckPacketCount.Text = PortResponseCount.ToString();
            label_lastException.Text = serialPortLastException.ToString();
        }

        // Moves received bytes from the interface into the byte queue and lets the protocol handler parse them
        private void handle_incoming_serial()
        {
            UInt16 exceptionCode = 0;
            UInt16 bytesAvailable = 0;
            // At most 100 bytes are requested per tick, because bytesAvailable is capped to the
            // buffer size before the read.
            UInt16 rxBufSize = 100;
            byte[] rxBuf = new byte[rxBufSize];

            try
            {
                // The return value of available_chars is overwritten by the read below; only the
                // byte count it reports is used.
                bool success = InterfaceFT260.FT260_Hdlr.available_chars(ref bytesAvailable);
                if (bytesAvailable > rxBufSize) bytesAvailable = rxBufSize;

                success = InterfaceFT260.FT260_Hdlr.data_received(rxBuf, rxBufSize, ref bytesAvailable);
                // New bytes are appended in arrival order after any bytes still queued from
                // earlier ticks.
                if (success && bytesAvailable != 0)
                {
                    for (int idx = 0; idx < bytesAvailable; idx++)
                        byteQueue.Enqueue(rxBuf[idx]);
                }
            }
            catch (Exception err)
            {
                // The first failure shows a dialog; later failures only beep, spaced out by
                // beepTracker.
                if (!dataReceivedException)
                {
                    Console.Beep(700, 1);
                    dataReceivedException = true;       // set before the dialog, as the timer keeps ticking while it is open
                    MessageBox.Show(err.ToString(), Str_ERROR);
                }
                else
                {
                    if (beepTracker == 0) Console.Beep(700, 1);
                    beepTracker++;
                    if (beepTracker > 20) beepTracker = 0;
                }
                // A failed read skips parsing for this tick, so none of the counters below change.
                return;
            }

            // The queue is passed by reference so that R_handleIncoming can take the bytes it
            // parses. A successful parse counts as one response.
            if (byteQueue.Count != 0) lastSerialResponseSuccess = ProtocolGenesis.PG_Hdlr.R_handleIncoming(ref byteQueue, ref exceptionCode);
            else
            {
                // With nothing queued, "0" is written to the console on every idle tick and no
                // counter changes.
                Console.WriteLine("0");
                return;
            }

            if (exceptionCode != 0) Console.WriteLine("* Exception = {0:D}", exceptionCode);
            if (lastSerialResponseSuccess) PortResponseCount++;
            // Only nonzero codes are stored, so the exception label keeps showing the last
            // failure.
            if (exceptionCode != 0) serialPortLastException = exceptionCode;
        }

        // ***************************************************
        // ***************************************************
        // ***************************************************
        //      Event-Driven actions below are about user
        //      interface with test application
        // ***************************************************
        // ***************************************************
        // ***************************************************


        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ends the message loop; the form's FormClosing handler then closes the interface if
            // it was opened.
            Application.Exit();
        }


        private void button_ClearSerialStats_Click(object sender, EventArgs e)
        {
            // Resets the counters. The percentage and exception labels are rewritten on the next
            // unpaused tick.
            PortActivityCount = 0;
            PortResponseCount = 0;
            serialPortLastException = 0;
            label_CommandCount.Text = "0";
            label_AckPacketCount.Text = "0";
        }

        /// <summary>
        /// Sends a read of the register named in the first address box. The reply lands in regFile,
        /// and Update from RegFile or R4 Rep copies it into the value box.
        /// </summary>
        private void button_ReadReg1_Click(object sender, EventArgs e)
        {
            UInt16 regAddr;
            UInt16 txByteCount = 0;

            // Define Register and Value to write
            try
            {
                // Convert.ToUInt16 throws on text that is empty, non-numeric or outside 0 to
                // 65535, and the catch reports it.
                regAddr = Convert.ToUInt16(textBox_Addr1.Text);
                PortActivityCount++;
                ProtocolGenesis.PG_Hdlr.R_buildPac_ReadReg(regAddr, ProtocolGenesis.PG_Hdlr.txBuf, ref txByteCount);
                form__sendSerialPacket(ProtocolGenesis.PG_Hdlr.txBuf, txByteCount, true);
            }
            catch (Exception err) { MessageBox.Show(err.ToString(), Str_ERROR); }

            // Bisque marks the value box as stale until button_UpdateFromRegFile_Click refills it
            // and sets it back to white. The colour changes even when the send failed.
            textBox_Val1.BackColor = System.Drawing.Color.Bisque;
        }

        /// <summary>
        /// Writes one value to one register, taken from the first address and value boxes. The
        /// Debug buttons fill these boxes and then call this handler, so it also carries their
        /// writes.
        /// </summary>
        private void button_WriteReg1_Click(object sender, EventArgs e)
        {
            UInt16 regAddr, regVal;
            UInt16 txByteCount = 0;

            try
            {
                regAddr = Convert.ToUInt16(textBox_Addr1.Text);
                regVal = Convert.ToUInt16(textBox_Val1.Text);
                PortActivityCount++;
                ProtocolGenesis.PG_Hdlr.R_buildPac_WriteReg(regAddr, regVal, ProtocolGenesis.PG_Hdlr.txBuf, ref txByteCount);
                form__sendSerialPacket(ProtocolGenesis.PG_Hdlr.txBuf, txByteCount, true);
            }
            catch (Exception err) { MessageBox.Show(err.ToString(), Str_ERROR); }
        }

        /// <summary>
        /// Reads four registers in one packet; all four addresses must parse, or nothing is sent.
        /// </summary>
        private void button_ReadReg4_Click(object sender, EventArgs e)
        {
            UInt16[] regAddr = new UInt16[4];
            UInt16 txByteCount = 0;

            try
            {
                regAddr[0] = Convert.ToUInt16(textBox_Addr1.Text);
                regAddr[1] = Convert.ToUInt16(textBox_Addr2.Text);
                regAddr[2] = Convert.ToUInt16(textBox_Addr3.Text);
                regAddr[3] = Convert.ToUInt16(textBox_Addr4.Text);

                PortActivityCount++;
                ProtocolGenesis.PG_Hdlr.R_buildPac_Read4Regs(regAddr, ProtocolGenesis.PG_Hdlr.txBuf, ref txByteCount);
                form__sendSerialPacket(ProtocolGenesis.PG_Hdlr.txBuf, txByteCount, true);
            }
            catch (Exception err) { MessageBox.Show(err.ToString(), Str_ERROR); }

            // All four boxes are marked stale together, just as button_ReadReg1_Click marks the
            // first.
            textBox_Val1.BackColor = System.Drawing.Color.Bisque;
            textBox_Val2.BackColor = System.Drawing.Color.Bisque;
            textBox_Val3.BackColor = System.Drawing.Color.Bisque;
            textBox_Val4.BackColor = System.Drawing.Color.Bisque;
        }
        
        /// <summary>
        /// Writes four address and value pairs in one packet. The motor-control buttons below fill
        /// all eight boxes and then call this handler, so those boxes are how their values reach
        /// the packet. If any box fails to parse, the whole write is cancelled.
        /// </summary>
        private void button_WriteReg4_Click(object sender, EventArgs e)
        {
            UInt16[] regAddr = new UInt16[4];
            UInt16[] regVal = new UInt16[4];
            UInt16 txByteCount = 0;

            try
            {
                regAddr[0] = Convert.ToUInt16(textBox_Addr1.Text);
                regAddr[1] = Convert.ToUInt16(textBox_Addr2.Text);
                regAddr[2] = Convert.ToUInt16(textBox_Addr3.Text);
                regAddr[3] = Convert.ToUInt16(textBox_Addr4.Text);

                regVal[0] = Convert.ToUInt16(textBox_Val1.Text);
                regVal[1] = Convert.ToUInt16(textBox_Val2.Text);
                regVal[2] = Convert.ToUInt16(textBox_Val3.Text);
                regVal[3] = Convert.ToUInt16(textBox_Val4.Text);

                PortActivityCount++;
                ProtocolGenesis.PG_Hdlr.R_buildPac_Write4Regs(regAddr, regVal, ProtocolGenesis.PG_Hdlr.txBuf, ref txByteCount);
                form__sendSerialPacket(ProtocolGenesis.PG_Hdlr.txBuf, txByteCount, true);
            }
            catch (Exception err) { MessageBox.Show(err.ToString(), Str_ERROR); }
        }



        /// <summary>
        /// Copies regFile into the value box of each address below SIZEOF_REG_FILE; an address at
        /// or above it leaves its box and colour unchanged. This handler has no catch of its own,
        /// so a bad address box throws to the caller, which on the R4 path is the timer's catch.
        /// </summary>
        private void button_UpdateFromRegFile_Click(object sender, EventArgs e)
        {
            UInt16[] regAddr = new UInt16[4];
            regAddr[0] = Convert.ToUInt16(textBox_Addr1.Text);
            regAddr[1] = Convert.ToUInt16(textBox_Addr2.Text);
            regAddr[2] = Convert.ToUInt16(textBox_Addr3.Text);
            regAddr[3] = Convert.ToUInt16(textBox_Addr4.Text);

            if (regAddr[0] < ProtocolGenesis.PG_Hdlr.SIZEOF_REG_FILE)
            {
                textBox_Val1.Text = ProtocolGenesis.PG_Hdlr.regFile[regAddr[0]].ToString();
                textBox_Val1.BackColor = System.Drawing.Color.White;
            }

            if (regAddr[1] < ProtocolGenesis.PG_Hdlr.SIZEOF_REG_FILE)
            {
                textBox_Val2.Text = ProtocolGenesis.PG_Hdlr.regFile[regAddr[1]].ToString();
                textBox_Val2.BackColor = System.Drawing.Color.White;
            }

            if (regAddr[2] < ProtocolGenesis.PG_Hdlr.SIZEOF_REG_FILE)
            {
                textBox_Val3.Text = ProtocolGenesis.PG_Hdlr.regFile[regAddr[2]].ToString();
                textBox_Val3.BackColor = System.Drawing.Color.White;
            }

            if (regAddr[3] < ProtocolGenesis.PG_Hdlr.SIZEOF_REG_FILE)
            {
                textBox_Val4.Text = ProtocolGenesis.PG_Hdlr.regFile[regAddr[3]].ToString();
                textBox_Val4.BackColor = System.Drawing.Color.White;
            }
        }

        private void button_DebugON_Click(object sender, EventArgs e)
        {
            // Overwrites the first address and value boxes with register 6 and value 1 and then
            // writes them. Revert writes 0 to the same register in the same way.
            textBox_Addr1.Text = "6";
            textBox_Val1.Text = "1";
            button_WriteReg1_Click(sender, e);
        }

        private void button_DebugOFF_Click(object sender, EventArgs e)
        {
            textBox_Addr1.Text = "6";
            textBox_Val1.Text = "0";
            button_WriteReg1_Click(sender, e);
        }

        private void button_TriggerVdcOvFault_Click(object sender, EventArgs e)
        {
            // Fills a four-register write with fixed values. Drop and Restore differ only in the
            // value for register 3, 2000 here and 3452 in Restore; the other three pairs are
            // identical.
            textBox_Addr1.Text = "2";
            textBox_Val1.Text = "3329";
            textBox_Addr2.Text = "3";
            textBox_Val2.Text = "2000";
            textBox_Addr3.Text = "1";
            textBox_Val3.Text = "128";
            textBox_Addr4.Text = "0";
            textBox_Val4.Text = "0";
            button_WriteReg4_Click(sender, e);
        }
        private void button_RestoreVdcOvValue_Click(object sender, EventArgs e)
        {
            textBox_Addr1.Text = "2";
            textBox_Val1.Text = "3329";
            textBox_Addr2.Text = "3";
            textBox_Val2.Text = "3452";
            textBox_Addr3.Text = "1";
            textBox_Val3.Text = "128";
            textBox_Addr4.Text = "0";
            textBox_Val4.Text = "0";
            button_WriteReg4_Click(sender, e);
        }

        private void button_Send_FaultClear_Click(object sender, EventArgs e)
        {
            // Uses the same four-register layout as the other direct commands, with its own
            // register 2 value and 1 in register 3.
            textBox_Addr1.Text = "2";
            textBox_Val1.Text = "34305";
            textBox_Addr2.Text = "3";
            textBox_Val2.Text = "1";
            textBox_Addr3.Text = "1";
            textBox_Val3.Text = "128";
            textBox_Addr4.Text = "0";
            textBox_Val4.Text = "0";
            button_WriteReg4_Click(sender, e);
        }
        /// <summary>
        /// The scaled target speed is sent as the register 3 value in the common four-register
        /// layout.
        /// </summary>
        private void button_Send_TargetSpeed_Click(object sender, EventArgs e)
        {
            textBox_Addr1.Text = "2";
            textBox_Val1.Text = "30977";
            textBox_Addr2.Text = "3";
            // The target speed is divided by 0.0732422 RPM per count. For example, 300 RPM gives
            // 4095, as the cast truncates. Inputs above about 4799 RPM exceed UInt16, and Write 4
            // then throws and reports an error.
            int Int32Holder;
            // The input is read as Int16, so a negative speed gives a negative count, and Write 4
            // also rejects that when it converts the box.
            try { Int32Holder = (Int32)(Convert.ToInt16(textBox_TargetSpeed.Text) / 0.0732422); }
            catch (Exception err) { MessageBox.Show(Str_Ensure + err.ToString(), Str_ERROR); return; }
            textBox_Val2.Text = Int32Holder.ToString();          
            textBox_Addr3.Text = "1";
            textBox_Val3.Text = "128";
            textBox_Addr4.Text = "0";
            textBox_Val4.Text = "0";
            button_WriteReg4_Click(sender, e);
        }
        private void button_Send_MtrCurLimit_Click(object sender, EventArgs e)
        {
            textBox_Addr1.Text = "2";
            textBox_Val1.Text = "8193";
            textBox_Addr2.Text = "3";

            int Int32Holder;
            // Dividing by 1.0 leaves the number as typed, so 200 stays 200. The input is read as
            // Int16, so a negative limit passes here but Write 4 rejects it when it converts the
            // box to UInt16.
            try { Int32Holder = (Int32)(Convert.ToInt16(textBox_MtrCurLimit.Text) / 1.0); }
            catch (Exception err) { MessageBox.Show(Str_Ensure + err.ToString(), Str_ERROR); return; }

            textBox_Val2.Text = Int32Holder.ToString();
            textBox_Addr3.Text = "1";
            textBox_Val3.Text = "128";
            textBox_Addr4.Text = "0";
            textBox_Val4.Text = "0";
            button_WriteReg4_Click(sender, e);
        }

        /// <summary>
        /// Enable and Disable send the same register 2 value and differ only in register 3, which
        /// is 1 or 0.
        /// </summary>
        private void button_Send_Enable_Click(object sender, EventArgs e)
        {
            textBox_Addr1.Text = "2";
            textBox_Val1.Text = "30721";
            textBox_Addr2.Text = "3";
            textBox_Val2.Text = "1";
            textBox_Addr3.Text = "1";
            textBox_Val3.Text = "128";
            textBox_Addr4.Text = "0";
            textBox_Val4.Text = "0";
            button_WriteReg4_Click(sender, e);
        }
        private void button_Send_Disable_Click(object sender, EventArgs e)
        {
            textBox_Addr1.Text = "2";
            textBox_Val1.Text = "30721";
            textBox_Addr2.Text = "3";
            textBox_Val2.Text = "0";
            textBox_Addr3.Text = "1";
            textBox_Val3.Text = "128";
            textBox_Addr4.Text = "0";
            textBox_Val4.Text = "0";
            button_WriteReg4_Click(sender, e);
        }

        private void button_Reset_FT260_Click(object sender, EventArgs e)
        {
            // Resets the interface through its handler; no counters or flags are changed here.
            InterfaceFT260.FT260_Hdlr.Reset();
        }

        /// <summary>
        /// Unlike the other direct commands, the scaled speed goes into register 2 itself and
        /// register 1 gets 130 instead of 128. Mtr Stop sends the same layout with a speed of 0.
        /// </summary>
        private void button_MtrControlCmd_Click(object sender, EventArgs e)
        {
            textBox_Addr1.Text = "2";

            // This uses the same RPM-to-count scaling as button_Send_TargetSpeed_Click.
            int Int32Holder;
            try { Int32Holder = (Int32)(Convert.ToInt16(textBox_TargetSpeed.Text) / 0.0732422); }
            catch (Exception err) { MessageBox.Show(Str_Ensure + err.ToString(), Str_ERROR); return; }
       
            textBox_Val1.Text = Int32Holder.ToString();
            textBox_Addr2.Text = "3";
            textBox_Val2.Text = "0";
            textBox_Addr3.Text = "1";
            textBox_Val3.Text = "130";
            textBox_Addr4.Text = "0";
            textBox_Val4.Text = "0";
            button_WriteReg4_Click(sender, e);
        }
        private void button_MtrStop_Click(object sender, EventArgs e)
        {
            textBox_Addr1.Text = "2";
            textBox_Val1.Text = "0";
            textBox_Addr2.Text = "3";
            textBox_Val2.Text = "0";
            textBox_Addr3.Text = "1";
            textBox_Val3.Text = "130";
            textBox_Addr4.Text = "0";
            textBox_Val4.Text = "0";
            button_WriteReg4_Click(sender, e);
        }

        private void button_Setup_Click(object sender, EventArgs e)
        {
            // Fills the address boxes only; nothing is sent until a Read or Write button is used.
            textBox_Addr1.Text = "20";
            textBox_Addr2.Text = "21";
            textBox_Addr3.Text = "0";
            textBox_Addr4.Text = "0";
        }


        private void toolStripStatusLabel_Counter_Click(object sender, EventArgs e)
        {
            // The designer hides and disables this label, so the click has an effect only if the
            // label is made visible.
            tickCountGUI = 0;
        }


        /// <summary>
        /// Sends an erase request for the page typed in PageSel. The page number is parsed first,
        /// so an invalid value sends nothing.
        /// </summary>
        private void buttonFlashErasePage_Click(object sender, EventArgs e)
        {
            UInt16 byteCount = 0;
            UInt16 pageSel;

            // Verify Page Select is valid input
            try
            {
                pageSel = Convert.ToUInt16(textBox_FlashPageSel.Text);
            }
            catch
            {
                MessageBox.Show("PageSel value is invalid.", Str_ERROR);
                return;
            }

            try
            {
                PortActivityCount++;
                ProtocolGenesis.PG_Hdlr.R_buildPac_FlashPageEraseReq(pageSel, ProtocolGenesis.PG_Hdlr.txBuf, ref byteCount);
                form__sendSerialPacket(ProtocolGenesis.PG_Hdlr.txBuf, byteCount, true);
            }
            catch (Exception err) { MessageBox.Show(err.ToString(), Str_ERROR); }
        }

        private void button_FlashReadPage_Click(object sender, EventArgs e)
        {
            UInt16 byteCount = 0;
            UInt16 pageSel;

            // Verify Page Select is valid input
            try
            {
                pageSel = Convert.ToUInt16(textBox_FlashPageSel.Text);
            }
            catch
            {
                MessageBox.Show("PageSel value is invalid.", Str_ERROR);
                return;
            }

            try
            {
                PortActivityCount++;
                ProtocolGenesis.PG_Hdlr.R_buildPac_FlashPageReadReq(pageSel, ProtocolGenesis.PG_Hdlr.txBuf, ref byteCount);
                form__sendSerialPacket(ProtocolGenesis.PG_Hdlr.txBuf, byteCount, true);
            }
            catch { return; }

            // The page box advances only after a successful send. The increment wraps in UInt16,
            // so 65535 becomes 0.
            if (checkBox_IncOnUseOfPageSel.Checked)
            {
                UInt16 uint16Holder = Convert.ToUInt16(textBox_FlashPageSel.Text);
                uint16Holder++;
                textBox_FlashPageSel.Text = uint16Holder.ToString();
            }
        }

        private void button_FlashWritePage_Click(object sender, EventArgs e)
        {
            UInt16 byteCount = 0;
            UInt16 pageSel;
            // One page of test data, filled below with a repeating 0 to 255 ramp. Byte 300 holds
            // 44, because the cast keeps only the low eight bits.
            byte[] tempBuf = new byte[ProtocolGenesis.PG_Hdlr.FLASH_PAGE_NUM_BYTES];

            // Verify Page Select is valid input
            try
            {
                pageSel = Convert.ToUInt16(textBox_FlashPageSel.Text);
            }
            catch
            {
                MessageBox.Show("PageSel value is invalid.", Str_ERROR);
                return;
            }

            // Populate Flash Page with Increment Pattern
            for (UInt16 idx = 0; idx < ProtocolGenesis.PG_Hdlr.FLASH_PAGE_NUM_BYTES; idx++)
                tempBuf[idx] = (byte)idx;

            try
            {
                PortActivityCount++;
                ProtocolGenesis.PG_Hdlr.R_buildPac_FlashPageWriteReq(pageSel, tempBuf, ProtocolGenesis.PG_Hdlr.txBuf, ref byteCount);
                form__sendSerialPacket(ProtocolGenesis.PG_Hdlr.txBuf, byteCount, true);
            }
            catch { return; }

            // The same post-send page advance as Read Page, with the same UInt16 wrap.
            if (checkBox_IncOnUseOfPageSel.Checked)
            {
                UInt16 uint16Holder = Convert.ToUInt16(textBox_FlashPageSel.Text);
                uint16Holder++;
                textBox_FlashPageSel.Text = uint16Holder.ToString();
            }
        }

        /// <summary>
        /// Shows the first 64 bytes of the last flash read reply as four rows of sixteen. It
        /// indexes byte (row &lt;&lt; 4) + byteNum, so row 2, column 5 is byte 37.
        /// </summary>
        private void button_FlashLocalUpdate_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder("");
            string res;

            for (UInt16 row = 0; row < 4; row++)
            {
                for (UInt16 byteNum = 0; byteNum < 16; byteNum++)
                {
                    // {00:X} sets no width, so 0x0A prints as "A" rather than "0A".
                    res = string.Format("{00:X}", ProtocolGenesis.PG_Hdlr.flashReadPageResponse[(row << 4) + byteNum]);
                    sb.Append(res + " ");
                }
                sb.Append("\r\n");
            }
            textBox_FlashOutput.Text = sb.ToString();
        }

        /// <summary>
        /// Loads an unpackaged firmware image into BootLdr.byteBufRawFW and reads a version from
        /// it. The 16-byte marker is searched for, and the five ASCII characters right after it
        /// become the version used for packaging.
        /// </summary>
        private void button_BL_LoadFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.InitialDirectory = ".";
            openFileDialog.Title = "Browse For Firmware File";
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.DefaultExt = "bin";
            openFileDialog.Filter = "bin files (*.bin)|*.bin";
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.ReadOnlyChecked = true;
            openFileDialog.ShowReadOnly = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    byte[] fileVersionBytes = { 0x46, 0x69, 0x72, 0x6D, 0x77, 0x61, 0x72, 0x65, 0x56, 0x65, 0x72, 0x73, 0x69, 0x6F, 0x6E, 0x3A };
                    string fileVersion;

                    BootloaderGenesis.BootLdr.byteBufRawFW = System.IO.File.ReadAllBytes(openFileDialog.FileName);

                    // Adding 16 moves past the marker. Because the search returns 0 when nothing
                    // is found, a result of exactly 16 is treated as not found.
                    int verByteIdx = byte_array_pattern_search(BootloaderGenesis.BootLdr.byteBufRawFW, fileVersionBytes) + 16;
                    // If the marker lies within five bytes of the end of the file, GetString runs
                    // past the array and the catch reports a failed load.
                    if (verByteIdx != 16) fileVersion = System.Text.Encoding.ASCII.GetString(BootloaderGenesis.BootLdr.byteBufRawFW, verByteIdx, 5);
                    else
                    {
                        fileVersion = "0";
                        MessageBox.Show("Firwmare version string not found in source file.", Str_ERROR);
                    }

                    label_BL_VersionNumberFW.Text = fileVersion;
                }
                catch (Exception err) { MessageBox.Show("Firmware file load failed.\r\n\r\n" + err.ToString(), Str_ERROR); }
            }
        }

        /// <summary>
        /// Builds a firmware package from the raw image loaded with BL-LoadRawFW and the version
        /// shown in the label. The label must hold a number from 0 to 65535.
        /// </summary>
        private void button_BL_GenFwPackage_Click(object sender, EventArgs e)
        {
            UInt16 fwVersion;

            // ## Update Firmware Version Number
            try { fwVersion = Convert.ToUInt16(label_BL_VersionNumberFW.Text); }
            catch (Exception err) { MessageBox.Show(Str_Ensure + err.ToString(), Str_ERROR); return; }

            try
            {
                byte[] fwPackage = null;
                // Generate FW package according tto parameters
                BootloaderGenesis.BootLdr.generate_FW_package(ref fwPackage, fwVersion);

                // Save to file
                System.IO.File.WriteAllBytes("Genesis_FW_Package.bin", fwPackage);
                // The package is written to a relative path, so it lands in the process working
                // directory rather than in currentDirectory. Pages is the byte count divided by
                // the page size, and the row count leaves out one page before dividing by pages
                // per row.
                UInt32 fwSize = (UInt32)fwPackage.Length;
                UInt16 pages = (UInt16)(fwSize / ProtocolGenesis.PG_Hdlr.FLASH_PAGE_NUM_BYTES);
                UInt16 fwRows = (UInt16)((pages - 1) / ProtocolGenesis.PG_Hdlr.FLASH_NUM_PAGES_PER_ROW);

                MessageBox.Show("Firmware Package was successfully created in the current directory.\r\n\r\n" +
                    "  All Bytes = " + fwSize.ToString() + "\r\n" +
                    "  All Pages = " + pages.ToString() + "\r\n" +
                    "  Firmware Rows = " + fwRows.ToString(), Str_INFO);
            }
            catch (Exception ert) { MessageBox.Show("Package Generation Failed.\r\n\r\nEnsure that input values are all valid numbers\r\n\r\n\r\n" + ert.ToString(), Str_ERROR); }
        }

        /// <summary>
        /// Clears the existing-firmware labels and requests the descriptor page. Verify Checksum is
        /// enabled as soon as the request is sent, before any reply has arrived.
        /// </summary>
        private void button_BL_ShowExistingFirmware_Click(object sender, EventArgs e)
        {
            UInt16 byteCount = 0;
            // The last page holds the firmware descriptor. Its reply is decoded in timer1_Tick on a
            // later tick.
            UInt16 pageSel = ProtocolGenesis.PG_Hdlr.FLASH_PAGE__FW_META_DATA;

            label_BL_ExistingVersion.Text = "";
            label_BL_ExistingSize.Text = "";
            label_BL_ExistingChecksum.Text = "";
            button_BL_VerifyExistingChecksum.Enabled = false;

            try
            {
                PortActivityCount++;
                ProtocolGenesis.PG_Hdlr.R_buildPac_FlashPageReadReq(pageSel, ProtocolGenesis.PG_Hdlr.txBuf, ref byteCount);
                form__sendSerialPacket(ProtocolGenesis.PG_Hdlr.txBuf, byteCount, true);
                button_BL_VerifyExistingChecksum.Enabled = true;
            }
            catch { }
        }

        /// <summary>
        /// Asks the device for a checksum over the installed application rows and leaves the
        /// comparison to timer1_Tick.
        /// </summary>
        private void button_BL_VerifyExistingChecksum_Click(object sender, EventArgs e)
        {
            UInt16 byteCount = 0;
            UInt16 rowStart = BootloaderGenesis.BootLdr.FW_APP_START__ROW_ADDRESS;

            // An erased descriptor reads as all 0xFF bytes, so a version of 65535 means there is
            // no valid size to check against.
            if (label_BL_ExistingVersion.Text == "65535")
            {
                MessageBox.Show("Firmware descritpor appears to be erased or corrupted.", Str_ERROR);
                return;
            }

            UInt16 rowCount;
            // The row count is the descriptor size divided by the row size, with the remainder
            // dropped. An empty label just after a Show Existing click fails to parse and lands in
            // the catch.
            try { rowCount = (UInt16)(Convert.ToUInt32(label_BL_ExistingSize.Text) / ProtocolGenesis.PG_Hdlr.FLASH_ROW_NUM_BYTES); }
            catch
            {
                MessageBox.Show("Existing firmware size is not known yet. Select Show Existing Firmware and wait for its values.", Str_ERROR);
                return;
            }
            
            try
            {
                PortActivityCount++;
                ProtocolGenesis.PG_Hdlr.R_buildPac_FlashRowChecksumReq(rowStart, rowCount, ProtocolGenesis.PG_Hdlr.txBuf, ref byteCount);
                form__sendSerialPacket(ProtocolGenesis.PG_Hdlr.txBuf, byteCount, true);

                // A value of 2 marks a request in flight. The tick handler only acts on 1, so a
                // reply must move the flag to 1 before the comparison in timer1_Tick runs.
                ProtocolGenesis.PG_Hdlr.flagByte__incomingVerifyExistingChecksum = 2;
            }
            catch { }            
        }

        /// <summary>
        /// Loads a package file, lets BootLdr unwrap it, and enables Update Scooter Firmware only
        /// when the descriptor's size and checksum both match the unwrapped image.
        /// </summary>
        private void button_BL_LoadFirmwareFromPackageFile_Click(object sender, EventArgs e)
        {
            byte[] filecontent;
            OpenFileDialog openFileDialog = new OpenFileDialog();

            label_BL_UpdateVersion.Text = "";
            label_BL_UpdateSize.Text = "";
            label_BL_UpdateChecksum.Text = "";

            openFileDialog.InitialDirectory = ".";
            openFileDialog.Title = "Browse For Firmware File";
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.DefaultExt = "bin";
            openFileDialog.Filter = "bin files (*.bin)|*.bin";
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.ReadOnlyChecked = true;
            openFileDialog.ShowReadOnly = true;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                UInt16 updateVersion = 0;
                UInt32 updateSize = 0;
                UInt16 updateChecksum = 0;
                UInt16 calcChecksum = 0;

                // **** Load file
                label_BL_UpdateFilename.Text = openFileDialog.FileName;
                filecontent = System.IO.File.ReadAllBytes(openFileDialog.FileName);

                // **** Unwrap and expose package
                BootloaderGenesis.BootLdr.process_FW_package(filecontent);

                // **** Query Results
                BootloaderGenesis.BootLdr.query_FW_package(ref updateVersion, ref updateSize, ref updateChecksum);
                
                label_BL_UpdateVersion.Text = updateVersion.ToString();
                label_BL_UpdateSize.Text = updateSize.ToString();
                label_BL_UpdateChecksum.Text = updateChecksum.ToString();

                // The descriptor size must equal the length of the zero-padded buffer exactly.
                if (updateSize != (UInt32)BootloaderGenesis.BootLdr.byteBufFW_withZeroPad.Length)
                {
                    MessageBox.Show("Size in descriptor does not match size of firmware binary", Str_ERROR);
                    button_BL_ProgramFirmwareToScooter.Enabled = false;
                }
                else
                {
                    // The checksum is a plain byte sum kept in 16 bits, so it wraps: 300 bytes of
                    // 0xFF sum to 76500, which is stored as 76500 - 65536 = 10964.
                    for (UInt32 byteCount = 0; byteCount < updateSize; byteCount++)
                        calcChecksum = (UInt16)(calcChecksum + BootloaderGenesis.BootLdr.byteBufFW_withZeroPad[byteCount]);
                    if (calcChecksum == updateChecksum) button_BL_ProgramFirmwareToScooter.Enabled = true;
                    else
                    {
                        MessageBox.Show("Checksum in descriptor does not match checksum of firmware binary", Str_ERROR);
                        button_BL_ProgramFirmwareToScooter.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Starts the bootloader run after the user confirms. Tabs are disabled and the wait cursor
        /// is set here; timer1_Tick restores them when BootLdr reports complete or fail, and the
        /// catch below restores them only if Run itself throws.
        /// </summary>
        private void button_BL_ProgramFirmwareToScooter_Click(object sender, EventArgs e)
        {
            DialogResult msgResult = MessageBox.Show("1. Power down the Scooter before continuing.\r\n\r\n" +
                "2. Press the OK button below.\r\n\r\n" +
                "3. Immediately power up the Scooter to initiate firwmare download to the Scooter.\r\n\r\n" +
                "4. Do not power down Scooter until prompted to do so.",
                "Update Scooter Firmware", MessageBoxButtons.OKCancel);

            if (msgResult != DialogResult.OK)
            {
                MessageBox.Show("Cancelled by user.", "Update Scooter Firmware");
            }
            else
            {
                tabControl1.Enabled = false;
                this.Cursor = Cursors.WaitCursor;
                toolStripStatusLabel.Text = "FIRMWARE UPDATING. KEEP THIS APP OPEN AND POWER ON UNTIL COMPLETE.";
                // The progress counter is reset before Run so the shown percentage starts again
                // from zero.
                BootloaderGenesis.BootLdr.progress_counter = 0;
                try
                {
                    UInt16 rowStart = BootloaderGenesis.BootLdr.FW_APP_START__ROW_ADDRESS;
                    // The same 256-byte row unit and first row are used as in the Verify Checksum
                    // request. A padded length that is not a multiple of 256 loses its last
                    // partial row here.
                    UInt16 rowsFW = (UInt16)(BootloaderGenesis.BootLdr.byteBufFW_withZeroPad.Length / ProtocolGenesis.PG_Hdlr.FLASH_ROW_NUM_BYTES);
                    BootloaderGenesis.BootLdr.Run(rowStart, rowsFW);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.ToString(), Str_ERROR);
                    tabControl1.Enabled = true;
                    this.Cursor = Cursors.Default;
                    toolStripStatusLabel.Text = "";
                }
            }
        }

        /// <summary>
        /// Reads an LDF text file and extracts two 256-byte parameter pages into IMCparams. Each
        /// page is found by its header text, the line four below that header must contain Program
        /// Parameter Set, and the hex records start on the line after it. The second page must
        /// appear after the first page's header, and any failure returns early with the program
        /// button left disabled.
        /// </summary>
        private void button_MC_LoadIMCParamsfromFile_Click(object sender, EventArgs e)
        {
            string[] filecontent = null;
            UInt16 totalLines = 0;
            UInt16 idxPage0 = 0;
            int fileLinesIndex = -1;
            byte[] recordByteBuf = new byte[256];

            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.InitialDirectory = ".";
            openFileDialog.Title = "Browse For Internal Parameters File";
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.DefaultExt = "ldf";
            openFileDialog.Filter = "LDF files (*.ldf)|*.ldf";
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.ReadOnlyChecked = true;
            openFileDialog.ShowReadOnly = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // a new load starts unloaded, so a failed one leaves nothing to program
                label_LoadIMCResults.Text = "";
                button_ProgramIMCParamsToScooter.Enabled = false;

                // **** Load file
                filecontent = System.IO.File.ReadAllLines(openFileDialog.FileName);
                totalLines = (UInt16)filecontent.Length;        // cap at uint16 file size
 
                // ** clear buffer
                Array.Clear(recordByteBuf, 0, recordByteBuf.Length);

                for (UInt16 linesIndex = 0; linesIndex < totalLines; linesIndex++)
                {
                    // The first line containing the header is used; any later copies are ignored.
                    if (filecontent[linesIndex].IndexOf("Page 00 - AppID 01") != -1)
                    {
                        fileLinesIndex = linesIndex;
                        break;
                    }
                }
                if (fileLinesIndex == -1)
                {
                    MessageBox.Show("Did not find expected parameter indicators in file.", Str_ERROR);
                    return;
                }
                idxPage0 = (UInt16)fileLinesIndex;
                fileLinesIndex += 4;    // advance to the next set of relevant lines

                // Requires at least five lines from the expected set line onward. Record lines
                // beyond those are bounds-checked by the catch in
                // IMCparams_capture_data_to_buffer.
                if (fileLinesIndex + 4 < totalLines)
                {
                    if (filecontent[fileLinesIndex].IndexOf("Program Parameter Set") != -1)      // this is what we are expecting to happen after line 1,
                    {
                        // *** extract 256 bytes
                        if (IMCparams_capture_data_to_buffer(filecontent, (UInt16)(fileLinesIndex + 1), ref recordByteBuf))
                        {
                            // The first 256 bytes of the record buffer are copied into the main
                            // page buffer.
                            System.Array.Copy(recordByteBuf, 0x00, ImcParameters.IMCparams.byteBuf_00_main, 0, 256);
                        }
                        else
                        {
                            MessageBox.Show("Unable to read parameter records from file. Page 00 - AppID 01", Str_ERROR);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Did not find expected parameter set in file. Page 00 - AppID 01", Str_ERROR);
                        return;
                    }
                } else {
                    MessageBox.Show("Ran out of lines in file before finding parameter set.", Str_ERROR);
                    return;
                }

                // ** clear buffer
                Array.Clear(recordByteBuf, 0, recordByteBuf.Length);

                // SEARCH AGAIN FOR PAGE 0F - this must FOLLOW page00
                fileLinesIndex = -1;
                // The search starts one line past the first header, so the second header can only
                // match lines after it.
                for (UInt16 linesIndex = (UInt16)(idxPage0 + 1); linesIndex < totalLines; linesIndex++)
                {
                    if (filecontent[linesIndex].IndexOf("Page 0f - AppID 00") != -1)
                    {
                        fileLinesIndex = linesIndex;
                        break;
                    }
                }
                if (fileLinesIndex == -1)
                {
                    MessageBox.Show("Did not find expected parameter indicators in file.", Str_ERROR);
                    return;
                }
                idxPage0 = (UInt16)fileLinesIndex;     // if found, then make this the index for following section to parse starting at this new index
                fileLinesIndex += 4;    // advance to the next set of relevant lines

                if (fileLinesIndex + 4 < totalLines)
                {
                    if (filecontent[fileLinesIndex].IndexOf("Program Parameter Set") != -1)      // this is what we are expecting to happen after line 1,
                    {
                        // *** extract 256 bytes
                        if (IMCparams_capture_data_to_buffer(filecontent, (UInt16)(fileLinesIndex + 1), ref recordByteBuf))
                        {
                            System.Array.Copy(recordByteBuf, 0x00, ImcParameters.IMCparams.byteBuf_0F_system, 0, 256);
                        }
                        else
                        {
                            MessageBox.Show("Unable to read parameter records from file. Page 0f - AppID 00", Str_ERROR);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Did not find expected parameter set in file. Page 0f - AppID 00", Str_ERROR);
                        return;
                    }
                } else {
                    MessageBox.Show("Ran out of lines in file before finding parameter set.", Str_ERROR);
                    return;
                }

                // Both pages are loaded, so the update button becomes usable only now.
                label_LoadIMCResults.Text = "LOADED";
                button_ProgramIMCParamsToScooter.Enabled = true;
            }
        }

        /// <summary>
        /// Parses IMC_PARAM__ROWS_PER_PAGE record lines starting at linesIdx,
        /// IMC_PARAM__PAGE_NUM_BYTES hex bytes per line, into buf row after row. Any bad hex, short
        /// line or missing line makes it return false, possibly after part of buf is filled, which
        /// is why each caller clears the buffer first.
        /// </summary>
        bool IMCparams_capture_data_to_buffer(string[] lines, UInt16 linesIdx, ref byte[] buf)
        {
            try
            {
                for (UInt16 row = 0; row < ProtocolGenesis.PG_Hdlr.IMC_PARAM__ROWS_PER_PAGE; row++) {
                    for (UInt16 byteCount = 0; byteCount < ProtocolGenesis.PG_Hdlr.IMC_PARAM__PAGE_NUM_BYTES; byteCount++) {

                        // Byte 0 starts at column 15 and each following byte three columns further
                        // on, so byte 1 is at 18 and byte 15 at 60.
                        UInt16 sectionIdx = (UInt16)(15 + (byteCount * 3));     // hex byte column offset within the record line
                        byte loadHolder = Convert.ToByte(lines[linesIdx + row].Substring(sectionIdx, 2), 16);
                        // Row r, byte b goes to r * IMC_PARAM__PAGE_NUM_BYTES + b. If that index
                        // reaches buf's length, the write throws and the method returns false.
                        buf[((row * ProtocolGenesis.PG_Hdlr.IMC_PARAM__PAGE_NUM_BYTES) + byteCount)] = loadHolder;
                    }
                }
            }
            catch { return (false); }

            return (true);
        }

        /// <summary>
        /// Starts the IMC parameter update. As with the firmware update, the UI is restored by
        /// timer1_Tick when the job ends, or by the catch if Run throws.
        /// </summary>
        private void button_ProgramIMCParamsToScooter_Click(object sender, EventArgs e)
        {
            DialogResult msgResult = MessageBox.Show("WARNING:\r\nThis will overwrite previous Internal Prameters. Do not perform this step unless you have been instructed to do so.\r\nPress OK to continue, or Cancel to abort.\r\n\r\nIf OK is pressed, do not power down Scooter until prompted to do so.",
                "Update Internal Parameters", MessageBoxButtons.OKCancel);

            if (msgResult != DialogResult.OK)
            {
                MessageBox.Show("Cancelled by user.", "Update Internal Parameters");
            }
            else
            {
                tabControl1.Enabled = false;
                this.Cursor = Cursors.WaitCursor;
                toolStripStatusLabel.Text = "IMC Params are updating. Keep Scooter ON and this app open until complete.";
                ImcParameters.IMCparams.progress_counter = 0;
                try
                {
                    ImcParameters.IMCparams.Run();
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.ToString(), Str_ERROR);
                    tabControl1.Enabled = true;
                    this.Cursor = Cursors.Default;
                    toolStripStatusLabel.Text = "";
                }
            }
        }

        private void button_GetExistingValsFromScooter_Click(object sender, EventArgs e)
        {
            // Feedback polling is turned off first, so operating-set requests are not sent each
            // tick while the configuration reply is awaited.
            checkBox_Fb_PeriodicUpdate.Checked = false;
            get_ConfigFromScooter();
        }
        private void button_SaveChangesAtScooter_Click(object sender, EventArgs e)
        {
            // Ensure that valid data was read from Scooter
            if (ProtocolGenesis.PG_Hdlr.regFile[(UInt16)ProtocolGenesis.PG_Hdlr.Reg.cfg_version] == 0)
            {
                // A cfg_version of 0 is taken to mean that no configuration has been read yet, so
                // the boxes may hold nothing from the device.
                MessageBox.Show("It appears that parameters have not yet been requested from the device. Please ensure that power is on and then select Get Existing Values", Str_ERROR);
                return;
            }

            DialogResult msgResult = MessageBox.Show("This will update all configuration parameters based on values set on screen. The motor may spin under certain circumstances.\r\n\r\nTake any precautions noted in the user manual.\r\n\r\nPress the OK button below to take this action or press Cancel to abort.", 
                "Update Config Parameters", MessageBoxButtons.OKCancel);

            if (msgResult != DialogResult.OK)
            {
                MessageBox.Show("Cancelled by user.", "Update Config Parameters");
            }
            else
            {
                checkBox_Fb_PeriodicUpdate.Checked = false;

                try
                {
                    double doubleHolder;
                    UInt16 byteCount = 0;

                    // The boxes are staged into regFile one at a time. If any conversion throws,
                    // the registers already staged keep their new values and no packet is sent.
                    ProtocolGenesis.PG_Hdlr.regFile[(UInt16)ProtocolGenesis.PG_Hdlr.Reg.cfg_speedMin] = Convert.ToUInt16(textBox_Config_SpeedMin.Text);
                    ProtocolGenesis.PG_Hdlr.regFile[(UInt16)ProtocolGenesis.PG_Hdlr.Reg.cfg_speedMax] = Convert.ToUInt16(textBox_Config_SpeedMax.Text);
                    ProtocolGenesis.PG_Hdlr.regFile[(UInt16)ProtocolGenesis.PG_Hdlr.Reg.cfg_rampRate] = Convert.ToUInt16(textBox_Config_RampRate.Text);

                    // If neither radio button is checked, the handle-style register keeps its
                    // previous value.
                    if (radioButton_handleAnalog.Checked) ProtocolGenesis.PG_Hdlr.regFile[(UInt16)ProtocolGenesis.PG_Hdlr.Reg.cfg_handleStyle] = 0;      // analog
                    else if (radioButton_handlePWM.Checked) ProtocolGenesis.PG_Hdlr.regFile[(UInt16)ProtocolGenesis.PG_Hdlr.Reg.cfg_handleStyle] = 1;     // pwm

                    ProtocolGenesis.PG_Hdlr.regFile[(UInt16)ProtocolGenesis.PG_Hdlr.Reg.cfg_analogMin] = Convert.ToUInt16(textBox_AnalogRangeMin.Text);
                    ProtocolGenesis.PG_Hdlr.regFile[(UInt16)ProtocolGenesis.PG_Hdlr.Reg.cfg_analogMax] = Convert.ToUInt16(textBox_AnalogRangeMax.Text);
                    ProtocolGenesis.PG_Hdlr.regFile[(UInt16)ProtocolGenesis.PG_Hdlr.Reg.cfg_pwmMin] = Convert.ToUInt16(textBox_PwmRangeMin.Text);
                    ProtocolGenesis.PG_Hdlr.regFile[(UInt16)ProtocolGenesis.PG_Hdlr.Reg.cfg_pwmMax] = Convert.ToUInt16(textBox_PwmRangeMax.Text);
                    ProtocolGenesis.PG_Hdlr.regFile[(UInt16)ProtocolGenesis.PG_Hdlr.Reg.cfg_pwmEn] = Convert.ToUInt16(textBox_PwmEnableThreshold.Text);

                    // Volts are scaled to tenths and then truncated by the cast, so 36.55 becomes
                    // 365.
                    doubleHolder = Convert.ToDouble(textBox_PrimaryVoltageThres.Text) * 10.0;
                    ProtocolGenesis.PG_Hdlr.regFile[(UInt16)ProtocolGenesis.PG_Hdlr.Reg.cfg_batPrimVolt] = (UInt16)doubleHolder;
                    ProtocolGenesis.PG_Hdlr.regFile[(UInt16)ProtocolGenesis.PG_Hdlr.Reg.cfg_batPrim] = Convert.ToUInt16(textBox_PrimarySpeedMax.Text);
                    doubleHolder = Convert.ToDouble(textBox_SecondaryVoltageThres.Text) * 10.0;
                    ProtocolGenesis.PG_Hdlr.regFile[(UInt16)ProtocolGenesis.PG_Hdlr.Reg.cfg_batSecVolt] = (UInt16)doubleHolder;
                    ProtocolGenesis.PG_Hdlr.regFile[(UInt16)ProtocolGenesis.PG_Hdlr.Reg.cfg_batSec] = Convert.ToUInt16(textBox_SecondarySpeedMax.Text);

                    ProtocolGenesis.PG_Hdlr.regFile[(UInt16)ProtocolGenesis.PG_Hdlr.Reg.cfg_nonOpWarnTimeout] = Convert.ToUInt16(textBox_NonOperationTImeout.Text);
                    // With no selection, 2 (HIGH) is written, and the combo is updated to show it.
                    if (comboBox_LedBrightness.SelectedIndex == -1) comboBox_LedBrightness.SelectedIndex = 2;     // set to HIGH
                    ProtocolGenesis.PG_Hdlr.regFile[(UInt16)ProtocolGenesis.PG_Hdlr.Reg.cfg_ledBrightness] = (UInt16)comboBox_LedBrightness.SelectedIndex;

                    PortActivityCount++;
                    // R_buildPac_WriteConfigRegSet is given only the transmit buffer, and the
                    // values staged in regFile above are all set before it is called.
                    ProtocolGenesis.PG_Hdlr.R_buildPac_WriteConfigRegSet(ProtocolGenesis.PG_Hdlr.txBuf, ref byteCount);
                    form__sendSerialPacket(ProtocolGenesis.PG_Hdlr.txBuf, byteCount, true);

                    // This dialog appears once the packet has been written; no reply is awaited
                    // here.
                    MessageBox.Show("All config parameters have been updated! Please turn power off and on again to verify operation.\r\n\r\nTake any precautions noted in the user manual.", "Update Config Parameters");
                }
                catch (Exception err) { MessageBox.Show(Str_Ensure + err.ToString(), Str_ERROR); }
            }
        }

        private void button_RevertScooterToDefaults_Click(object sender, EventArgs e)
        {
            DialogResult msgResult = MessageBox.Show("WARNING! This will revert all configuration parameters to default values. On return to default configuration, the motor may spin under certain circumstances, such as if the handle input method (ADC or PWM) does not match the hardware. Normally changes are made to individual values rather than reverting to defaults. Make a copy of all existing values if you wish to apply them after they are reverted to detaults.\r\n\r\nPress the OK button below to take this action or press Cancel to abort.",
                "Revert to Defaults", MessageBoxButtons.OKCancel);

            if (msgResult != DialogResult.OK)
            {
                MessageBox.Show("Cancelled by user.", "Revert to Defaults");
            }
            else
            {
                checkBox_Fb_PeriodicUpdate.Checked = false;

                // A single host command write; unlike Save Changes, no register values are staged
                // first.
                send_regFile_value1(ProtocolGenesis.PG_Hdlr.REG_IDX__01__HOST_CMD1, ProtocolGenesis.PG_Hdlr.REG_TYPE_01_HOST_CMD1__UPDATE_REGFILE_CONFIG_TO_FW_DEFAULTS_AND_SAVE_TO_FLASH, true);

                MessageBox.Show("All config parameters have been reverted to defaults! Please turn power off and on again to verify operation.\r\n\r\nTake any precautions noted in the user manual.", "Revert to Defaults");
            }              
        }

        /// <summary>
        /// Builds and sends one register write, counts it as one send, and reports build or
        /// interface errors in a dialog.
        /// </summary>
        void send_regFile_value1(UInt16 addr, UInt16 val, bool indicateTransmit)
        {
            try
            {
                UInt16 txByteCount = 0;
                PortActivityCount++;
                ProtocolGenesis.PG_Hdlr.R_buildPac_WriteReg(addr, val, ProtocolGenesis.PG_Hdlr.txBuf, ref txByteCount);
                form__sendSerialPacket(ProtocolGenesis.PG_Hdlr.txBuf, txByteCount, indicateTransmit);
            }
            catch (Exception err) { MessageBox.Show(err.ToString(), Str_ERROR); }
        }

        /// <summary>
        /// Four-register form of send_regFile_value1; addr and val are passed straight to
        /// R_buildPac_Write4Regs.
        /// </summary>
        void send_regFile_values4(UInt16[] addr, UInt16[] val, bool indicateTransmit)
        {
            try
            {
                UInt16 txByteCount = 0;
                PortActivityCount++;
                ProtocolGenesis.PG_Hdlr.R_buildPac_Write4Regs(addr, val, ProtocolGenesis.PG_Hdlr.txBuf, ref txByteCount);
                form__sendSerialPacket(ProtocolGenesis.PG_Hdlr.txBuf, txByteCount, indicateTransmit);
            }
            catch (Exception err) { MessageBox.Show(err.ToString(), Str_ERROR); }
        }

        // Factory Configuration callback
        private void comboBox_FactoryConfigRegSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of the selected register re-requests the configuration. When the reply is
            // parsed, timer1_Tick fills the value box for the new selection.
            get_ConfigFromScooter();
        }

        private void button_FactoryConfig_SendToScooter_Click(object sender, EventArgs e)
        {
            // Ensure that valid data was read from Scooter
            if (ProtocolGenesis.PG_Hdlr.regFile[(UInt16)ProtocolGenesis.PG_Hdlr.Reg.cfg_version] == 0)
            {
                MessageBox.Show("", Str_ERROR);
                return;
            }

            checkBox_Fb_PeriodicUpdate.Checked = false;
            try
            {
                UInt16 regAddr, regVal;
                UInt16 byteCount = 0;

                // Index 0 maps to cfg_version, and index n maps to the register n places after it.
                regAddr = (UInt16)((UInt16)ProtocolGenesis.PG_Hdlr.Reg.cfg_version + comboBox_FactoryConfigRegSelect.SelectedIndex);
                regVal = Convert.ToUInt16(textBox_FactoryConfig_Value.Text);
                // The single change goes into regFile and then the whole config set is sent, so
                // the other config registers are resent with whatever regFile currently holds.
                ProtocolGenesis.PG_Hdlr.regFile[regAddr] = regVal;

                PortActivityCount++;
                ProtocolGenesis.PG_Hdlr.R_buildPac_WriteConfigRegSet(ProtocolGenesis.PG_Hdlr.txBuf, ref byteCount);
                form__sendSerialPacket(ProtocolGenesis.PG_Hdlr.txBuf, byteCount, true);

                MessageBox.Show("The config parameters have been updated with this change. Please turn power off and on again to verify operation.\r\n\r\nTake any precautions noted in the user manual.", "Update Factory Parameters");
            }
            catch (Exception err) { MessageBox.Show(Str_Ensure + err.ToString(), Str_ERROR); }
        }

        private void button_FactoryConfig_GetFromScooter_Click(object sender, EventArgs e)
        {
            get_ConfigFromScooter();
        }

        /// <summary>
        /// Sends a request for the configuration register set. The reply is parsed on a later tick,
        /// which sets flag_incomingConfigHasArrived and fills both config tabs.
        /// </summary>
        private void get_ConfigFromScooter()
        {
            UInt16 txByteCount = 0;

            // Get numbers into GUI
            try
            {
                PortActivityCount++;
                ProtocolGenesis.PG_Hdlr.R_buildPac_ReadRegSet(ProtocolGenesis.PG_Hdlr.GEN_PAC_INFO__READ_REG_SET__ID_CONFIG, ProtocolGenesis.PG_Hdlr.txBuf, ref txByteCount);
                // Clearing the flag after the send is still in time, because replies are parsed
                // only inside timer1_Tick, which runs on this same UI thread after the handler
                // returns.
                form__sendSerialPacket(ProtocolGenesis.PG_Hdlr.txBuf, txByteCount, true);

                // clear flag so we know when it comes back
                ProtocolGenesis.PG_Hdlr.flag_incomingConfigHasArrived = false;
            }
            catch (Exception err)
            {
                MessageBox.Show("Configuration request failed.\r\n\r\n" + err.ToString(), Str_ERROR);
            }
        }

        private void button_FactoryConfig_GetAllValuesFromScooter_Click(object sender, EventArgs e)
        {
            get_ConfigFromScooter();
        }


        /// <summary>
        /// Any tab change first stops all background activity: the feedback polling, the R4
        /// repetition and the periodic serial probe.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stop Feedback update and selection of these items auto in background
            checkBox_Fb_PeriodicUpdate.Checked = false;
            checkBox_R4Rep.Checked = false;
            checkBox_Pause.Checked = true;

            switch (tabControl1.SelectedIndex)
            {
                case 0: // user config
                    get_ConfigFromScooter();
                    break;
                case 1: // factory config
                    // Determine if autheniticated with previously
                    if (flag__factory_version == false)
                    {
                        // The form stays disabled while the password dialog is open and is
                        // re-enabled on every path out of this case.
                        this.Enabled = false;
                        using (GenesisConfig.FormDialogInput1 myDialog = new GenesisConfig.FormDialogInput1())
                        {
                            if (myDialog.ShowDialog() == DialogResult.OK)
                            {
                                // The typed value is compared with todayPass alone.
                                if (todayPass == myDialog.attemptedPassword)
                                {
                                    this.Enabled = true;
                                    get_ConfigFromScooter();
                                    // This break leaves the switch, and the using block disposes
                                    // the dialog on the way out.
                                    break;
                                }
                            }
                        }

                        // fall to here if not authenticated
                        tabControl1.SelectedIndex = 0;
                        // Selecting tab 0 just above re-enters this handler synchronously, which
                        // sends another configuration request before this message appears.
                        MessageBox.Show("Invalid password", Str_ERROR);
                        this.Enabled = true;
                    }
                    else
                    {
                        get_ConfigFromScooter();
                        break;
                    }
                    break;
                case 2: // firmware updates
                    break;
                case 3: // MotCon Update
                    break;
                case 4: // manup test screen
                    Keys modifierKeys = ModifierKeys;
                    // The Manuf Test tab needs Control, Alt and Shift all held at the moment it is
                    // selected; if any one is missing, the selection returns to tab 0.
                    if ((((modifierKeys & Keys.Control) != Keys.Control) || ((modifierKeys & Keys.Alt) != Keys.Alt)) || ((modifierKeys & Keys.Shift) != Keys.Shift))
                    {
                        tabControl1.SelectedIndex = 0;      // force back up to previous - won't let you into manup stuff...
                        string tabName = tabPage_Debug.Text;
                        MessageBox.Show("The " + tabName + " tab is provided for manufacturing use only.", Str_INFO);
                    }
                    break;
                case 5: // help screen
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Derives both passwords from the date alone. It takes Year * 260 plus DayOfYear * 0.95,
        /// truncated to an integer, mixes that with two shift-and-add steps that wrap at 32 bits,
        /// scales by 0.97 with truncation, and inverts every bit. Tomorrow uses the next calendar
        /// day, so across a year end it uses the new year with day 1.
        /// </summary>
        void get_password_from_date(ref UInt32 todayPswd, ref UInt32 tomorrowPswd)
        {
            // use current system date to calulate password string
            DateTime myDate = DateTime.Today;
            todayPswd = (UInt32)((myDate.Year * 260.0 + myDate.DayOfYear * 0.95));
            // Bits shifted past bit 31 are lost and the additions wrap, so the result relies on
            // unchecked UInt32 arithmetic, which is the C# default.
            todayPswd += (todayPswd << 17);
            todayPswd += (todayPswd << 25);
            // The multiply is done in double, and the cast back to UInt32 drops the fraction.
            todayPswd = (UInt32)(todayPswd * 0.97);
            todayPswd = ~todayPswd;

            // ** Tomorrow's password
            DateTime nextDate = myDate.AddDays(1);
            tomorrowPswd = (UInt32)((nextDate.Year * 260.0 + nextDate.DayOfYear * 0.95));
            tomorrowPswd += (tomorrowPswd << 17);
            tomorrowPswd += (tomorrowPswd << 25);
            tomorrowPswd = (UInt32)(tomorrowPswd * 0.97);
            tomorrowPswd = ~tomorrowPswd;
        }

        private void label_TodayPassword_Click(object sender, EventArgs e)
        {
            // Copies the number as Unicode text. The new background makes the number readable,
            // since the label's default dark text matched the ControlText background set in the
            // designer.
            Clipboard.SetText(label_TodayPassword.Text, TextDataFormat.UnicodeText);
            label_TodayPassword.BackColor = System.Drawing.Color.PowderBlue;
        }

        private void label_TomorrowPassword_Click(object sender, EventArgs e)
        {
            // Same copy and reveal as the Today label, for tomorrow's value.
            Clipboard.SetText(label_TomorrowPassword.Text, TextDataFormat.UnicodeText);
            label_TomorrowPassword.BackColor = System.Drawing.Color.PowderBlue;
        }
    }
}
