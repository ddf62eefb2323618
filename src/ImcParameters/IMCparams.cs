using System;

using ProtocolGenesis;
using BootloaderGenesis;

namespace ImcParameters
{
    /// <summary>
    /// Static state machine for an IMC parameter update: switch to programming, connect, verify,
    /// change to config, erase the config block, then for page 00 (main) and page 0F (system) a
    /// start of download, four 64-byte rows and a check of the download, and last switch back to
    /// user mode.
    /// </summary>
    public static class IMCparams
    {
        #region Response Type defs

        public const UInt16 RESPONSE_TYPE__CMD = 0;                 // Responded to ImcParam_CmdReq
        public const UInt16 RESPONSE_TYPE__ROW_BUF_WRITE = 1;       // Responded to ImcParam_RowBufWriteReq

        #endregion

        #region Program Step Defs

        public const UInt16 SV_PROG_STEP__IDLE = 0;
        public const UInt16 SV_PROG_STEP__SWITCH_TO_PROG = 1;
        public const UInt16 SV_PROG_STEP__CONNECT = 2;
        public const UInt16 SV_PROG_STEP__VERIFY_MCE = 3;
        public const UInt16 SV_PROG_STEP__CHANGE_TO_CONFIG = 4;
        public const UInt16 SV_PROG_STEP__ERASE_CONFIG_BLOCK = 5;
        public const UInt16 SV_PROG_STEP__PAGE_00_START_DOWNLOAD = 6;
        public const UInt16 SV_PROG_STEP__PAGE_00_ROW_0 = 7;        // rows 0..3 are steps 7..10
        public const UInt16 SV_PROG_STEP__PAGE_00_CHECK_DOWNLOAD = 11;
        public const UInt16 SV_PROG_STEP__PAGE_0F_START_DOWNLOAD = 12;
        public const UInt16 SV_PROG_STEP__PAGE_0F_ROW_0 = 13;       // rows 0..3 are steps 13..16
        public const UInt16 SV_PROG_STEP__PAGE_0F_CHECK_DOWNLOAD = 17;
        public const UInt16 SV_PROG_STEP__SWITCH_BACK_TO_USER = 18;
        public const UInt16 SV_PROG_STEP__COMPLETE = 19;

        public const UInt16 SV_PROG_STEP__FAIL = 0xFFFF;

        public const UInt16 IMC_PAGE_00_MAIN = 0x00;
        public const UInt16 IMC_PAGE_0F_SYSTEM = 0x0F;

        #endregion

        #region State Vars

        public static UInt16 SV_program_step = SV_PROG_STEP__IDLE;

        public static UInt16 SV_timeout_counter = 0;
        public static UInt16 SV_retry_num = 0;

        public static string SV_fail_str = "No Fail";

        #endregion

        #region Variables Local RAM

        public static UInt16 progress_counter = 0;

        public const UInt16 STANDARD_COMMS_TIMEOUT = 10;
        public const UInt16 STANDARD_NUM_OF_RETRIES = 5;

        #endregion

        // parameter page byte buffers, 256 bytes each, filled by the .ldf loader
        public static byte[] byteBuf_00_main;
        public static byte[] byteBuf_0F_system;

        #region Initialization

        static public void Init()
        {
            byteBuf_00_main = new byte[PG_Hdlr.IMC_PARAM__ROWS_PER_PAGE * PG_Hdlr.IMC_PARAM__PAGE_NUM_BYTES];
            byteBuf_0F_system = new byte[PG_Hdlr.IMC_PARAM__ROWS_PER_PAGE * PG_Hdlr.IMC_PARAM__PAGE_NUM_BYTES];
        }

        #endregion

        #region Parameter Update Run(), Stepping through the Program Process, when Response is not Received

        /// <summary>
        /// Arms the machine at its first step and sends that step's packet at once, so the
        /// sequence does not wait for a timer tick to begin.
        /// </summary>
        public static void Run()
        {
            SV_program_step = SV_PROG_STEP__SWITCH_TO_PROG;

            do_prog_action();
        }

