/*
 * Runs a firmware update over FT260_Hdlr as a static state machine whose state lives in the SV_
 * fields. generate_FW_package builds a package from a 64-byte descriptor, the raw image and zero
 * padding to a whole row, and process_FW_package splits such a package back into byteBufDescriptor
 * and byteBufFW_withZeroPad. Init must run before either, and process_FW_package must run before
 * Run because page loads read the padded image. After Run, the caller drives progress by calling
 * update_on_timer periodically and update_on_response for each reply. Both hand off to
 * do_prog_action, which builds the next packet in the shared PG_Hdlr.txBuf and sends it.
 */
using System;
using System.Linq;

using ProtocolGenesis;
using InterfaceFT260;

namespace BootloaderGenesis
{
    public static class BootLdr
    {
        #region Response Packet Defs

        /// <summary>
        /// update_on_response compares against these codes, and a code only advances the step that
        /// expects it; any other code is ignored.
        /// </summary>
        public const UInt16 RESPONSE_TYPE__PING_RESPONSE = 0;       // Responded to ping, give "ping_replyCode"
        public const UInt16 RESPONSE_TYPE__ROW_BUF_LOAD = 1;       // Responded to FlashRowBufLoad
        public const UInt16 RESPONSE_TYPE__ROW_BUF_WRITE = 2;       // Responded to FlashRowBufWrite
        public const UInt16 RESPONSE_TYPE__ROW_CHECKSUM = 3;       // Responded to FlashRowChecksum, give "checksum"
        public const UInt16 RESPONSE_TYPE__DESCRIPTOR = 4;       // Responded to FlashDescriptor

        #endregion

        #region Program Step Defs

        /// <summary>
        /// These values must stay consecutive from START to COMMS_CHECK, because update_on_timer
        /// moves between those two with an increment rather than an assignment.
        /// </summary>
        public const UInt16 SV_PROG_STEP__IDLE = 0;
        public const UInt16 SV_PROG_STEP__START = 1;
        public const UInt16 SV_PROG_STEP__COMMS_CHECK = 2;
        public const UInt16 SV_PROG_STEP__SENDING_PAGE_LOADS_TO_ROW_BUF = 3;
        public const UInt16 SV_PROG_STEP__SENDING_ROW_WRITE = 4;
        public const UInt16 SV_PROG_STEP__SENDING_CHECKSUM_REQS = 5;
        public const UInt16 SV_PROG_STEP__SENDING_DESCRIPTOR = 6;
        public const UInt16 SV_PROG_STEP__COMPLETE = 7;

        /// <summary>
        /// FAIL is terminal: update_on_timer and update_on_response ignore it, and only Run leaves
        /// it.
        /// </summary>
        public const UInt16 SV_PROG_STEP__FAIL = 0xFFFF;

        #endregion

        #region State Vars

        /// <summary>
        /// Any value other than IDLE, FAIL or COMPLETE counts as an active update.
        /// </summary>
        public static UInt16 SV_program_step = SV_PROG_STEP__IDLE;

        /// <summary>
        /// Absolute row number, running from sv_row_start to sv_row_start + sv_row_num - 1, once
        /// for the write pass and again for the checksum pass.
        /// </summary>
        public static UInt16 SV_row_step = 0;

        /// <summary>
        /// Page index within the current row, from 0 to PG_Hdlr.FLASH_NUM_PAGES_PER_ROW - 1.
        /// </summary>
        public static UInt16 SV_page_load_step = 0;

        /// <summary>
        /// Both counters are zeroed by do_prog_action on every new packet, so they only count
        /// silence since the latest send.
        /// </summary>
        public static UInt16 SV_timeout_counter = 0;
        public static UInt16 SV_retry_num = 0;

        public static string SV_fail_str = "No Fail";

        #endregion

        #region Variables Local RAM

        /// <summary>
        /// Row range set by Run; the image offset for a row is measured from sv_row_start, so image
        /// byte 0 lands in that row.
        /// </summary>
        public static UInt16 sv_row_start = 0;
        public static UInt16 sv_row_num = 0;

