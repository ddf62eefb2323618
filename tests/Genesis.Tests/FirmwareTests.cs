/*
 * Covers the firmware path of BootLdr. It builds a package from a raw image with a version marker,
 * then runs the row-by-row update against the stub by turns of timer step and receive. After that
 * it reads the stored descriptor back through the form and verifies the checksum, including for
 * images of 64 KB or more. Two failing runs are also covered: one cut off mid-row and one whose
 * descriptor checksum is wrong. BootLdr state is static, so tests that start an update set
 * SV_program_step back to IDLE in a finally block for the tests that follow.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

using BootloaderGenesis;
using ProtocolGenesis;

namespace Genesis.Tests
{
    public class FirmwareTests
    {
        static byte[] RawFirmware()
        {
            // The image is 1000 bytes of i × 7 kept to the low byte. At offset 300 the marker text
            // is written over it, followed by the five digits of the version.
            byte[] raw = Enumerable.Range(0, 1000).Select(i => (byte)(i * 7)).ToArray();
            Encoding.ASCII.GetBytes("FirmwareVersion:00042").CopyTo(raw, 300);
            return raw;
        }

        static byte[] OpenAndPackage()
        {
            byte[] package = null;
            Rig.Open();
            BootLdr.byteBufRawFW = RawFirmware();
            BootLdr.generate_FW_package(ref package, 42);
            return package;
        }

        /// <summary>
        /// Runs the update as the tick does: timer step, then the received bytes.
        /// </summary>
        static void RunUpdate(byte[] package)
        {
            BootLdr.process_FW_package(package);
            // The row count is the padded image length over the flash row size. For the 1000-byte
            // image this is 1024 bytes, or 4 rows when a row holds 256 bytes.
            BootLdr.Run(BootLdr.FW_APP_START__ROW_ADDRESS, (UInt16)(BootLdr.byteBufFW_withZeroPad.Length / PG_Hdlr.FLASH_ROW_NUM_BYTES));
            // The loop gives up after 500 ticks. A run that neither completes nor fails therefore
            // leaves the step at neither value, and the caller's assert catches it.
            for (int tick = 0; tick < 500; tick++)
            {
                if (BootLdr.SV_program_step == BootLdr.SV_PROG_STEP__COMPLETE || BootLdr.SV_program_step == BootLdr.SV_PROG_STEP__FAIL) return;
                BootLdr.update_on_timer();
                Rig.Receive();
            }
        }

        [Fact]
        public void Packaging_ReadsVersionAfterMarker_AndWritesDescriptorAndPaddedImage()
        {
            byte[] raw = RawFirmware();
            byte[] marker = Encoding.ASCII.GetBytes("FirmwareVersion:");
            using (Form1 form = Rig.Start())
            {
                // The search returns where the marker starts, so adding its length lands on the
                // version digits.
                int idx = Convert.ToInt32(Rig.Call(form, "byte_array_pattern_search", raw, marker)) + marker.Length;
                Assert.Equal("00042", Encoding.ASCII.GetString(raw, idx, 5));
            }

            byte[] package = null;
            BootLdr.byteBufRawFW = raw;
            BootLdr.generate_FW_package(ref package, 42);

            // The package is a 64-byte descriptor plus the image padded to whole 256-byte rows:
            // 1000 bytes round up to 4 × 256 = 1024.
            Assert.Equal(64 + 1024, package.Length);
            BootLdr.process_FW_package(package);
            UInt16 version = 0, checksum = 0;
            UInt32 size = 0;
            BootLdr.query_FW_package(ref version, ref size, ref checksum);
            Assert.Equal(42, version);
            Assert.Equal(1024u, size);
            // The expected checksum is the plain sum of the raw bytes, cut to 16 bits by the cast.
            Assert.Equal((UInt16)raw.Sum(b => b), checksum);

            // an image of 64 KB or more is packaged too
            BootLdr.byteBufRawFW = new byte[70000];
            // Packaging runs on a background thread that is joined with a ten-second limit. A call
            // that never returns then fails the assert below instead of stalling the test run.
            // 70000 bytes need 274 rows, since 273 × 256 = 69888 is short.
            Thread packaging = new Thread(() => BootLdr.generate_FW_package(ref package, 42)) { IsBackground = true };
            packaging.Start();
            Assert.True(packaging.Join(10000));
            Assert.Equal(64 + 274 * 256, package.Length);
        }

        [Fact]
        public void FirmwareUpdate_WritesRowsAndDescriptor_ThenExistingFirmwareShowsIt_AndChecksumVerifies()
        {
            byte[] package = OpenAndPackage();
            try
            {
                RunUpdate(package);
                Assert.Equal(BootLdr.SV_PROG_STEP__COMPLETE, BootLdr.SV_program_step);
                Assert.Equal(100, BootLdr.percentage_complete());
            }
            finally { BootLdr.SV_program_step = BootLdr.SV_PROG_STEP__IDLE; }

            using (Form1 form = Rig.Start())
            {
                Rig.Click(form, "button_BL_ShowExistingFirmware_Click");
                Rig.Tick(form);
                Assert.Equal("42", Rig.Ctl<Label>(form, "label_BL_ExistingVersion").Text);
                Assert.Equal("1024", Rig.Ctl<Label>(form, "label_BL_ExistingSize").Text);
                string checksum = Rig.Ctl<Label>(form, "label_BL_ExistingChecksum").Text;
                Assert.Equal(((UInt16)RawFirmware().Sum(b => b)).ToString(), checksum);

                // the reply is taken here rather than by a tick, which would show the result box
                Rig.Click(form, "button_BL_VerifyExistingChecksum_Click");
                // Rig.Receive only moves the reply into PG_Hdlr's flags. The test then reads those
                // flags and clears the flag itself.
                Rig.Receive();
                Assert.Equal(1, PG_Hdlr.flagByte__incomingVerifyExistingChecksum);
                Assert.Equal(checksum, PG_Hdlr.flagByte__incomingVerifyExistingChecksum_response_checksum.ToString());
                PG_Hdlr.flagByte__incomingVerifyExistingChecksum = 0;

                // a descriptor of more than 64 KB asks for the checksum of all its rows
                UInt16 byteCount = 0;
                byte[] descriptor = new byte[64];
                // The size bytes here are 0x01 at offset 2 and 0x10 at offset 1, which gives
                // 0x011000 = 69632. That number is checked on the size label after the write to
                // page 4095.
                descriptor[2] = 1;                  // 65536 + 4096 bytes
                descriptor[1] = 0x10;
                PG_Hdlr.R_buildPac_FlashPageWriteReq(4095, descriptor, PG_Hdlr.txBuf, ref byteCount);
                Rig.SendAndReceive(byteCount);
                Rig.Click(form, "button_BL_ShowExistingFirmware_Click");
                Rig.Tick(form);
                Assert.Equal("69632", Rig.Ctl<Label>(form, "label_BL_ExistingSize").Text);
                Rig.Click(form, "button_BL_VerifyExistingChecksum_Click");
                // The verify request carries the row count low byte first at txBuf offsets 6 and
                // 7: 69632 / 256 = 272.
                Assert.Equal(272, PG_Hdlr.txBuf[6] + (PG_Hdlr.txBuf[7] << 8));
                Rig.Receive();
                Assert.Equal(1, PG_Hdlr.flagByte__incomingVerifyExistingChecksum);
                PG_Hdlr.flagByte__incomingVerifyExistingChecksum = 0;

                // Verify before the descriptor has come back
                Rig.Stub_SetAttached(0);
                try { Rig.Click(form, "button_BL_ShowExistingFirmware_Click"); }
                finally { Rig.Stub_SetAttached(1); }
                Assert.Contains("Show Existing Firmware", Rig.ClickAnswering(form, "button_BL_VerifyExistingChecksum_Click").Single());
            }
        }

        [Fact]
        public void FirmwareUpdate_AfterAnUpdateFailedMidRow_LoadsTheNextFromPageZero()
        {
            byte[] package = OpenAndPackage();
            byte[] earlier = null;
            // A second, earlier package of version 41 is built from other bytes, so the run cut
            // off below is a different image from the one installed after it.
            BootLdr.byteBufRawFW = Enumerable.Repeat((byte)0x5A, 1000).ToArray();
            BootLdr.generate_FW_package(ref earlier, 41);
            try
            {
                BootLdr.process_FW_package(earlier);
                BootLdr.Run(BootLdr.FW_APP_START__ROW_ADDRESS, 5);
                // The earlier run is stopped once its page load step reaches 2, or after 20 ticks.
                // After that the stub is set to 0 and only the timer runs, so the retries run out
                // and the step must end at FAIL.
                for (int tick = 0; tick < 20 && BootLdr.SV_page_load_step != 2; tick++)
                {
                    BootLdr.update_on_timer();
                    Rig.Receive();
                }
                Rig.Stub_SetAttached(0);
                try
                {
                    for (int tick = 0; tick < 60; tick++) BootLdr.update_on_timer();
                }
                finally { Rig.Stub_SetAttached(1); }
                Assert.Equal(BootLdr.SV_PROG_STEP__FAIL, BootLdr.SV_program_step);

                // The full update must then complete from the start, even though BootLdr was left
                // failed partway through the earlier run.
                RunUpdate(package);
                Assert.Equal(BootLdr.SV_PROG_STEP__COMPLETE, BootLdr.SV_program_step);
            }
            finally { BootLdr.SV_program_step = BootLdr.SV_PROG_STEP__IDLE; }
        }

        [Fact]
        public void FirmwareUpdate_Fails_WhenRowChecksumsDoNotMatchTheDescriptor()
        {
            byte[] package = OpenAndPackage();
            package[BootLdr.FW_DESCRIP_OFFSET__Checksum16LowByte]++;
            try
            {
                RunUpdate(package);
                Assert.Equal(BootLdr.SV_PROG_STEP__FAIL, BootLdr.SV_program_step);
                Assert.Contains("Checksum did not match", BootLdr.SV_fail_str);
            }
            finally { BootLdr.SV_program_step = BootLdr.SV_PROG_STEP__IDLE; }
        }
    }
}
