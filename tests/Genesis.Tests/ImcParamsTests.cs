/*
 * Tests the parameter programming path from text to packets. Record lines are parsed into two
 * 256-byte pages, and the static IMCparams step machine is advanced by alternating update_on_timer
 * with Rig.Receive. Each step's outgoing packet is read back from PG_Hdlr.txBuf. Other tests cover
 * loading an .ldf file through Form1, a reply of the wrong type and a board that stops answering.
 * IMCparams keeps its step, buffers and fail string in static fields, so every test that calls Run
 * resets the step to idle in finally; later tests then start from rest.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

using ImcParameters;

namespace Genesis.Tests
{
    public class ImcParamsTests
    {
        /// <summary>
        /// Builds four record lines for one set, where byte i of row r is (first + 64r + i) &amp;
        /// 0xFF. With first = 0x10 the rows start 10, 50, 90 and D0, and the last row wraps from FF
        /// to 00 at index 48.
        /// </summary>
        static string[] ParameterSetLines(int first)
        {
            // record lines carry their 64 hex bytes from column 15, three columns a byte
            return Enumerable.Range(0, 4).Select(row => ("Row " + row + " Data:").PadRight(15) +
                string.Join(" ", Enumerable.Range(0, 64).Select(i => ((first + row * 64 + i) & 0xFF).ToString("X2")))).ToArray();
        }

        [Fact]
        public void Update_ParsesRecordLines_ThenRunsEveryStepInOrderToComplete_WithProgress()
        {
            using (Form1 form = Rig.Start())
            {
                string[] lines = new[] { "Program Parameter Set" }.Concat(ParameterSetLines(0x10)).ToArray();
                object[] args = { lines, (UInt16)1, new byte[256] };
                // The method is invoked by reflection, so the filled page is read back from
                // args[2]. page[133] is row 2, byte 5: 0x10 + 128 + 5 = 0x95.
                Assert.True((bool)Rig.Call(form, "IMCparams_capture_data_to_buffer", args));
                byte[] page = (byte[])args[2];
                Assert.Equal(0x10, page[0]);
                Assert.Equal(0x10 + 133, page[133]);
                // The programming steps send from this static main buffer, so the parsed page must
                // be copied into it before Run.
                Array.Copy(page, IMCparams.byteBuf_00_main, 256);

                // This set is parsed straight into the system buffer, so no copy is needed. Its
                // rows will start 80, C0, 00 and 40.
                args = new object[] { new[] { "Program Parameter Set" }.Concat(ParameterSetLines(0x80)).ToArray(), (UInt16)1, IMCparams.byteBuf_0F_system };
                Assert.True((bool)Rig.Call(form, "IMCparams_capture_data_to_buffer", args));

                // A single too-short record line makes the parse return false.
                Assert.False((bool)Rig.Call(form, "IMCparams_capture_data_to_buffer", new[] { "Program Parameter Set", "short line" }, (UInt16)1, new byte[256]));
            }

            UInt16 lastProgress = 0;
            System.Collections.Generic.List<string> sent = new System.Collections.Generic.List<string>();
            try
            {
                IMCparams.Run();
                // The loop stops at completion or after 100 ticks. Each pass reads the packet the
                // current step put in txBuf, then advances, then passes the reply back.
                for (int tick = 0; tick < 100 && IMCparams.SV_program_step != IMCparams.SV_PROG_STEP__COMPLETE; tick++)
                {
                    // packet type, then command and its page for a command, or the row's first byte
                    byte[] tx = ProtocolGenesis.PG_Hdlr.txBuf;
                    sent.Add(tx[3] == 0x40 ? string.Format("cmd {0} {1:X2}", tx[4], tx[6]) : string.Format("row {0:X2}", tx[4]));
                    UInt16 progress = IMCparams.percentage_complete();
                    // Progress must rise on every tick, so a step that repeats or stalls fails
                    // here.
                    Assert.True(progress > lastProgress);
                    lastProgress = progress;
                    IMCparams.update_on_timer();
                    Rig.Receive();
                }
                Assert.Equal(19, IMCparams.SV_program_step);
                // Eighteen packets go out: six commands for page 00, its four rows and command 7;
                // then command 6, the four rows and command 7 for page 0F; and command 8 last.
                Assert.Equal(new[] { "cmd 1 00", "cmd 2 00", "cmd 3 00", "cmd 4 00", "cmd 5 00",
                    "cmd 6 00", "row 10", "row 50", "row 90", "row D0", "cmd 7 00",
                    "cmd 6 0F", "row 80", "row C0", "row 00", "row 40", "cmd 7 0F", "cmd 8 00" }, sent);
                Assert.Equal(100, IMCparams.percentage_complete());
            }
            finally { IMCparams.SV_program_step = IMCparams.SV_PROG_STEP__IDLE; }
        }

        /// <summary>
        /// Each section's header line sits four lines below its page line and is followed by the
        /// four rows.
        /// </summary>
        static string[] Ldf(string header00, string header0F)
        {
            return new[] { "Page 00 - AppID 01", "", "", "", header00 }.Concat(ParameterSetLines(0x10))
                .Concat(new[] { "Page 0f - AppID 00", "", "", "", header0F }).Concat(ParameterSetLines(0x80)).ToArray();
        }

        [Fact]
        public void Load_IsMarkedLoadedOnlyWhenBothParameterSetsAreFound()
        {
            string path = Path.Combine(Path.GetTempPath(), "genesis_test.ldf");
            using (Form1 form = Rig.Start())
            {
                Label result = Rig.Ctl<Label>(form, "label_LoadIMCResults");
                Button program = Rig.Ctl<Button>(form, "button_ProgramIMCParamsToScooter");

                File.WriteAllLines(path, Ldf("Program Parameter Set", "Program Parameter Set"));
                // With both headers matching, the load shows no message box, marks LOADED, enables
                // programming and fills both static buffers.
                Assert.Empty(Rig.ClickAnswering(form, "button_MC_LoadIMCParamsfromFile_Click", path));
                Assert.Equal("LOADED", result.Text);
                Assert.True(program.Enabled);
                Assert.Equal(0x10, IMCparams.byteBuf_00_main[0]);
                Assert.Equal(0x80, IMCparams.byteBuf_0F_system[0]);

                // Each case spoils just one header. Either one alone gives a message naming the
                // parameter set, an unloaded label and a disabled program button.
                foreach (string[] lines in new[] { Ldf("Parameters", "Program Parameter Set"), Ldf("Program Parameter Set", "Parameters") })
                {
                    File.WriteAllLines(path, lines);
                    Assert.Contains("parameter set", Rig.ClickAnswering(form, "button_MC_LoadIMCParamsfromFile_Click", path).Single());
                    Assert.NotEqual("LOADED", result.Text);
                    Assert.False(program.Enabled);
                }
            }
            File.Delete(path);
        }

        [Fact]
        public void Update_IgnoresAResponseOfTheWrongType()
        {
            Rig.Open();
            try
            {
                IMCparams.Run();
                // Run starts at SWITCH_TO_PROG. A row-buffer-write reply there leaves the step
                // unchanged.
                IMCparams.update_on_response(IMCparams.RESPONSE_TYPE__ROW_BUF_WRITE);
                Assert.Equal(IMCparams.SV_PROG_STEP__SWITCH_TO_PROG, IMCparams.SV_program_step);

                // A reply of the expected type advances the machine by one step.
                IMCparams.update_on_response(IMCparams.RESPONSE_TYPE__CMD);
                Assert.Equal(IMCparams.SV_PROG_STEP__CONNECT, IMCparams.SV_program_step);
            }
            finally { IMCparams.SV_program_step = IMCparams.SV_PROG_STEP__IDLE; }
        }

        [Fact]
        public void Update_Fails_WhenTheBoardStopsAnswering()
        {
            Rig.Open();
            // With the board detached, no packet is answered.
            Rig.Stub_SetAttached(0);
            try
            {
                IMCparams.Run();
                // This runs exactly timeout × retries ticks. The step must stay off FAIL before
                // each tick and be FAIL after the last one.
                for (int tick = 0; tick < IMCparams.STANDARD_COMMS_TIMEOUT * IMCparams.STANDARD_NUM_OF_RETRIES; tick++)
                {
                    Assert.NotEqual(IMCparams.SV_PROG_STEP__FAIL, IMCparams.SV_program_step);
                    IMCparams.update_on_timer();
                    Rig.Receive();
                }
                Assert.Equal(IMCparams.SV_PROG_STEP__FAIL, IMCparams.SV_program_step);
                Assert.Contains("retries", IMCparams.SV_fail_str);
            }
            finally
            {
                // Reattaching here keeps later tests, which share the bridge, talking to a board.
                Rig.Stub_SetAttached(1);
                IMCparams.SV_program_step = IMCparams.SV_PROG_STEP__IDLE;
            }
        }
    }
}
