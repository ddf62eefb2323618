/*
 * Exercises the debug tab through Rig. It covers register reads and writes of the motor commands,
 * the messages shown for number fields that cannot be parsed, and the flash page write, read and
 * erase tools, which show a page as hex. Each request is followed by Rig.Tick so the reply is
 * taken before the shown values are checked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Genesis.Tests
{
    public class DebugTabTests
    {
        [Fact]
        public void RegisterIO_MotorCommandWritesFourRegisters_ReadFourAndRegFileShowThem()
        {
            using (Form1 form = Rig.Start())
            {
                Rig.Click(form, "button_Reset_FT260_Click");
                Rig.Click(form, "button_DebugON_Click");
                Rig.Tick(form);
                Rig.Click(form, "button_ReadReg1_Click");
                Rig.Tick(form);
                Rig.Click(form, "button_UpdateFromRegFile_Click");
                Assert.Equal("1", Rig.Ctl<TextBox>(form, "textBox_Val1").Text);

                // 300 RPM / 0.0732422, truncated, gives 4095 counts
                Rig.Click(form, "button_Send_TargetSpeed_Click");
                Rig.Tick(form);
                // Val2 is emptied first, so the 4095 checked below can only come from the
                // four-register read.
                Rig.Ctl<TextBox>(form, "textBox_Val2").Text = "";
                Rig.Click(form, "button_ReadReg4_Click");
                Rig.Tick(form);
                Rig.Click(form, "button_UpdateFromRegFile_Click");

                Assert.Equal("30977", Rig.Ctl<TextBox>(form, "textBox_Val1").Text);
                Assert.Equal("4095", Rig.Ctl<TextBox>(form, "textBox_Val2").Text);
                Assert.Equal("128", Rig.Ctl<TextBox>(form, "textBox_Val3").Text);

                // a speed or current limit that is no number is reported
                Rig.Ctl<TextBox>(form, "textBox_TargetSpeed").Text = "";
                Rig.Ctl<TextBox>(form, "textBox_MtrCurLimit").Text = "abc";
                // ClickAnswering gathers the message boxes a click raises, and Single demands
                // exactly one. Each of the three commands must stop with a single complaint about
                // these two fields.
                Assert.Contains("Ensure", Rig.ClickAnswering(form, "button_Send_TargetSpeed_Click").Single());
                Assert.Contains("Ensure", Rig.ClickAnswering(form, "button_MtrControlCmd_Click").Single());
                Assert.Contains("Ensure", Rig.ClickAnswering(form, "button_Send_MtrCurLimit_Click").Single());
            }
        }

        [Fact]
        public void FlashPageTools_WriteReadErase_ShowPageAsHex()
        {
            using (Form1 form = Rig.Start())
            {
                Rig.Ctl<TextBox>(form, "textBox_FlashPageSel").Text = "2048";
                Rig.Click(form, "button_FlashWritePage_Click");
                Rig.Tick(form);
                Rig.Click(form, "button_FlashReadPage_Click");
                Rig.Tick(form);
                Rig.Click(form, "button_FlashLocalUpdate_Click");
                // The page reads back as bytes 0, 1, 2 and so on, in upper-case hex without
                // leading zeros. Each byte is followed by a space, and a line break comes after
                // every 16 bytes.
                Assert.StartsWith("0 1 2 3 4 5 6 7 8 9 A B C D E F \r\n10 11 ", Rig.Ctl<TextBox>(form, "textBox_FlashOutput").Text);

                Rig.Click(form, "buttonFlashErasePage_Click");
                Rig.Tick(form);
                Rig.Click(form, "button_FlashReadPage_Click");
                Rig.Tick(form);
                Rig.Click(form, "button_FlashLocalUpdate_Click");
                // After the erase, every byte reads back as FF.
                Assert.StartsWith("FF FF FF ", Rig.Ctl<TextBox>(form, "textBox_FlashOutput").Text);
            }
        }
    }
}
