using System;
using System.Linq;
using System.Text;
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
            BootLdr.Run(BootLdr.FW_APP_START__ROW_ADDRESS, (UInt16)(BootLdr.byteBufFW_withZeroPad.Length / 256));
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
                UInt16 idx = (UInt16)((UInt16)Rig.Call(form, "byte_array_pattern_search", raw, marker) + 16);
                Assert.Equal("00042", Encoding.ASCII.GetString(raw, idx, 5));
            }

            byte[] package = null;
            BootLdr.byteBufRawFW = raw;
            BootLdr.generate_FW_package(ref package, 42);

            Assert.Equal(64 + 1024, package.Length);
            BootLdr.process_FW_package(package);
            UInt16 version = 0, checksum = 0;
            UInt32 size = 0;
            BootLdr.query_FW_package(ref version, ref size, ref checksum);
            Assert.Equal(42, version);
            Assert.Equal(1024u, size);
            Assert.Equal((UInt16)raw.Sum(b => b), checksum);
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
                Rig.Receive();
                Assert.Equal(1, PG_Hdlr.flagByte__incomingVerifyExistingChecksum);
                Assert.Equal(checksum, PG_Hdlr.flagByte__incomingVerifyExistingChecksum_response_checksum.ToString());
                PG_Hdlr.flagByte__incomingVerifyExistingChecksum = 0;
            }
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