        /// <summary>
        /// Called periodically; drives timeouts and resends while a programming step is active.
        /// With a timeout of 10 ticks and 5 retries, failure comes after 50 ticks without a
        /// response.
        /// </summary>
        public static void update_on_timer()
        {
            if (
                (SV_program_step != SV_PROG_STEP__IDLE) &&
                (SV_program_step != SV_PROG_STEP__FAIL) &&
                (SV_program_step != SV_PROG_STEP__COMPLETE))
            {
                SV_timeout_counter++;

                if (SV_timeout_counter >= STANDARD_COMMS_TIMEOUT)
                {
                    SV_timeout_counter = 0;
                    SV_retry_num++;

                    // retries exceeded?
                    if (SV_retry_num >= STANDARD_NUM_OF_RETRIES)
                    {
                        SV_program_step = SV_PROG_STEP__FAIL;

                        SV_fail_str = "IMC parameter update exceeded maximum number of communication retries without a response.";
                        Console.WriteLine("### ...retries exceeded without response.");
                    }
                    else
                    {
                        // resend

                        try
                        {
                            // The resend length is read back from the length field of txBuf (low
                            // byte first), so txBuf must still hold the last built packet.
                            UInt16 txLength = (UInt16)((PG_Hdlr.txBuf[PG_Hdlr.GEN_PAC_OFS__LENGTH + 1] << 8) + PG_Hdlr.txBuf[PG_Hdlr.GEN_PAC_OFS__LENGTH]);
                            BootLdr.BL_packet_send(txLength);
                        }
                        catch
                        {
                            SV_program_step = SV_PROG_STEP__FAIL;

                            SV_fail_str = "IMC parameter update failed. update_on_timer() - failed on BL_packet_send()";
                            return;
                        }

                        Console.WriteLine("### ...retry");
                    }
                }
            }
            // else ignore if not in a programming step
        }

        #endregion

        #region Parameter Update Step Transition after Response

        /// <summary>
        /// Advances one step only when the response type is the one the current step waits for:
        /// a row buffer write response on row steps, a command response on all others. A
        /// mismatched or late response is ignored and the timer keeps counting.
        /// </summary>
        public static void update_on_response(UInt16 responseType)
        {
            if (
                (SV_program_step != SV_PROG_STEP__IDLE) &&
                (SV_program_step != SV_PROG_STEP__FAIL) &&
                (SV_program_step != SV_PROG_STEP__COMPLETE))
            {
                UInt16 expectedType = (row_of_step(SV_program_step) >= 0) ? RESPONSE_TYPE__ROW_BUF_WRITE : RESPONSE_TYPE__CMD;

                if (responseType == expectedType)
                {
                    SV_program_step++;

                    do_prog_action();
                }
            }
            // else ignore response if not in a programming step
        }

        /// <summary>
        /// Row 0..3 of the page being downloaded for a row step, else -1.
        /// </summary>
        static int row_of_step(UInt16 step)
        {
            if ((step >= SV_PROG_STEP__PAGE_00_ROW_0) && (step < SV_PROG_STEP__PAGE_00_ROW_0 + PG_Hdlr.IMC_PARAM__ROWS_PER_PAGE)) return step - SV_PROG_STEP__PAGE_00_ROW_0;
            if ((step >= SV_PROG_STEP__PAGE_0F_ROW_0) && (step < SV_PROG_STEP__PAGE_0F_ROW_0 + PG_Hdlr.IMC_PARAM__ROWS_PER_PAGE)) return step - SV_PROG_STEP__PAGE_0F_ROW_0;
            return -1;
        }

        #endregion

        #region Parameter Update Command