        /// <summary>
        /// Incremented on every do_prog_action call and used only to number the console log lines.
        /// </summary>
        public static UInt16 progress_counter = 0;
        /// <summary>
        /// Running 16-bit sum of the per-row checksums the device returns, which wraps modulo 65536
        /// like the locally computed sums it is compared with.
        /// </summary>
        public static UInt16 checksum_countup = 0;

        /// <summary>
        /// The timeout is counted in update_on_timer calls. With 10 and 5, each 10 silent ticks
        /// cause a resend, and the fifth timeout (50 ticks, after the first send and 4 resends)
        /// sets FAIL.
        /// </summary>
        public const UInt16 STANDARD_COMMS_TIMEOUT = 10;
        public const UInt16 STANDARD_NUM_OF_RETRIES = 5;

        #endregion

        // firmware image byte buffers
        public static byte[] byteBufRawFW;
        /// <summary>
        /// Null until Init allocates it, and every descriptor method below indexes it directly.
        /// </summary>
        public static byte[] byteBufDescriptor;
        /// <summary>
        /// Filled by process_FW_package; its length must cover sv_row_num full rows for the page
        /// loads.
        /// </summary>
        public static byte[] byteBufFW_withZeroPad;

        #region Firmware Descriptor Size Def

        /// <summary>
        /// The descriptor stores its fields little-endian, with the size in bytes 0 to 3, the
        /// checksum in bytes 4 and 5, the version in bytes 6 and 7, and zeros in the remaining
        /// bytes.
        /// </summary>
        public const UInt16 FW_DESCRIP_SIZE = 64;

        public const UInt16 FW_DESCRIP_OFFSET__Size32Byte0 = 0;
        public const UInt16 FW_DESCRIP_OFFSET__Size32Byte1 = 1;
        public const UInt16 FW_DESCRIP_OFFSET__Size32Byte2 = 2;
        public const UInt16 FW_DESCRIP_OFFSET__Size32Byte3 = 3;

        public const UInt16 FW_DESCRIP_OFFSET__Checksum16LowByte = 4;
        public const UInt16 FW_DESCRIP_OFFSET__Checksum16HighByte = 5;

        public const UInt16 FW_DESCRIP_OFFSET__Version16LowByte = 6;
        public const UInt16 FW_DESCRIP_OFFSET__Version16HighByte = 7;

        #endregion

        #region Application Start Addresses

        public const UInt16 FW_APP_START__BYTE_ADDRESS = 0x4000;     // 4000h fw flash byte address
        public const UInt16 FW_APP_START__PAGE_ADDRESS = 256;        // page 256 = 0x100
        public const UInt16 FW_APP_START__ROW_ADDRESS = 64;          // row  64 = 0x40

        #endregion

        #region Initialization

        /// <summary>
        /// Allocates a fresh zeroed descriptor, so calling it again discards any descriptor already
        /// generated or processed.
        /// </summary>
        static public void Init()
        {
            byteBufDescriptor = new byte[FW_DESCRIP_SIZE];
        }

        #endregion

        #region Firmware Update Run(), Stepping through the Program Process, when Response is not Received

        /// <summary>
        /// Run only arms the machine and sends nothing itself; the first packet goes out on the
        /// next update_on_timer call. The timeout and retry counters are left alone here because
        /// do_prog_action clears them when it sends.
        /// </summary>
        public static void Run(UInt16 row_start, UInt16 row_num)
        {
            sv_row_start = row_start;
            sv_row_num = row_num;

            SV_row_step = sv_row_start;
            SV_page_load_step = 0;          // a run that failed mid-row may have left a later page

            SV_program_step = SV_PROG_STEP__START;

            // reset return value
            progress_percentage = 0;
        }

