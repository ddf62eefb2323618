/*
 * Drives a Form1 built by Rig through its config features: the periodic feedback, the user config
 * read and write, the factory config register picker, the full register list and the
 * revert-to-defaults command, and the factory password dialog. Each test makes the request the
 * button would make, then calls Rig.Tick to let the form take the reply before it reads the
 * controls. Config writes are built from PG_Hdlr.regFile with R_buildPac_WriteConfigRegSet and
 * sent through form__sendSerialPacket. Sending them this way skips the confirmation box that the
 * real buttons raise.
 */
using System;
using System.Windows.Forms;
using Xunit;

using ProtocolGenesis;

namespace Genesis.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void PeriodicUpdate_ShowsFeedbackFromRegisterSetZero()
        {
            using (Form1 form = Rig.Start())
            {
                // Periodic feedback only starts once this box is checked, and three ticks leave
                // time for a request and its reply to reach the labels.
                Rig.Ctl<CheckBox>(form, "checkBox_Fb_PeriodicUpdate").Checked = true;
                Rig.Tick(form, 3);

                Assert.Equal("24.5", Rig.Ctl<Label>(form, "label_Fb_BatteryLevel").Text);
                Assert.Equal("512", Rig.Ctl<Label>(form, "label_Fb_AnalogInput").Text);
            }
        }

        [Fact]
        public void UserConfig_GetExistingValues_FillsFields_AndTheWrittenConfigSetReadsBack()
        {
            using (Form1 form = Rig.Start())
            {
                try
                {
                    // The first read checks the values the stub starts with. The second read,
                    // after the write, must then show 450 and PWM, which proves the write reached
                    // the device.
                    Rig.Click(form, "button_GetExistingValsFromScooter_Click");
                    Rig.Tick(form);

                    Assert.Equal("300", Rig.Ctl<TextBox>(form, "textBox_Config_SpeedMin").Text);
                    Assert.Equal("23.0", Rig.Ctl<TextBox>(form, "textBox_PrimaryVoltageThres").Text);
                    Assert.Equal(2, Rig.Ctl<ComboBox>(form, "comboBox_LedBrightness").SelectedIndex);
                    Assert.True(Rig.Ctl<RadioButton>(form, "radioButton_handleAnalog").Checked);

                    // what Save Changes sends after its confirmation: the whole config set from regFile
                    UInt16 byteCount = 0;
                    // Changing regFile and then building the whole config set matches what the
                    // form sends. A handleStyle of 1 is what turns the analog radio button off and
                    // the PWM one on in the later assert.
                    PG_Hdlr.regFile[(UInt16)PG_Hdlr.Reg.cfg_speedMin] = 450;
                    PG_Hdlr.regFile[(UInt16)PG_Hdlr.Reg.cfg_handleStyle] = 1;
                    PG_Hdlr.R_buildPac_WriteConfigRegSet(PG_Hdlr.txBuf, ref byteCount);
                    Rig.Call(form, "form__sendSerialPacket", PG_Hdlr.txBuf, byteCount, true);
                    Rig.Tick(form);
                    // PG_Hdlr is re-initialised between the write and the second read, so the
                    // fields cannot be filled from the values this test put into regFile.
                    PG_Hdlr.Init();

                    Rig.Click(form, "button_GetExistingValsFromScooter_Click");
                    Rig.Tick(form);

                    Assert.Equal("450", Rig.Ctl<TextBox>(form, "textBox_Config_SpeedMin").Text);
                    Assert.True(Rig.Ctl<RadioButton>(form, "radioButton_handlePWM").Checked);
                }
                finally { Rig.Call(form, "send_regFile_value1", PG_Hdlr.REG_IDX__01__HOST_CMD1, PG_Hdlr.REG_TYPE_01_HOST_CMD1__UPDATE_REGFILE_CONFIG_TO_FW_DEFAULTS, false); }
            }
        }

        [Fact]
        public void FactoryConfig_PickerShowsOneValue_GetAllListsFortyRegisters_RevertRestoresDefaults()
        {
            using (Form1 form = Rig.Start())
            {
                // Picker index 9 is register 39, as the full list below shows: line n of that list
                // is register 30 + n, so 40 lines run from [30] to [69].
                Rig.Ctl<ComboBox>(form, "comboBox_FactoryConfigRegSelect").SelectedIndex = 9;
                Rig.Tick(form);
                Assert.Equal("500", Rig.Ctl<TextBox>(form, "textBox_FactoryConfig_Value").Text);

                // what Send to Scooter sends: the picked register changed in the whole config set
                UInt16 byteCount = 0;
                PG_Hdlr.regFile[PG_Hdlr.REG_IDX__39__CFG_RAMP_RATE] = 800;
                PG_Hdlr.R_buildPac_WriteConfigRegSet(PG_Hdlr.txBuf, ref byteCount);
                Rig.Call(form, "form__sendSerialPacket", PG_Hdlr.txBuf, byteCount, true);
                Rig.Tick(form);

                Rig.Click(form, "button_FactoryConfig_GetAllValuesFromScooter_Click");
                Rig.Tick(form);
                string[] lines = Rig.Ctl<TextBox>(form, "textBox_FactoryConfig_ALL").Text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(40, lines.Length);
                // The asterisk line is the register this test set to 800 through the config set
                // write.
                Assert.Equal("[39] * Speed Ramp Rate (RPM/sec) = 800", lines[9]);
                Assert.Equal("[69] Reserved Config Register = 0", lines[39]);

                // what Revert to Defaults sends after its confirmation
                Rig.Call(form, "send_regFile_value1", PG_Hdlr.REG_IDX__01__HOST_CMD1, PG_Hdlr.REG_TYPE_01_HOST_CMD1__UPDATE_REGFILE_CONFIG_TO_FW_DEFAULTS_AND_SAVE_TO_FLASH, true);
                Rig.Tick(form);
                Rig.Click(form, "button_FactoryConfig_GetFromScooter_Click");
                Rig.Tick(form);
                Assert.Equal("500", Rig.Ctl<TextBox>(form, "textBox_FactoryConfig_Value").Text);
            }
        }

        [Fact]
        public void PasswordDialog_TakesANumber_AndATextThatIsNoNumberClosesAsCancel()
        {
            using (GenesisConfig.FormDialogInput1 dialog = new GenesisConfig.FormDialogInput1())
            {
                TextBox box = (TextBox)dialog.Controls["textBox_Password"];
                // The OK handler is private, so the test finds it by reflection and calls it
                // directly, without showing the dialog.
                System.Reflection.MethodInfo ok = typeof(GenesisConfig.FormDialogInput1).GetMethod("button_OK_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

                box.Text = "4021337";
                ok.Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(4021337u, dialog.attemptedPassword);

                // UInt32.TryParse fails on "abc", so the handler sets Cancel. Only the dialog
                // result is checked here, because TryParse also sets attemptedPassword to 0.
                box.Text = "abc";
                ok.Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
            }
        }
    }
}
