/*
 * Checks Form1 start-up and the FT260 bridge layer through the rig. Start-up should give the tabs,
 * the comms light and the config reply. Opening should fail with no bridge attached. Also covered
 * are the request_severity counts, the serial statistics labels and the dated password labels.
 * Each detach through Stub_SetAttached is undone in finally, because the bridge and handlers are
 * shared statics.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

using InterfaceFT260;

namespace Genesis.Tests
{
    public class StartAndCommsTests
    {
        [Fact]
        public void Start_ShowsFourTabs_AndCommsLightTurnsGreen()
        {
            using (Form1 form = Rig.Start())
            {
                Assert.True(FT260_Hdlr.isOpen);
                string[] tabs = Rig.Ctl<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
                Assert.Equal(new[] { "User Config", "Factory Config", "Firmware Update", "MotCon Update" }, tabs);

                // Two ticks are needed before the light turns green and the config fields are
                // filled from the reply.
                Rig.Tick(form, 2);

                Assert.Equal(Color.Green, Rig.Ctl<ToolStripStatusLabel>(form, "toolStripStatusLabel_CommsColor").BackColor);
                // the load's config request has been answered
                Assert.Equal("300", Rig.Ctl<TextBox>(form, "textBox_Config_SpeedMin").Text);
            }
        }

        [Fact]
        public void Open_FailsWithReason_WhenNoBridgeIsFound()
        {
            string errorHolder = "";
            Rig.Stub_SetAttached(0);
            try
            {
                // With nothing attached, open returns false, leaves isOpen false and puts the
                // reason in errorHolder.
                Assert.False(FT260_Hdlr.open(ref errorHolder));
                Assert.False(FT260_Hdlr.isOpen);
                Assert.Contains("No FT260", errorHolder);
            }
            finally { Rig.Stub_SetAttached(1); }

            // Reopening once reattached leaves the bridge open for the tests that follow.
            Assert.True(FT260_Hdlr.open(ref errorHolder));
        }

        [Fact]
        public void RequestSeverity_GivesNoNews_KeepingUp_SomeMissing_NoneBack()
        {
            FT260_Hdlr.report_responseReceived();
            // This first result is discarded. It settles whatever earlier tests left, and the -1
            // that follows shows each call resets what it counts.
            FT260_Hdlr.request_severity();

            Assert.Equal(-1, FT260_Hdlr.request_severity());

            FT260_Hdlr.report_packetSent();
            FT260_Hdlr.report_responseReceived();
            FT260_Hdlr.report_packetSent();         // in flight
            Assert.Equal(0, FT260_Hdlr.request_severity());

            FT260_Hdlr.report_packetSent();
            FT260_Hdlr.report_packetSent();
            // The result reflects only the reports made since the previous call. Sent, answered,
            // sent gives 0; sent twice with nothing answered gives 2; answered, sent twice,
            // answered gives 1.
            Assert.Equal(2, FT260_Hdlr.request_severity());

            FT260_Hdlr.report_responseReceived();
            FT260_Hdlr.report_packetSent();
            FT260_Hdlr.report_packetSent();
            FT260_Hdlr.report_responseReceived();
            Assert.Equal(1, FT260_Hdlr.request_severity());
        }

        [Fact]
        public void CommsTest_CountsCommandsAndResponses_BigPac_Clear_AndRedWhenBoardIsGone()
        {
            using (Form1 form = Rig.Start())
            {
                // One tick and a clear give a zero baseline before sending is unpaused.
                Rig.Tick(form);
                Rig.Click(form, "button_ClearSerialStats_Click");
                Rig.Ctl<CheckBox>(form, "checkBox_Pause").Checked = false;

                Rig.Tick(form, 3);
                Rig.Ctl<CheckBox>(form, "checkBox_BigPac").Checked = true;
                Rig.Tick(form, 2);

                // Five ticks after unpausing give five commands and four acknowledgements, still
                // at 0%. Switching BigPac on midway does not change these counts.
                Assert.Equal("5", Rig.Ctl<Label>(form, "label_CommandCount").Text);
                Assert.Equal("4", Rig.Ctl<Label>(form, "label_AckPacketCount").Text);
                Assert.Equal("0%", Rig.Ctl<Label>(form, "label_ErrorPercent").Text);

                Rig.Click(form, "button_ClearSerialStats_Click");
                Assert.Equal("0", Rig.Ctl<Label>(form, "label_CommandCount").Text);

                // Four ticks with the board detached turn the light red and raise the error
                // percentage above zero.
                Rig.Stub_SetAttached(0);
                try { Rig.Tick(form, 4); }
                finally { Rig.Stub_SetAttached(1); }

                Assert.Equal(Color.Red, Rig.Ctl<ToolStripStatusLabel>(form, "toolStripStatusLabel_CommsColor").BackColor);
                Assert.NotEqual("0%", Rig.Ctl<Label>(form, "label_ErrorPercent").Text);
            }
        }

        [Fact]
        public void DatedPasswords_ShowTodayAndTomorrow()
        {
            using (Form1 form = Rig.Start())
            {
                string today = Rig.Ctl<Label>(form, "label_TodayPassword").Text;
                string tomorrow = Rig.Ctl<Label>(form, "label_TomorrowPassword").Text;

                // Today's password must parse as an unsigned 32-bit number and differ from
                // tomorrow's. The date label uses the invariant short date, MM/dd/yyyy.
                Assert.True(UInt32.TryParse(today, out _));
                Assert.NotEqual(today, tomorrow);
                Assert.Equal(DateTime.Today.AddDays(1).ToString("d", System.Globalization.DateTimeFormatInfo.InvariantInfo),
                    Rig.Ctl<Label>(form, "label_ShowTomorrowDate").Text);
            }
        }
    }
}