        /// <summary>
        /// Must be called periodically while an update runs. It only sends on the first call after
        /// Run and on timeouts, and it leaves the other step changes to update_on_response.
        /// </summary>
        public static void update_on_timer()
        {
            if (
                (SV_program_step != SV_PROG_STEP__IDLE) &&
                (SV_program_step != SV_PROG_STEP__FAIL) &&
                (SV_program_step != SV_PROG_STEP__COMPLETE))
            {
                // stepping through the program process

                // first time through?  no timeout yet?
                if (SV_program_step == SV_PROG_STEP__START)
                {
                    // Sends the ping right away on this first tick instead of waiting out a
                    // timeout.
                    SV_program_step++;                              // START -> COMMS_CHECK
                    do_prog_action();                               // so shouldn't get hung, shouldn't rely on timer the first time through, if timer never fired
                    return;
                }

                SV_timeout_counter++;

                if(SV_timeout_counter >= STANDARD_COMMS_TIMEOUT)
                {
                    SV_timeout_counter = 0;
                    // SV_retry_num counts timeouts, not successful resends, so the failure check
                    // below runs before each resend.
                    SV_retry_num++;

                    // retries exceeded?
                    if (SV_retry_num >= STANDARD_NUM_OF_RETRIES)
                    {
                        SV_program_step = SV_PROG_STEP__FAIL;

                        SV_fail_str = "Firmware update exceeded maximum number of communication retries without a response.";
                        Console.WriteLine("@@@ ...retries exceeded without response.");
                    }
                    else
                    {
                        // resend

                        try
                        {
                            // The resend length is read back from the length field of txBuf (low
                            // byte first), so txBuf must still hold the last built packet.
                            UInt16 txLength = (UInt16)((PG_Hdlr.txBuf[PG_Hdlr.GEN_PAC_OFS__LENGTH + 1] << 8) + PG_Hdlr.txBuf[PG_Hdlr.GEN_PAC_OFS__LENGTH]);
                            // Resends the last packet byte for byte, since txBuf is not rebuilt
                            // here.
                            BL_packet_send(txLength);
                        }
                        catch
                        {
                            // An exception from the transport ends the update instead of being
                            // retried.
                            SV_program_step = SV_PROG_STEP__FAIL;

                            SV_fail_str = "Firmware update failed. update_on_timer() - failed on BL_packet_send()";
                            return;
                        }

                        Console.WriteLine("@@@ ...retry");
                    }
                    }
            }
            // else ignore if not in a programming step
        }

        #endregion

        #region Firmware Update Step Transition after Response