        /// <summary>
        /// Builds and sends the packet for the current step, then resets the timeout and retry
        /// counters for it.
        /// </summary>
        public static void do_prog_action()
        {
            bool willSendNewPacket = true;
            UInt16 txLength = 0;
            int row = row_of_step(SV_program_step);

            // debug
            progress_counter++;

            if (row >= 0)
            {
                byte[] pageBuf = (SV_program_step < SV_PROG_STEP__PAGE_0F_START_DOWNLOAD) ? byteBuf_00_main : byteBuf_0F_system;
                byte[] row64Bytes = new byte[PG_Hdlr.IMC_PARAM__PAGE_NUM_BYTES];

                System.Array.Copy(pageBuf, row * PG_Hdlr.IMC_PARAM__PAGE_NUM_BYTES, row64Bytes, 0, PG_Hdlr.IMC_PARAM__PAGE_NUM_BYTES);

                PG_Hdlr.R_buildPac_ImcParam_RowBufWriteReq(row64Bytes, PG_Hdlr.txBuf, ref txLength);
            }
            else if (SV_program_step == SV_PROG_STEP__SWITCH_TO_PROG) PG_Hdlr.R_buildPac_ImcParam_CmdReq(PG_Hdlr.GEN_PAC_IMC_PARAM__CMD_SWITCH_TO_PROG, 0, ref txLength);
            else if (SV_program_step == SV_PROG_STEP__CONNECT) PG_Hdlr.R_buildPac_ImcParam_CmdReq(PG_Hdlr.GEN_PAC_IMC_PARAM__CMD_CONNECT, 0, ref txLength);
            else if (SV_program_step == SV_PROG_STEP__VERIFY_MCE) PG_Hdlr.R_buildPac_ImcParam_CmdReq(PG_Hdlr.GEN_PAC_IMC_PARAM__CMD_VERIFY_MCE, 0, ref txLength);
            else if (SV_program_step == SV_PROG_STEP__CHANGE_TO_CONFIG) PG_Hdlr.R_buildPac_ImcParam_CmdReq(PG_Hdlr.GEN_PAC_IMC_PARAM__CMD_CHANGE_TO_CONFIG, 0, ref txLength);
            else if (SV_program_step == SV_PROG_STEP__ERASE_CONFIG_BLOCK) PG_Hdlr.R_buildPac_ImcParam_CmdReq(PG_Hdlr.GEN_PAC_IMC_PARAM__CMD_ERASE_CONFIG_BLOCK, 0, ref txLength);
            // the page number goes with the start and the check of each page's download
            else if (SV_program_step == SV_PROG_STEP__PAGE_00_START_DOWNLOAD) PG_Hdlr.R_buildPac_ImcParam_CmdReq(PG_Hdlr.GEN_PAC_IMC_PARAM__CMD_START_DOWNLOAD, IMC_PAGE_00_MAIN, ref txLength);
            else if (SV_program_step == SV_PROG_STEP__PAGE_00_CHECK_DOWNLOAD) PG_Hdlr.R_buildPac_ImcParam_CmdReq(PG_Hdlr.GEN_PAC_IMC_PARAM__CMD_CHECK_DOWNLOAD, IMC_PAGE_00_MAIN, ref txLength);
            else if (SV_program_step == SV_PROG_STEP__PAGE_0F_START_DOWNLOAD) PG_Hdlr.R_buildPac_ImcParam_CmdReq(PG_Hdlr.GEN_PAC_IMC_PARAM__CMD_START_DOWNLOAD, IMC_PAGE_0F_SYSTEM, ref txLength);
            else if (SV_program_step == SV_PROG_STEP__PAGE_0F_CHECK_DOWNLOAD) PG_Hdlr.R_buildPac_ImcParam_CmdReq(PG_Hdlr.GEN_PAC_IMC_PARAM__CMD_CHECK_DOWNLOAD, IMC_PAGE_0F_SYSTEM, ref txLength);
            else if (SV_program_step == SV_PROG_STEP__SWITCH_BACK_TO_USER) PG_Hdlr.R_buildPac_ImcParam_CmdReq(PG_Hdlr.GEN_PAC_IMC_PARAM__CMD_SWITCH_BACK_TO_USER, 0, ref txLength);
            else willSendNewPacket = false;     // ignore if SV_PROG_STEP__COMPLETE, SV_PROG_STEP__FAIL

            Console.WriteLine("### [{0:D}]DO: step={1:D}", progress_counter, SV_program_step);

            if (willSendNewPacket)
            {
                SV_timeout_counter = 0;
                SV_retry_num = 0;

                try
                {
                    BootLdr.BL_packet_send(txLength);
                }
                catch
                {
                    SV_program_step = SV_PROG_STEP__FAIL;
                    SV_fail_str = "IMC parameter update failed. do_prog_action() - failed on BL_packet_send()";
                }
            }
        }

        #endregion

        #region Progress in Percentage

        /// <summary>
        /// Each completed step adds an equal share, so progress is the step over COMPLETE.
        /// </summary>
        public static UInt16 percentage_complete()
        {
            if ((SV_program_step == SV_PROG_STEP__IDLE) || (SV_program_step == SV_PROG_STEP__FAIL)) return 0;

            return (UInt16)(SV_program_step * 100 / SV_PROG_STEP__COMPLETE);
        }

        #endregion
    }
}