        /// <summary>
        /// The checksum argument is read only for ROW_CHECKSUM replies. A reply that does not fit
        /// the current step is dropped, which leaves the timeout to resend the packet that is still
        /// pending.
        /// </summary>
        public static void update_on_response(UInt16 responseType, UInt16 checksum)
        {
            if (
                (SV_program_step != SV_PROG_STEP__IDLE) &&
                (SV_program_step != SV_PROG_STEP__FAIL) &&
                (SV_program_step != SV_PROG_STEP__COMPLETE))
            {
                if (
                    (SV_program_step == SV_PROG_STEP__COMMS_CHECK) &&
                    (responseType == RESPONSE_TYPE__PING_RESPONSE))          // PING_RESPONSE = 0, ping ok, move on to PAGE_LOADS_TO_ROW_BUF
                {
                    SV_program_step = SV_PROG_STEP__SENDING_PAGE_LOADS_TO_ROW_BUF;
                    do_prog_action();
                    return;
                }

                if (
                    (SV_program_step == SV_PROG_STEP__SENDING_PAGE_LOADS_TO_ROW_BUF) &&
                    (responseType == RESPONSE_TYPE__ROW_BUF_LOAD))   // RESPONSE_TYPE__ROW_BUF_LOAD = 1
                {
                    // After each acknowledged page load the next page is sent, and after the last
                    // page of the row the row write is sent. For example, with 4 pages per row,
                    // acks for pages 0 to 3 bring the step back to 0 and lead to the write.
                    SV_page_load_step++;
                    if (SV_page_load_step >= PG_Hdlr.FLASH_NUM_PAGES_PER_ROW)
                    {
                        SV_page_load_step = 0;
                        SV_program_step = SV_PROG_STEP__SENDING_ROW_WRITE;
                    }

                    do_prog_action();
                    return;
                }

                if (
                    (SV_program_step == SV_PROG_STEP__SENDING_ROW_WRITE) &&
                    (responseType == RESPONSE_TYPE__ROW_BUF_WRITE))  // RESPONSE_TYPE__ROW_BUF_WRITE = 2
                {
                    // For example, with row_start 64 and row_num 3, rows 64, 65 and 66 are
                    // written, and the ack for row 66 makes row_step 67, which meets 64 + 3 and
                    // starts the checksum pass at row 64 again.
                    SV_row_step++;

                    if (SV_row_step >= (sv_row_start + sv_row_num))
                    {
                        SV_program_step = SV_PROG_STEP__SENDING_CHECKSUM_REQS;
                        checksum_countup = 0;
                        SV_row_step = sv_row_start;
                    }
                    else
                    {
                        SV_program_step = SV_PROG_STEP__SENDING_PAGE_LOADS_TO_ROW_BUF;
                    }

                    do_prog_action();
                    return;
                }

                if (
                    (SV_program_step == SV_PROG_STEP__SENDING_CHECKSUM_REQS) &&
                    (responseType == RESPONSE_TYPE__ROW_CHECKSUM))  // RESPONSE_TYPE__ROW_CHECKSUM = 3
                {
                    checksum_countup = (UInt16)(checksum_countup + checksum);

                    SV_row_step++;

                    if (SV_row_step >= (sv_row_start + sv_row_num))
                    {
                        // Zero padding adds nothing to a byte sum, so the raw-image checksum
                        // stored by generate_FW_package should equal the sum over the padded
                        // image.
                        UInt16 checksum16_received_from_descriptor =
                            (UInt16)((byteBufDescriptor[FW_DESCRIP_OFFSET__Checksum16LowByte]) + (byteBufDescriptor[FW_DESCRIP_OFFSET__Checksum16HighByte] << 8));

                        UInt16 chk = 0;
                        for (uint i = 0; i < byteBufFW_withZeroPad.Length; i++)
                        {
                            chk = (UInt16)(chk + byteBufFW_withZeroPad[i]);
                        }

                        Console.WriteLine("@@@ CALC FINAL CHECKSUM = {0:D}", checksum_countup);

                        // The device's total has to match both the descriptor value and the local
                        // recomputation before the descriptor is sent.
                        if ((checksum_countup != checksum16_received_from_descriptor) || (checksum_countup != chk))
                        {
                            SV_program_step = SV_PROG_STEP__FAIL;

                            SV_fail_str = "Firmware update failed. Checksum did not match the value read back from Scooter.";
                            Console.WriteLine("@@@ >>>" + SV_fail_str);
                            // stop here, the descriptor is only written for a matching image
                            return;
                        }

                        SV_program_step = SV_PROG_STEP__SENDING_DESCRIPTOR;

                        do_prog_action();
                        return;
                    }
                    else
                    {
                        do_prog_action();
                        return;
                    }
                }

                if (
                    (SV_program_step == SV_PROG_STEP__SENDING_DESCRIPTOR) &&
                    (responseType == RESPONSE_TYPE__DESCRIPTOR))  // RESPONSE_TYPE__DESCRIPTOR = 4
                {
                    // COMPLETE is terminal. The do_prog_action call sends nothing for it and only
                    // bumps progress_counter.
                    SV_program_step = SV_PROG_STEP__COMPLETE;

                    do_prog_action();
                    return;
                }
            }
            // else ignore response if not in a programming step
        }

        #endregion

        #region Firmware Update Command

        /// <summary>
        /// Each branch builds one request into PG_Hdlr.txBuf and sets txLength. A new packet
        /// restarts the timeout and retry count, while update_on_timer resends the same buffer.
        /// </summary>
        public static void do_prog_action()
        {
            bool willSendNewPacket = false;
            UInt16 txLength = 0;

            // debug
            progress_counter++;

            if(SV_program_step == SV_PROG_STEP__COMMS_CHECK)
            {
                PG_Hdlr.R_buildPac_BigPac(PG_Hdlr.txBuf, ref txLength);      // CHK_COMMS = 0

                willSendNewPacket = true;
                Console.WriteLine("@@@ [{0:D}]DO: COMMS_CHECK", progress_counter);
            }
            else if (SV_program_step == SV_PROG_STEP__SENDING_PAGE_LOADS_TO_ROW_BUF)
            {
                byte[] byteBufPage = new byte[PG_Hdlr.FLASH_PAGE_NUM_BYTES];       // one page

                // The source offset is (rows since sv_row_start) times the row size plus page
                // times the page size. For example, row_step = sv_row_start + 1 at page 2 copies
                // from one row plus two pages in. This copy sits outside the try, so if the image
                // is too short, Array.Copy's exception reaches the caller.
                System.Array.Copy(byteBufFW_withZeroPad, ((SV_row_step - sv_row_start) * PG_Hdlr.FLASH_ROW_NUM_BYTES) + (SV_page_load_step * PG_Hdlr.FLASH_PAGE_NUM_BYTES),
                                                         byteBufPage,
                                                         0,
                                                         PG_Hdlr.FLASH_PAGE_NUM_BYTES);

                PG_Hdlr.R_buildPac_FlashRowBufLoadReq(SV_page_load_step, byteBufPage, PG_Hdlr.txBuf, ref txLength);        // FLASH_ROW_BUF_LOAD_REQ = 0x000D

                willSendNewPacket = true;
                Console.WriteLine("@@@ [{0:D}]DO: PAGE_LOAD Pg={1:D}", progress_counter, SV_page_load_step);
            }
            else if (SV_program_step == SV_PROG_STEP__SENDING_ROW_WRITE)
            {
                PG_Hdlr.R_buildPac_FlashRowBufWriteReq(SV_row_step, PG_Hdlr.txBuf, ref txLength);        // FLASH_ROW_BUF_WRITE_REQ = 0x000F

                willSendNewPacket = true;
                Console.WriteLine("@@@ [{0:D}]DO: >>>ROW_WRITE Rw={1:D}", progress_counter, SV_row_step);
            }
            else if (SV_program_step == SV_PROG_STEP__SENDING_CHECKSUM_REQS)
            {
                // Asks for the checksum of exactly one row, the current one, so each reply adds
                // one term to checksum_countup.
                PG_Hdlr.R_buildPac_FlashRowChecksumReq(SV_row_step, 1, PG_Hdlr.txBuf, ref txLength);       // FLASH_ROW_CHECKSUM_REQ = 0x0012

                willSendNewPacket = true;
                Console.WriteLine("@@@ [{0:D}]DO: CHECKSUM Rw={1:D}", progress_counter, SV_row_step);
            }
            else if (SV_program_step == SV_PROG_STEP__SENDING_DESCRIPTOR)
            {
                // The descriptor goes to the metadata page only after all rows are written and
                // verified.
                PG_Hdlr.R_buildPac_FlashPageWriteReq(PG_Hdlr.FLASH_PAGE__FW_META_DATA, byteBufDescriptor, PG_Hdlr.txBuf, ref txLength);     // FLASH_PAGE_WRITE_REQ = 0x0015

                willSendNewPacket = true;
                Console.WriteLine("@@@ [{0:D}]DO: DESCRIPTOR", progress_counter);
            }
            // else ignore if SV_program_step == SV_PROG_STEP__COMPLETE, SV_PROG_STEP__FAIL

            if (willSendNewPacket)
            {
                SV_timeout_counter = 0;
                SV_retry_num = 0;

                try
                {
                    BL_packet_send(txLength);
                }
                catch
                {
                    SV_program_step = SV_PROG_STEP__FAIL;

                    SV_fail_str = "Firmware update failed. do_prog_action() - failed on BL_packet_send()";
                }
            }
        }

        #endregion

        #region Send Packet

        /// <summary>
        /// Clears pending input first so that stale bytes are not taken as the reply to this
        /// packet. A short write is not checked and ends up as a timeout and resend.
        /// </summary>
        public static void BL_packet_send(UInt16 txLength)
        {
            UInt16 bytesSent = 0;

            FT260_Hdlr.clear_input_buffer();

            FT260_Hdlr.write(PG_Hdlr.txBuf, txLength, ref bytesSent);
            // if bytesSent return is not the same as the desired txLength, then we have an issue
            // ...but nothing we want to do about it here, so just let it time out
        }

        #endregion

        #region Firmware Descriptor

        /// <summary>
        /// Row count is size / row bytes + 1, so a row is always added. For a 256-byte row, 1000
        /// bytes gives 4 rows and 24 pad bytes, and 1024 bytes gives 5 rows and 256 pad bytes. The
        /// checksum is a 16-bit wrapping sum over the raw bytes only. A null raw image returns at
        /// once and leaves byteOutBuf unchanged. Concat with ToArray builds new arrays, so the
        /// result does not share storage with byteBufDescriptor.
        /// </summary>
        public static void generate_FW_package(ref byte[] byteOutBuf, UInt16 versionNum16)
        {
            UInt32 raw_FW_byte_size;
            UInt16 raw_FW_checksum16 = 0;
            UInt16 extraBytesNumForFullRow;
            UInt16 numberOfRowsNeeded;

            // includes pad
            UInt32 FW_final_size = 0;

            if (byteBufRawFW == null)
            {
                // nothing loaded yet!
                return;
            }

            raw_FW_byte_size = (UInt32)(byteBufRawFW.Length);

            for (UInt32 i = 0; i < raw_FW_byte_size; i++)
            {
                raw_FW_checksum16 = (UInt16)(raw_FW_checksum16 + byteBufRawFW[i]);
            }

            numberOfRowsNeeded = (UInt16)((raw_FW_byte_size / PG_Hdlr.FLASH_ROW_NUM_BYTES) + 1);            // always add a row

            extraBytesNumForFullRow = (UInt16)((numberOfRowsNeeded * PG_Hdlr.FLASH_ROW_NUM_BYTES) - raw_FW_byte_size);

            FW_final_size = raw_FW_byte_size + extraBytesNumForFullRow;

            // package descriptor

            // clear
            for(byte i=0; i < FW_DESCRIP_SIZE; i++)
            {
                byteBufDescriptor[i] = 0x00;
            }

            byteBufDescriptor[FW_DESCRIP_OFFSET__Size32Byte0 ] = (byte)(FW_final_size);
            byteBufDescriptor[FW_DESCRIP_OFFSET__Size32Byte1 ] = (byte)(FW_final_size >> 8);
            byteBufDescriptor[FW_DESCRIP_OFFSET__Size32Byte2 ] = (byte)(FW_final_size >> 16);
            byteBufDescriptor[FW_DESCRIP_OFFSET__Size32Byte3 ] = (byte)(FW_final_size >> 24);

            byteBufDescriptor[FW_DESCRIP_OFFSET__Checksum16LowByte] = (byte)(raw_FW_checksum16);
            byteBufDescriptor[FW_DESCRIP_OFFSET__Checksum16HighByte] = (byte)(raw_FW_checksum16 >> 8);

            byteBufDescriptor[FW_DESCRIP_OFFSET__Version16LowByte] = (byte)(versionNum16);
            byteBufDescriptor[FW_DESCRIP_OFFSET__Version16HighByte] = (byte)(versionNum16 >> 8);

            // now write header
            byteOutBuf = byteBufDescriptor;

            // now write fw image
            byteOutBuf = byteOutBuf.Concat(byteBufRawFW).ToArray();

            // now zero pad to a full row
            byte[] zeroBuf = new byte[extraBytesNumForFullRow];
            Array.Clear(zeroBuf, 0, zeroBuf.Length);

            byteOutBuf = byteOutBuf.Concat(zeroBuf).ToArray();

            // do not bother computing checksum16, as it is computed during transmit step
        }

        /// <summary>
        /// Expects a package of the shape generate_FW_package builds. Both copies throw if the
        /// package is shorter than the 64-byte descriptor. The padding and checksum are not checked
        /// here but during the checksum pass.
        /// </summary>
        public static void process_FW_package(byte[] theByteBuf)
        {
            //  v1.0.0.0 package descriptor, 64 bytes
            // +fw image (padded to full rows)

            Array.Copy(theByteBuf, byteBufDescriptor, FW_DESCRIP_SIZE);

            byteBufFW_withZeroPad = new byte[theByteBuf.Length - FW_DESCRIP_SIZE];
            Array.Copy(theByteBuf, FW_DESCRIP_SIZE, byteBufFW_withZeroPad, 0, (theByteBuf.Length - FW_DESCRIP_SIZE));
        }

        /// <summary>
        /// Decodes the little-endian fields of the descriptor most recently generated or processed,
        /// so Init must have run.
        /// </summary>
        public static void query_FW_package(ref UInt16 version, ref UInt32 size, ref UInt16 checksum)
        {
            version = (UInt16)((byteBufDescriptor[FW_DESCRIP_OFFSET__Version16LowByte]) + (byteBufDescriptor[FW_DESCRIP_OFFSET__Version16HighByte] << 8));

            size = (UInt32)(byteBufDescriptor[FW_DESCRIP_OFFSET__Size32Byte0] +
                ((UInt32)byteBufDescriptor[FW_DESCRIP_OFFSET__Size32Byte1] << 8) +
                ((UInt32)byteBufDescriptor[FW_DESCRIP_OFFSET__Size32Byte2] << 16) +
                ((UInt32)byteBufDescriptor[FW_DESCRIP_OFFSET__Size32Byte3] << 24));

            checksum = (UInt16)((byteBufDescriptor[FW_DESCRIP_OFFSET__Checksum16LowByte]) + (byteBufDescriptor[FW_DESCRIP_OFFSET__Checksum16HighByte] << 8));
        }

        #endregion

        #region Progress in Percentage

        // row writes cover 0..80%, checksum requests cover 80..100%

        static UInt16 progress_percentage = 0;

        /// <summary>
        /// Row writes map to 0 to 80 percent, and checksums map to 80 to 100 percent. For example,
        /// with 10 rows and 5 done, writing reports 4 * 50 / 5 = 40 and the checksum pass reports
        /// 80 + 50 / 5 = 90. Steps not named here, such as page loads or FAIL, return the last
        /// value computed.
        /// </summary>
        public static UInt16 percentage_complete()
        {
            if(SV_program_step == SV_PROG_STEP__SENDING_ROW_WRITE)   // real work here, so ensure the progress bar at least moves a little bit
            {
                progress_percentage = (UInt16)((4 * ((SV_row_step - sv_row_start) * 100 / sv_row_num))/5);
                if (progress_percentage < 3) progress_percentage = 3;
            }
            else if (SV_program_step == SV_PROG_STEP__SENDING_CHECKSUM_REQS)    // 20% more
            {
                // should be fast, but just in case, we'll add the little bit of progress
                progress_percentage = (UInt16)(80 + ((SV_row_step - sv_row_start) * 100 / sv_row_num) / 5);
            }
            else if (SV_program_step == SV_PROG_STEP__COMPLETE)
            {
                progress_percentage = 100;
            }
            else if (SV_program_step == SV_PROG_STEP__IDLE)
            {
                progress_percentage = 0;
            }

            return progress_percentage;
        }

        #endregion
    }
}
