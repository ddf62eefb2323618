/*
 * Frames, sends and parses the host side of a serial packet protocol. Each packet is a sync byte,
 * a little-endian 16-bit length, a type byte, data bytes and a 16-bit additive checksum. The
 * R_buildPac_* methods write the type and data into a buffer and then call R_buildOutgoing, which
 * adds the sync byte, length and checksum. Received bytes are passed to R_handleIncoming on
 * repeated calls; it gathers them in rxBuf until a whole packet has arrived, checks it, and hands
 * it to R_processIncoming. That method fills regFile and flashReadPageResponse, sets the arrival
 * flags, or notifies BootLdr and IMCparams. Init must run first, because it allocates regFile and
 * flashReadPageResponse.
 */
using System.Collections.Generic;
using System;

using BootloaderGenesis;

namespace ProtocolGenesis {

    /// <summary>
    /// All state is static, so a process has one receive stream, one register image and one shared
    /// transmit buffer.
    /// </summary>
    public static class PG_Hdlr {

        /// <summary>
        /// Holds the register image, indexed by the REG_IDX constants, and is allocated by Init.
        /// Parsed responses store 16-bit values in it, and R_buildPac_WriteConfigRegSet reads its
        /// config block back out. The volatile keyword covers only the array reference, not the
        /// elements.
        /// </summary>
        public static volatile int[] regFile;

        /// <summary>
        /// Each FLASH_PAGE_READ_RESP overwrites all 64 bytes of this buffer, whichever page it came
        /// from.
        /// </summary>
        public static volatile byte[] flashReadPageResponse;
        public static volatile ushort flashPageChecksumResponse = 0;
        public const int STD_RETRIES = 10;
        public const int STD_RESPONSE_COUNTDOWN = 15;
        public const int STD_DWELL_WITHIN_RESPONSE_COUNTDOWN = 30; 
        public const int STD_DWELL_AFTER_SUCCESS = 5;


        /// <summary>
        /// This is a static field, not a const, so Init allocates whatever size it holds when
        /// called. The bounds checks in R_processIncoming read the same field.
        /// </summary>
        public static ushort SIZEOF_REG_FILE = 70;
        public const ushort REG_IDX__00__NULL               = 0;
        public const ushort REG_IDX__01__HOST_CMD1          = 1;
        public const ushort REG_IDX__02__HOST_CMD1_PARAM1   = 2;
        public const ushort REG_IDX__03__HOST_CMD1_PARAM2   = 3;
        public const ushort REG_IDX__04__HOST_CMD1_RESP1    = 4;
        public const ushort REG_IDX__06__DEBUG_MODE         = 6;
        public const ushort REG_IDX__07__REG_SEL_ADDR       = 7;
        public const ushort REG_IDX__08__REG_SEL_VALUE      = 8;
        public const ushort REG_IDX__09__TICK_COUNTER       = 9;
        public const ushort REG_IDX__10__FAULT_FLAGS        = 10;
        public const ushort REG_IDX__11__MOTOR_SPEED        = 11;
        public const ushort REG_IDX__12__MOTOR_STATE        = 12;
        public const ushort REG_IDX__13__NODE_ID            = 13;    
        public const ushort REG_IDX__14__VDC_FILT           = 14;
        public const ushort REG_IDX__15__TRQ_REF            = 15;
        public const ushort REG_IDX__16__MTR_CUR            = 16;
        public const ushort REG_IDX__17__SEQ_STATE          = 17;
        public const ushort REG_IDX__18__FAULT_COUNT        = 18;
        public const ushort REG_IDX__19__LAST_FAULT         = 19;    
        public const ushort REG_IDX__20__PWM_ENABLE         = 20;
        public const ushort REG_IDX__21__PWM_SPEED          = 21;
        public const ushort REG_IDX__22__ANALOG_SPEED       = 22;
        public const ushort REG_IDX__23__TARGET_SPEED       = 23;

        /// <summary>
        /// The config block runs from index 30 for NUM_CONFIG_REGS (40) entries, ending at 69, the
        /// last slot of the 70-entry register file.
        /// </summary>
        public const ushort CONFIG_REGS__START_OF_BLOCK         = 30;
        public const ushort REG_IDX__30__CFG_VERSION                        = 30;
        public const ushort REG_IDX__31__CFG_TARGET_SPEED_MIN               = 31;
        public const ushort REG_IDX__32__CFG_TARGET_SPEED_MAX               = 32;
        public const ushort REG_IDX__33__CFG_ANALOG_CMD_MIN                 = 33;
        public const ushort REG_IDX__34__CFG_ANALOG_CMD_MAX                 = 34;
        public const ushort REG_IDX__35__CFG_PWM_CMD_MIN                    = 35;
        public const ushort REG_IDX__36__CFG_PWM_CMD_MAX                    = 36;
        public const ushort REG_IDX__37__CFG_ENABLE_THRES                   = 37;
        public const ushort REG_IDX__38__CFG_ENABLE_HYSTER                  = 38;
        public const ushort REG_IDX__39__CFG_RAMP_RATE                      = 39;
        public const ushort REG_IDX__40__CFG_OPERATING_HYSTER               = 40;
        public const ushort REG_IDX__41__CFG_INPUT_STYLE                    = 41;
        public const ushort REG_IDX__42__CFG_PWR_REDUX_DVOLT_PRI            = 42;
        public const ushort REG_IDX__43__CFG_PWR_REDUX_SPEED_PRI            = 43;
        public const ushort REG_IDX__44__CFG_PWR_REDUX_DVOLT_SEC            = 44;
        public const ushort REG_IDX__45__CFG_PWR_REDUX_SPEED_SEC            = 45;
        public const ushort REG_IDX__46__CFG_BATT_DVOLT_THRES_4             = 46;
        public const ushort REG_IDX__47__CFG_BATT_DVOLT_THRES_3             = 47;
        public const ushort REG_IDX__48__CFG_BATT_DVOLT_THRES_2             = 48;
        public const ushort REG_IDX__49__CFG_BATT_DVOLT_THRES_1             = 49;
        public const ushort REG_IDX__50__CFG_BATT_DVOLT_THRES_ZERO          = 50;
        public const ushort REG_IDX__51__CFG_NON_OPER_MINS_BEFORE_LED_FLASH = 51;
        public const ushort REG_IDX__52__CFG_LED_BRIGHTNESS_SELECT          = 52;

        /// <summary>
        /// Config register indexes by the names the configuration screens use.
        /// </summary>
        public enum Reg : ushort {
            cfg_version             = REG_IDX__30__CFG_VERSION,
            cfg_speedMin            = REG_IDX__31__CFG_TARGET_SPEED_MIN,
            cfg_speedMax            = REG_IDX__32__CFG_TARGET_SPEED_MAX,
            cfg_analogMin           = REG_IDX__33__CFG_ANALOG_CMD_MIN,
            cfg_analogMax           = REG_IDX__34__CFG_ANALOG_CMD_MAX,
            cfg_pwmMin              = REG_IDX__35__CFG_PWM_CMD_MIN,
            cfg_pwmMax              = REG_IDX__36__CFG_PWM_CMD_MAX,
            cfg_pwmEn               = REG_IDX__37__CFG_ENABLE_THRES,
            cfg_rampRate            = REG_IDX__39__CFG_RAMP_RATE,
            cfg_handleStyle         = REG_IDX__41__CFG_INPUT_STYLE,
            cfg_batPrimVolt         = REG_IDX__42__CFG_PWR_REDUX_DVOLT_PRI,
            cfg_batPrim             = REG_IDX__43__CFG_PWR_REDUX_SPEED_PRI,
            cfg_batSecVolt          = REG_IDX__44__CFG_PWR_REDUX_DVOLT_SEC,
            cfg_batSec              = REG_IDX__45__CFG_PWR_REDUX_SPEED_SEC,
            cfg_nonOpWarnTimeout    = REG_IDX__51__CFG_NON_OPER_MINS_BEFORE_LED_FLASH,
            cfg_ledBrightness       = REG_IDX__52__CFG_LED_BRIGHTNESS_SELECT,
        }

        public const ushort REG_IDX__LASTREG = 69;  // idx. NOT A REG FILE INDEX!!!

        /// <summary>
        /// 30 + 40 = 70, so the config block reaches exactly to SIZEOF_REG_FILE.
        /// R_buildPac_WriteConfigRegSet sends this many values.
        /// </summary>
        public const ushort NUM_CONFIG_REGS = 40;  // NOT A REG FILE INDEX!!!

        public const ushort REG_TYPE_01_HOST_CMD1__I2C_EEPROM_TEST1                 = 20;
        public const ushort REG_TYPE_01_HOST_CMD1__IMC_WRITE_BAUD_RATE_DETECT       = 64;
        public const ushort REG_TYPE_01_HOST_CMD1__IMC_WRITE_REG                    = 128;
        public const ushort REG_TYPE_01_HOST_CMD1__IMC_READ_REG                     = 129;
        public const ushort REG_TYPE_01_HOST_CMD1__IMC_MOTOR_CONTROL_CMD            = 130;
        public const ushort REG_TYPE_01_HOST_CMD1__PROG_REGFILE_CONFIG_TO_FLASH     = 131;
        public const ushort REG_TYPE_01_HOST_CMD1__UPDATE_REGFILE_CONFIG_TO_FW_DEFAULTS     = 132;
        public const ushort REG_TYPE_01_HOST_CMD1__UPDATE_REGFILE_CONFIG_TO_FW_DEFAULTS_AND_SAVE_TO_FLASH     = 133;
        

        /// <summary>
        /// These codes are reported through the except argument of R_handleIncoming. SHORT means
        /// more bytes are needed and leaves the partial packet in place. Every other nonzero code
        /// clears the input before returning.
        /// </summary>
        public const ushort RECV_EXCEPTION__NONE        = 0;
        public const ushort RECV_EXCEPTION__NO_SYNC     = 1;
        public const ushort RECV_EXCEPTION__CHECKSUM    = 2;
        public const ushort RECV_EXCEPTION__VERIFY      = 3;
        public const ushort RECV_EXCEPTION__SHORT       = 4;
        public const ushort RECV_EXCEPTION__LENGTH      = 5;
        public const ushort RECV_EXCEPTION__OVERRUN     = 7;

        /// <summary>
        /// This is four times GEN_PAC_MAX_LENGTH, so a maximum-size packet fits along with bytes
        /// that arrive after it in the same batch.
        /// </summary>
        public const int RX_BUF_LEN = 2000;

        /// <summary>
        /// Received bytes are held here until a complete packet is parsed. Index 0 is always
        /// treated as the candidate sync byte.
        /// </summary>
        private volatile static byte[] rxBuf = new byte[RX_BUF_LEN];
        private static volatile ushort rxLen;
        /// <summary>
        /// Counts the bytes held in rxBuf and is the next write position. rxLen is set only after a
        /// whole packet has arrived.
        /// </summary>
        private static volatile int rxBufIdx = 0;

        /// <summary>
        /// Must run before any register or page response is processed, because R_processIncoming
        /// writes into both arrays unconditionally.
        /// </summary>
        public static void Init() {
            regFile = new int[SIZEOF_REG_FILE];
            flashReadPageResponse = new byte[FLASH_PAGE_NUM_BYTES];

            for (int i = 0; i < SIZEOF_REG_FILE; i++) {
                regFile[i] = 0;
            }
            for (int i = 0; i < FLASH_PAGE_NUM_BYTES; i++) {
                flashReadPageResponse[i] = 0;
            }
        }


        // RECEIVE HANDLER AND ASSOCIATED METHODS
        public static void R_clearInput() {
            // Only the counters are reset; the old bytes remain in rxBuf and are overwritten as
            // rxBufIdx restarts at 0. RHI_pacLen is reset later, by the sync step, whenever
            // RHI_byteCount is 0.
            RHI_byteCount = 0;
            rxBufIdx = 0;
            rxLen = 0;
        }

        /// <summary>
        /// Returns true only when a complete, checksum-valid packet starting with the sync byte has
        /// been dispatched. It returns false with SHORT while a packet is still arriving; the
        /// caller keeps calling with new bytes and state carries over between calls. All other
        /// failures drop everything received so far. The queue is drained on every call, even when
        /// the call fails.
        /// </summary>
        public static bool R_handleIncoming(ref Queue<byte> byteQ, ref ushort except) {
            except = RECV_EXCEPTION__NONE;
            // Move all bytes from byte queue to exclusive reception buffer
            while (byteQ.Count != 0) {
                // Once the buffer is full, the rest of the queue is still dequeued so it cannot
                // grow, but the whole batch is then discarded as an overrun.
                if (rxBufIdx < RX_BUF_LEN) {
                    rxBuf[rxBufIdx++] = byteQ.Dequeue();
                }
                else {
                    byteQ.Dequeue(); // just consume char, don't care what it is for now.
                    except = RECV_EXCEPTION__OVERRUN;
                }
            }
            // After an overrun, the bytes that did fit are dropped too, and receiving restarts
            // from the next call.
            if (except != RECV_EXCEPTION__NONE) {
                R_clearInput();
                return false;
            }

            // start of packet reception. If not established, move on to next search
            if (RHI_byteCount == 0) {
                // A fresh packet search also forgets any earlier length so that it is parsed again
                // below.
                RHI_pacLen = 0;
                // Only index 0 is examined; there is no scan forward for a later sync byte. A
                // batch that does not start with 0xAA is dropped whole.
                byte c = rxBuf[RHI_byteCount];
                if (c == PAC_SYNC_CHAR) {
                    RHI_byteCount = 1;  // RHI_byteCount is incremented to 1, meaning the sync char is recognized, and the next char to be received is the second (index: 1) char
                }
                else {
                    R_clearInput();
                }
                // Either branch above leaves RHI_byteCount at 1 (sync accepted) or 0. The 0 case
                // is reported as NO_SYNC.
                if (RHI_byteCount == 0) {
                    except = RECV_EXCEPTION__NO_SYNC;
                    R_clearInput();
                    return false;
                }
            }


            if (RHI_pacLen == 0) {  // acquire length if exists and if received
                // Sync and both length bytes must have arrived, so at least three bytes; the high
                // byte at index 2 is read below.
                if (rxBufIdx < GEN_PAC_OFS__LENGTH + 2) {  // didnt yet receive the length field. must wait...
                    // Returns without clearing, so the next call appends to rxBuf and reaches this
                    // check again.
                    except = RECV_EXCEPTION__SHORT;
                    return false;
                }

                // The low byte comes first. For example, LenL 0x58 and LenH 0x00 give 88, the size
                // of a READ_REG_SET_RESP.
                RHI_pacLen = rxBuf[GEN_PAC_OFS__LENGTH];
                RHI_pacLen += (ushort)(rxBuf[GEN_PAC_OFS__LENGTH + 1] << 8);

                // Lengths below 6 cannot hold a header plus checksum, and lengths above 500 are
                // rejected as implausible. Either way the buffered bytes are dropped.
                if (RHI_pacLen < GEN_PAC_MIN_LENGTH || RHI_pacLen > GEN_PAC_MAX_LENGTH) {
                    except = RECV_EXCEPTION__LENGTH;
                    R_clearInput();
                    return false;
                }
            }

            // if haven't received the full packet yet, wait for more.
            if (rxBufIdx < RHI_pacLen) {
                except = RECV_EXCEPTION__SHORT;
                return false;
            }



            // From here on, checksum and parsing use only the first rxLen bytes; any later bytes
            // already in rxBuf are not examined and are cleared at the end.
            rxLen = RHI_pacLen;

            // Compare checksum.
            if (!R_verifyChecksum(rxBuf, rxLen)) {
                except = RECV_EXCEPTION__CHECKSUM;
                R_clearInput();
                return false;
            }

            // verify incoming: make sense? sync ok, make sure length is at least minimum, verify checksum
            //              If not, clear input. 
            if (!R_verifyIncoming(rxBuf, rxLen, ref except) || except != RECV_EXCEPTION__NONE) {
                R_clearInput();
                return false;
            }

            
            // This runs after checksum and sync have passed but before dispatch, so a packet of an
            // unhandled type still counts as a received response.
            InterfaceFT260.FT260_Hdlr.report_responseReceived();

            // process packet: properly? Done. shouldn't actually fail right now... but maybe it would.
            //              if not, clear input.
            if (!R_processIncoming(rxBuf, rxLen)) {
                except = RECV_EXCEPTION__VERIFY;
                R_clearInput();
                return false;
            }

            // Finally, clear out all input.
            R_clearInput();

            // Success also clears the input, so every packet must arrive starting at rxBuf index 0
            // of a fresh batch.
            return true;
        }

        /// <summary>
        /// Only the sync byte is checked here; the length range and checksum have already been
        /// checked by R_handleIncoming.
        /// </summary>
        private static bool R_verifyIncoming(byte[] buf, ushort len, ref ushort remoteExcept) {
            remoteExcept = RECV_EXCEPTION__NONE;
            if (buf[0] != PAC_SYNC_CHAR) {
                remoteExcept = RECV_EXCEPTION__NO_SYNC;
                return false;
            }

            return true;
        }


        /// <summary>
        /// Callers pass a length of at least GEN_PAC_MIN_LENGTH (6), so the len - 2 and len - 1
        /// indexes stay in range.
        /// </summary>
        private static bool R_verifyChecksum(byte[] buf, ushort len) {
            if (len == 0) return false;

            // The stored checksum is little-endian in the last two bytes. For a 6-byte packet AA
            // 06 00 00 B0 00, given = 0x00B0 and the computed sum 0xAA+0x06+0x00+0x00 = 0xB0
            // matches.
            ushort givenChecksum = (ushort)((buf[len - 1] << 8) + buf[len - 2]);
            ushort checksum = R_calcChecksum(buf, (ushort)(len - GEN_PAC_SIZE__FOOTER));
            return (givenChecksum == checksum) ? true : false;
        }


        /// <summary>
        /// Plain byte sum over buf[0..len-1], including the sync and length bytes. The ushort
        /// accumulator wraps modulo 65536 in C#'s default unchecked context. R_buildOutgoing and
        /// R_verifyChecksum both use it, so the two sides agree.
        /// </summary>
        private static ushort R_calcChecksum(byte[] buf, ushort len) {
            ushort chk=0;
            for (ushort i = 0; i < len; i++) {
                chk += buf[i];
            }
            return chk;
        }



        /// <summary>
        /// Dispatches on the type byte at offset 3. Data fields start at offset 4 and are
        /// little-endian 16-bit values. Register indexes at or above SIZEOF_REG_FILE are ignored
        /// rather than written.
        /// </summary>
        private static bool R_processIncoming(byte[] rxBuf, ushort rxLen) {
            ushort pacType = rxBuf[GEN_PAC_OFS__TYPE];

            switch (pacType) {
                case GEN_PAC_TYPE__FIRMWARE_RESET: { 
                    break;
                }

                case GEN_PAC_TYPE__READ_REG_RESP: { 
                    ushort regIdx, regVal;
                    int D = GEN_PAC_OFS__BASE_FOR_DATA;
                    // C# evaluates operands left to right, so the first D++ reads the low byte at
                    // offset 4 and the second reads the high byte at offset 5; the value then
                    // comes from offsets 6 and 7.
                    regIdx = (ushort)(rxBuf[D++] +(rxBuf[D++]<<8));
                    regVal = (ushort)(rxBuf[D++] + (rxBuf[D++] << 8));
                    if (regIdx < SIZEOF_REG_FILE) {
                        regFile[regIdx] = regVal;
                    }
                    break;
                }

                case GEN_PAC_TYPE__WRITE_REG_RESP: { 
                    break;
                }

                // Four index/value pairs of 4 bytes each occupy offsets 4 through 19. The layout
                // matches GEN_PAC_LEN__READ_4REGS_RESP = 4 + 16 + 2 = 22.
                case GEN_PAC_TYPE__READ_4REGS_RESP: {
                    ushort[] regIdx = new ushort[GEN_PAC_SIZE__NUM_REGS_IN_4REGS], regVal=new ushort[GEN_PAC_SIZE__NUM_REGS_IN_4REGS];
                    int D;
                    int i = 0;
                    for (D=GEN_PAC_OFS__BASE_FOR_DATA;D< (GEN_PAC_OFS__BASE_FOR_DATA+ (GEN_PAC_SIZE__REG_ADDRVAL_PAIR * GEN_PAC_SIZE__NUM_REGS_IN_4REGS)); D+=GEN_PAC_SIZE__REG_ADDRVAL_PAIR) {
                        regIdx[i] = (ushort)(rxBuf[D] + (rxBuf[D + 1] << 8));
                        regVal[i] = (ushort)(rxBuf[D + 2] + (rxBuf[D + 3] << 8));
                        if (regIdx[i] < SIZEOF_REG_FILE) {
                            regFile[regIdx[i]] = regVal[i];
                        }
                        i++;
                    }
                    break;
                }

                case GEN_PAC_TYPE__WRITE_4REGS_RESP: { 

                    break;
                }



                // NOTE: ReadRegSet, and WriteConfigRegSet operate on different sets of registers: OperRegs are the first 30 regs only, and ConfigRegs are
                // the 31st through 70th only.
                case GEN_PAC_TYPE__READ_REG_SET_RESP: {  

                    // The set id is the low byte at offset 4. The 40 values start two bytes later,
                    // at offset 6.
                    ushort id = rxBuf[GEN_PAC_OFS__BASE_FOR_DATA + GEN_PAC_OFS__READ_REG_SET_RESP__ID];
                    ushort regOfs = 0;
                    if (id == GEN_PAC_INFO__READ_REG_SET__ID_OPER) {
                        regOfs = 0;
                    } else if (id == GEN_PAC_INFO__READ_REG_SET__ID_CONFIG) {
                        regOfs = CONFIG_REGS__START_OF_BLOCK;
                    }

                    // Write the values to the register file
                    ushort regVal;
                    // This reads 40 values, each 2 bytes, from offsets 6 to 85. The checksum
                    // follows at 86 and 87, for 88 bytes in total.
                    for (int D = GEN_PAC_OFS__BASE_FOR_DATA + GEN_PAC_OFS__READ_REG_SET_RESP__VALUES; D < (GEN_PAC_OFS__BASE_FOR_DATA + GEN_PAC_OFS__READ_REG_SET_RESP__VALUES + GEN_PAC_SIZE__NUM_REGS_IN_REG_SET * GEN_PAC_SIZE__REG_ADDR_OR_VAL); D += GEN_PAC_SIZE__REG_ADDR_OR_VAL) {
                        regVal = (ushort)(rxBuf[D + 0] + (rxBuf[D + 1] << 8));
                        if (regOfs < SIZEOF_REG_FILE) {
                            regFile[regOfs] = regVal;
                        }
                        regOfs += 1;
                        // The operational set stops after index 29, so only its first 30 values
                        // are stored. The config set starts at 30 and fills 30 through 69.
                        if (id == GEN_PAC_INFO__READ_REG_SET__ID_OPER && regOfs >= CONFIG_REGS__START_OF_BLOCK) {
                            break;
                        }
                    }


                    // Signal to GUI driver that config data has arrived!
                    if (id == GEN_PAC_INFO__READ_REG_SET__ID_CONFIG) {
                        // This flag is only ever set here; clearing it is left to whoever reads
                        // it.
                        flag_incomingConfigHasArrived = true;
                    }
                    break;
                }

                case GEN_PAC_TYPE__FLASH_PAGE_READ_RESP: { 
                    for (int i=0;i<FLASH_PAGE_NUM_BYTES;i++) {
                        // Page bytes start at offset 6 (BASE_FOR_DATA + 2) because the page index
                        // takes offsets 4 and 5. The copy runs for every page read response.
                        flashReadPageResponse[i] = rxBuf[6 + i];
                    }
                    ushort pageIdx = (ushort)((rxBuf[GEN_PAC_OFS__BASE_FOR_DATA+1] << 8) + rxBuf[GEN_PAC_OFS__BASE_FOR_DATA]);
                    // Page 4095 (FLASH_NB_OF_PAGES - 1) is FLASH_PAGE__FW_META_DATA; only that
                    // page raises the firmware-info flag.
                    if (pageIdx == FLASH_PAGE__FW_META_DATA) {
                        flag_incomingFirmwareInfoHasArrived = true;
                    }
                    break;
                }

                case GEN_PAC_TYPE__FLASH_PAGE_WRITE_RESP: { 
                    // the only page write BootLdr sends is the descriptor
                    BootLdr.update_on_response(BootLdr.RESPONSE_TYPE__DESCRIPTOR, 0);
                    break;
                }

                case GEN_PAC_TYPE__FLASH_PAGE_ERASE_RESP: {
                    break;
                }

                case GEN_PAC_TYPE__FLASH_ROW_BUF_LOAD_RESP: { 
                    // Row-buffer load and write responses carry no data used here, so BootLdr is
                    // notified with a value of 0.
                    BootLdr.update_on_response(BootLdr.RESPONSE_TYPE__ROW_BUF_LOAD, 0);
                    break;
                }


                case GEN_PAC_TYPE__FLASH_ROW_BUF_WRITE_RESP: { 
                    BootLdr.update_on_response(BootLdr.RESPONSE_TYPE__ROW_BUF_WRITE, 0);
                    break;
                }

                case GEN_PAC_TYPE__FLASH_ROW_CHECKSUM_RESP: { // for the BootLdrDriver.. 
                    // The low byte is at offset 4 and the high byte at offset 5. The value is
                    // forwarded to BootLdr on every checksum response.
                    ushort checksum = (ushort)(rxBuf[GEN_PAC_OFS__BASE_FOR_DATA + 0] + (rxBuf[GEN_PAC_OFS__BASE_FOR_DATA + 1] << 8 ));
                    BootLdr.update_on_response(BootLdr.RESPONSE_TYPE__ROW_CHECKSUM, checksum);
                    // A value of 2 is the only state that captures the checksum. The handler then
                    // moves it to 1, so code that sets 2 before requesting can wait for 1 and read
                    // the stored checksum.
                    if (flagByte__incomingVerifyExistingChecksum == 2) {
                        flagByte__incomingVerifyExistingChecksum_response_checksum = checksum;
                        flagByte__incomingVerifyExistingChecksum = 1;
                    }
                    break;
                }

                case GEN_PAC_TYPE__IMC_PARAM__CMD_RESP: {
                    ImcParameters.IMCparams.update_on_response(ImcParameters.IMCparams.RESPONSE_TYPE__CMD);
                    break;
                }

                case GEN_PAC_TYPE__IMC_PARAM__ROW_BUF_WRITE_RESP: {
                    ImcParameters.IMCparams.update_on_response(ImcParameters.IMCparams.RESPONSE_TYPE__ROW_BUF_WRITE);
                    break;
                }

                case GEN_PAC_TYPE__BIG: {
                    if (rxBuf[GEN_PAC_OFS__BASE_FOR_DATA] == GEN_PAC_TYPE__ACK) {   //warning: assumption is that only ack will arrive as data in the pac
                        BootLdr.update_on_response(BootLdr.RESPONSE_TYPE__PING_RESPONSE, 0);
                    }
                    break;
                }

                case GEN_PAC_TYPE__ACK: {
                    break;
                }
                // Unknown types fall through here and the method still returns true.
                default: break;
            }

            return true;
        }



        // packet building and sending methods
        public static void R_buildOutgoing(byte[] txBuf, ref ushort txLen) {
            // Callers must have set the type, data and txLen first, because the checksum covers
            // every byte before the last two.
            txBuf[GEN_PAC_OFS__LENGTH] = (byte)(txLen & 0xFF);
            txBuf[GEN_PAC_OFS__LENGTH + 1] = (byte)((txLen >> 8) & 0xFF);
            txBuf[GEN_PAC_OFS__SYNC] = PAC_SYNC_CHAR;

            // Compute checksum last since it depends on all bytes in packet to be set!!! The last bytes of the buffer will be overwritten (if there are bytes there)
            int chk = R_calcChecksum(txBuf, (ushort)(txLen - GEN_PAC_SIZE__FOOTER));
            // The checksum goes in the last two bytes of txLen, low byte first. For a
            // FIRMWARE_RESET (txLen 6) the buffer becomes AA 06 00 00 B0 00.
            txBuf[txLen - 2] = (byte)(chk & 0xFF);
            txBuf[txLen - 1] = (byte)((chk >> 8) & 0xFF);
            // Logs every packet built, showing its type and total length.
            System.Console.WriteLine("* Pac Built: type={0:D}, len={1:D}", txBuf[GEN_PAC_OFS__TYPE], txLen);
        }

        /// <summary>
        /// 4 pages of 64 bytes make one 256-byte row.
        /// </summary>
        public const ushort FLASH_NUM_PAGES_PER_ROW = 4;
        public const ushort FLASH_PAGE_NUM_BYTES = 64;
        public const ushort FLASH_ROW_NUM_BYTES = 256;
        /// <summary>
        /// Packet is 8 bytes: the header, a 2-byte register address and the checksum.
        /// </summary>
        public static void R_buildPac_ReadReg(ushort regAddr, byte[] txBuf, ref ushort txLen) {
            txBuf[GEN_PAC_OFS__TYPE] = GEN_PAC_TYPE__READ_REG_REQ;
            txLen = GEN_PAC_LEN__READ_REG_REQ;
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 0] = (byte)(regAddr & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 1] = (byte)((regAddr >> 8) & 0xFF);

            R_buildOutgoing(txBuf, ref txLen);
        }

        /// <summary>
        /// Packet is 10 bytes: the header, a 2-byte address, a 2-byte value and the checksum.
        /// </summary>
        public static void R_buildPac_WriteReg(ushort regAddr, ushort regVal, byte[] txBuf, ref ushort txLen) {

            txBuf[GEN_PAC_OFS__TYPE] = GEN_PAC_TYPE__WRITE_REG_REQ;
            txLen = GEN_PAC_LEN__WRITE_REG_REQ;
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 0] = (byte)(regAddr & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 1] = (byte)((regAddr >> 8) & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 2] = (byte)(regVal & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 3] = (byte)((regVal >> 8) & 0xFF);

            R_buildOutgoing(txBuf, ref txLen);
        }

        /// <summary>
        /// regAddr must hold at least four entries. The four addresses fill offsets 4 to 11, for 14
        /// bytes in total.
        /// </summary>
        public static void R_buildPac_Read4Regs(ushort[] regAddr, byte[] txBuf, ref ushort txLen) {
            txBuf[GEN_PAC_OFS__TYPE] = GEN_PAC_TYPE__READ_4REGS_REQ;
            txLen = GEN_PAC_LEN__READ_4REGS_REQ;
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 0] = (byte)(regAddr[0] & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 1] = (byte)((regAddr[0] >> 8) & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 2] = (byte)(regAddr[1] & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 3] = (byte)((regAddr[1] >> 8) & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 4] = (byte)(regAddr[2] & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 5] = (byte)((regAddr[2] >> 8) & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 6] = (byte)(regAddr[3] & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 7] = (byte)((regAddr[3] >> 8) & 0xFF);
            R_buildOutgoing(txBuf, ref txLen);
        }


        /// <summary>
        /// Address and value pairs are interleaved, 4 bytes per register, at offsets 4 to 19, for
        /// 22 bytes in total. Both arrays need at least four entries.
        /// </summary>
        public static void R_buildPac_Write4Regs(ushort[] regAddr, ushort[] regVal, byte[] txBuf, ref ushort txLen) {
            txBuf[GEN_PAC_OFS__TYPE] = GEN_PAC_TYPE__WRITE_4REGS_REQ;
            txLen = GEN_PAC_LEN__WRITE_4REGS_REQ;
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 0] = (byte)(regAddr[0] & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 1] = (byte)((regAddr[0] >> 8) & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 2] = (byte)(regVal[0] & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 3] = (byte)((regVal[0] >> 8) & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 4] = (byte)(regAddr[1] & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 5] = (byte)((regAddr[1] >> 8) & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 6] = (byte)(regVal[1] & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 7] = (byte)((regVal[1] >> 8) & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 8] = (byte)(regAddr[2] & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 9] = (byte)((regAddr[2] >> 8) & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 10] = (byte)(regVal[2] & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 11] = (byte)((regVal[2] >> 8) & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 12] = (byte)(regAddr[3] & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 13] = (byte)((regAddr[3] >> 8) & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 14] = (byte)(regVal[3] & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 15] = (byte)((regVal[3] >> 8) & 0xFF);
            R_buildOutgoing(txBuf, ref txLen);
        }


        /// <summary>
        /// The set id is sent as a 16-bit field whose high byte is always 0, so only the low byte
        /// of id reaches the firmware.
        /// </summary>
        public static void R_buildPac_ReadRegSet(ushort id, byte[] txBuf, ref ushort txLen) {
            txBuf[GEN_PAC_OFS__TYPE] = GEN_PAC_TYPE__READ_REG_SET_REQ;
            txLen = GEN_PAC_LEN__READ_REG_SET_REQ;
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 0] = (byte)(id & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 1] = 0;

            R_buildOutgoing(txBuf, ref txLen);
        }

        /// <summary>
        /// Sends regFile[30..69] as 40 little-endian words at offsets 4 to 83, for 86 bytes in
        /// total. Only the low 16 bits of each int entry are sent.
        /// </summary>
        public static void R_buildPac_WriteConfigRegSet(byte[] txBuf, ref ushort txLen) {
            txBuf[GEN_PAC_OFS__TYPE] = GEN_PAC_TYPE__WRITE_CONFIGREGS_REQ;
            txLen = GEN_PAC_LEN__WRITE_CONFIGREGS_REQ;
            for (ushort i = 0; i < NUM_CONFIG_REGS; i++) {
                txBuf[GEN_PAC_OFS__BASE_FOR_DATA + (i << 1)] = (byte)regFile[CONFIG_REGS__START_OF_BLOCK + i];
                txBuf[GEN_PAC_OFS__BASE_FOR_DATA + (i << 1) + 1] = (byte)(regFile[CONFIG_REGS__START_OF_BLOCK + i] >> 8);
            }

            R_buildOutgoing(txBuf, ref txLen);
        }





        /// <summary>
        /// 0x1000 is 4096 pages, so the last page index is 4095.
        /// </summary>
        public const ushort FLASH_NB_OF_PAGES = 0x00001000;
        public const ushort FLASH_PAGE__FW_META_DATA = FLASH_NB_OF_PAGES - 1;

        /// <summary>
        /// Packet is 8 bytes: the header, a 2-byte page index and the checksum.
        /// </summary>
        public static void R_buildPac_FlashPageReadReq(ushort pageSel, byte[] txBuf, ref ushort txLen) {
            txBuf[GEN_PAC_OFS__TYPE] = GEN_PAC_TYPE__FLASH_PAGE_READ_REQ;
            txLen = GEN_PAC_LEN__FLASH_PAGE_READ_REQ;
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 0] = (byte)(pageSel & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 1] = (byte)((pageSel >> 8) & 0xFF);
            R_buildOutgoing(txBuf, ref txLen);
        }

        public const ushort IMC_PARAM__PAGE_NUM_BYTES = 64;
        public const ushort IMC_PARAM__ROWS_PER_PAGE = FLASH_NUM_PAGES_PER_ROW;
        /// <summary>
        /// The page index is followed by 64 data bytes, so writeVals must hold at least 64 bytes.
        /// The total is 4 + 2 + 64 + 2 = 72.
        /// </summary>
        public static void R_buildPac_FlashPageWriteReq(ushort pageSel, byte[] writeVals, byte[] txBuf, ref ushort txLen) {
            txBuf[GEN_PAC_OFS__TYPE] = GEN_PAC_TYPE__FLASH_PAGE_WRITE_REQ;
            txLen = GEN_PAC_LEN__FLASH_PAGE_WRITE_REQ;
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 0] = (byte)(pageSel & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 1] = (byte)((pageSel >> 8) & 0xFF);
            for (byte i=0; i<FLASH_PAGE_NUM_BYTES;i++) {
                txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 2 + i] = writeVals[i];
            }

            R_buildOutgoing(txBuf, ref txLen);
        }

        /// <summary>
        /// Same 8-byte layout as a page read request; only the type byte differs.
        /// </summary>
        public static void R_buildPac_FlashPageEraseReq(ushort pageSel, byte[] txBuf, ref ushort txLen) {
            txBuf[GEN_PAC_OFS__TYPE] = GEN_PAC_TYPE__FLASH_PAGE_ERASE_REQ;
            txLen = GEN_PAC_LEN__FLASH_PAGE_ERASE_REQ;
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 0] = (byte)(pageSel & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 1] = (byte)((pageSel >> 8) & 0xFF);
            R_buildOutgoing(txBuf, ref txLen);
        }

        /// <summary>
        /// Same 72-byte layout as a page write, with a different type byte.
        /// </summary>
        public static void R_buildPac_FlashRowBufLoadReq(ushort pageIdx, byte[] writeVals, byte[] txBuf, ref ushort txLen) {
            txBuf[GEN_PAC_OFS__TYPE] = GEN_PAC_TYPE__FLASH_ROW_BUF_LOAD_REQ;
            txLen = GEN_PAC_LEN__FLASH_ROW_BUF_LOAD_REQ;
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 0] = (byte)(pageIdx & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 1] = (byte)((pageIdx >> 8) & 0xFF);
            for (byte i = 0; i < FLASH_PAGE_NUM_BYTES; i++) {
                txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 2 + i] = writeVals[i];
            }

            R_buildOutgoing(txBuf, ref txLen);
        }

        /// <summary>
        /// Packet is 8 bytes, carrying only the row index.
        /// </summary>
        public static void R_buildPac_FlashRowBufWriteReq(ushort rowSel, byte[] txBuf, ref ushort txLen) {
            // Note this request effectively erases the rowSel row as well before writing.
            txBuf[GEN_PAC_OFS__TYPE] = GEN_PAC_TYPE__FLASH_ROW_BUF_WRITE_REQ;
            txLen = GEN_PAC_LEN__FLASH_ROW_BUF_WRITE_REQ;
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 0] = (byte)(rowSel & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 1] = (byte)((rowSel >> 8) & 0xFF);
            R_buildOutgoing(txBuf, ref txLen);
        }

        /// <summary>
        /// Packet is 10 bytes: starting row and row count, each 16-bit little-endian.
        /// </summary>
        public static void R_buildPac_FlashRowChecksumReq(ushort rowSel, ushort numRows, byte[] txBuf, ref ushort txLen) {
            txBuf[GEN_PAC_OFS__TYPE] = GEN_PAC_TYPE__FLASH_ROW_CHECKSUM_REQ;
            txLen = GEN_PAC_LEN__FLASH_ROW_CHECKSUM_REQ;
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 0] = (byte)(rowSel & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 1] = (byte)((rowSel >> 8) & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 2] = (byte)(numRows & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 3] = (byte)((numRows >> 8) & 0xFF);
            R_buildOutgoing(txBuf, ref txLen);
        }

        public const ushort GEN_PAC_IMC_PARAM__CMD_SWITCH_TO_PROG     = 1;
        public const ushort GEN_PAC_IMC_PARAM__CMD_CONNECT            = 2;
        public const ushort GEN_PAC_IMC_PARAM__CMD_VERIFY_MCE         = 3;
        public const ushort GEN_PAC_IMC_PARAM__CMD_CHANGE_TO_CONFIG   = 4;
        public const ushort GEN_PAC_IMC_PARAM__CMD_ERASE_CONFIG_BLOCK = 5;
        public const ushort GEN_PAC_IMC_PARAM__CMD_START_DOWNLOAD     = 6;
        public const ushort GEN_PAC_IMC_PARAM__CMD_CHECK_DOWNLOAD     = 7;
        public const ushort GEN_PAC_IMC_PARAM__CMD_SWITCH_BACK_TO_USER= 8;
        /// <summary>
        /// This builder takes no buffer argument and writes into the shared static txBuf, so the
        /// caller sends PG_Hdlr.txBuf. The 10-byte packet carries cmd then param1.
        /// </summary>
        public static void R_buildPac_ImcParam_CmdReq(ushort cmd, ushort param1, ref ushort txLen) {
            txBuf[GEN_PAC_OFS__TYPE] = GEN_PAC_TYPE__IMC_PARAM__CMD_REQ;
            txLen = GEN_PAC_LEN__IMC_PARAM__CMD_REQ;
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 0] = (byte)(cmd & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 1] = (byte)((cmd >> 8) & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 2] = (byte)(param1 & 0xFF);
            txBuf[GEN_PAC_OFS__BASE_FOR_DATA + 3] = (byte)((param1 >> 8) & 0xFF);
            R_buildOutgoing(txBuf, ref txLen);
        }

        /// <summary>
        /// The 64 bytes start directly at offset 4, with no index field, for a total of 4 + 64 + 2
        /// = 70.
        /// </summary>
        public static void R_buildPac_ImcParam_RowBufWriteReq(byte[] writeVals, byte[] txBuf, ref ushort txLen) {
            txBuf[GEN_PAC_OFS__TYPE] = GEN_PAC_TYPE__IMC_PARAM__ROW_BUF_WRITE_REQ;
            txLen = GEN_PAC_LEN__IMC_PARAM__ROW_BUF_WRITE_REQ;
            for (byte i = 0; i < IMC_PARAM__PAGE_NUM_BYTES; i++) {
                txBuf[GEN_PAC_OFS__BASE_FOR_DATA + i] = writeVals[i];
            }

            R_buildOutgoing(txBuf, ref txLen);
        }

        /// <summary>
        /// Sized to GEN_PAC_MAX_LENGTH (500), which is larger than any packet built here; the
        /// largest is the 96-byte BIG packet.
        /// </summary>
        public static byte[] txBuf = new byte[GEN_PAC_MAX_LENGTH];

        /// <summary>
        /// Data bytes 0 to 89 hold their own index (0, 1, ... 89), giving 4 + 90 + 2 = 96 bytes.
        /// </summary>
        public static void R_buildPac_BigPac(byte[] txBuf, ref ushort txLen) {
            txBuf[GEN_PAC_OFS__TYPE] = GEN_PAC_TYPE__BIG;
            txLen = GEN_PAC_LEN__BIG;
            for (ushort i = 0; i < BODY_SIZE_BIG_PAC; i++) {
                txBuf[GEN_PAC_OFS__BASE_FOR_DATA + i] = (byte)(i);
            }
            R_buildOutgoing(txBuf, ref txLen);
        }

        /// <summary>
        /// The smallest packet: a header and checksum with no data, 6 bytes in total.
        /// </summary>
        public static void R_buildPac_ResetFW(byte[] txBuf, ref ushort txLen) {
            txBuf[GEN_PAC_OFS__TYPE] = GEN_PAC_TYPE__FIRMWARE_RESET;
            txLen = GEN_PAC_LEN__FIRMWARE_RESET;

            R_buildOutgoing(txBuf, ref txLen);
        }

        // ----------------------------------------------
        // PROTOCOL DEFINES HERE...

        // GENERAL PACKET DESCRIPTION:
        // The hardware/firmware (and software) uses a relatively straightforward packet system to communicate over serial/cable.
        public const byte PAC_SYNC_CHAR = 0xAA;

        //                  .-------------------------------INCLUDED IN LEN------------------------------.
        // +-----------------------------------------------+--------------------------------------------+/|
        //  <-SYNC/HDR-><-------------LEN-------------><--> <----------------BODY---------------><-CHK-> <-pot. pad->
        //  +------+------+---------+--------+--------+-----+--------+---------+~~~~~~~~+--------+--------+-+~~~~~~~~~~+
        //  | xAA  | LenL | LenH    | TYPE   | DATA0  | ... | DATAn  | CHK_lsb |        | CHK_msb|        |/|          | Host -> FW
        //  +------+------+---------+--------+--------+-----+--------+---------+~~~~~~~~+--------+--------+-+~~~~~~~~~~+
        //  +------+------+---------+--------+--------+-----+--------+---------+~~~~~~~~+--------+--------+-+~~~~~~~~~~+
        //  | xAA  | LenL | LenH    | TYPE   | DATA0  | ... | DATAn  | CHK_lsb |        | CHK_msb|        | | potential| FW -> Host
        //  +------+------+---------+--------+--------+-----+--------+---------+~~~~~~~~+--------+--------+-+~~~~~~~~~~+
        //    Length = (SYNC) + (LEN field) + (TYPE field) + (1-byte data) x n + (CHK field) = 4 + n + 2
        //   Here, LenL is the low-order byte of the length, and LenH is the high-order byte of the length.
        //   There is an anticipated minimum packet length.
        // GENERAL PACKET FROM HOST TO FIRMWARE

        public const byte GEN_PAC_SIZE__HDR = 0x04;
        /// <summary>
        /// Two checksum bytes end every packet and are counted in the length field.
        /// </summary>
        public const byte GEN_PAC_SIZE__FOOTER = 0x02;
        public const ushort GEN_PAC_SIZE__REG_ADDR_OR_VAL = 2;
        public const ushort GEN_PAC_SIZE__NUM_REGS_IN_REG_SET = 40;
        public const ushort BODY_SIZE_BIG_PAC = 90;
        /// <summary>
        /// One address plus one value gives 4 bytes per register pair.
        /// </summary>
        public const ushort GEN_PAC_SIZE__REG_ADDRVAL_PAIR = 2 * GEN_PAC_SIZE__REG_ADDR_OR_VAL;
        public const ushort GEN_PAC_SIZE__NUM_REGS_IN_4REGS = 4;

        /// <summary>
        /// Each response type in the pairs below is its request type plus one, for example 0x01 and
        /// 0x02, or 0x34 and 0x35.
        /// </summary>
        public const byte GEN_PAC_TYPE__FIRMWARE_RESET     = 0x00;
        public const byte GEN_PAC_TYPE__READ_REG_REQ       = 0x01;
        public const byte GEN_PAC_TYPE__READ_REG_RESP      = 0x02;
        public const byte GEN_PAC_TYPE__WRITE_REG_REQ      = 0x03;
        public const byte GEN_PAC_TYPE__WRITE_REG_RESP     = 0x04;
        public const byte GEN_PAC_TYPE__READ_4REGS_REQ     = 0x05;
        public const byte GEN_PAC_TYPE__READ_4REGS_RESP    = 0x06;
        public const byte GEN_PAC_TYPE__WRITE_4REGS_REQ    = 0x07;
        public const byte GEN_PAC_TYPE__WRITE_4REGS_RESP   = 0x08;
        public const byte GEN_PAC_TYPE__READ_REG_SET_REQ   = 0x09;
        public const byte GEN_PAC_TYPE__READ_REG_SET_RESP  = 0x0A;
        public const byte GEN_PAC_TYPE__WRITE_CONFIGREGS_REQ = 0x0B;

        public const byte GEN_PAC_TYPE__FLASH_PAGE_READ_REQ = 0x20;
        public const byte GEN_PAC_TYPE__FLASH_PAGE_READ_RESP = 0x21;
        public const byte GEN_PAC_TYPE__FLASH_PAGE_WRITE_REQ = 0x22;
        public const byte GEN_PAC_TYPE__FLASH_PAGE_WRITE_RESP = 0x23;
        public const byte GEN_PAC_TYPE__FLASH_PAGE_ERASE_REQ = 0x24;
        public const byte GEN_PAC_TYPE__FLASH_PAGE_ERASE_RESP = 0x25;
        public const byte GEN_PAC_TYPE__FLASH_ROW_BUF_LOAD_REQ = 0x30;
        public const byte GEN_PAC_TYPE__FLASH_ROW_BUF_LOAD_RESP = 0x31;
        public const byte GEN_PAC_TYPE__FLASH_ROW_BUF_WRITE_REQ = 0x32;
        public const byte GEN_PAC_TYPE__FLASH_ROW_BUF_WRITE_RESP = 0x33;
        public const byte GEN_PAC_TYPE__FLASH_ROW_CHECKSUM_REQ = 0x34;
        public const byte GEN_PAC_TYPE__FLASH_ROW_CHECKSUM_RESP = 0x35;
        public const byte GEN_PAC_TYPE__IMC_PARAM__CMD_REQ = 0x40;
        public const byte GEN_PAC_TYPE__IMC_PARAM__CMD_RESP = 0x41;
        public const byte GEN_PAC_TYPE__IMC_PARAM__ROW_BUF_WRITE_REQ = 0x42;
        public const byte GEN_PAC_TYPE__IMC_PARAM__ROW_BUF_WRITE_RESP = 0x43;
        public const byte GEN_PAC_TYPE__BIG = 0xFE;

        public const byte GEN_PAC_TYPE__ACK = 0xFF;

        /// <summary>
        /// 6 = GEN_PAC_SIZE__HDR (4) + GEN_PAC_SIZE__FOOTER (2); this is also GEN_PAC_MIN_LENGTH.
        /// </summary>
        public const ushort GEN_PAC_LEN__FIRMWARE_RESET     =       6;
        public const ushort GEN_PAC_LEN__READ_REG_REQ       =        GEN_PAC_SIZE__HDR + 1 * GEN_PAC_SIZE__REG_ADDR_OR_VAL + GEN_PAC_SIZE__FOOTER;
        public const ushort GEN_PAC_LEN__READ_REG_RESP      =        GEN_PAC_SIZE__HDR + 1 * GEN_PAC_SIZE__REG_ADDRVAL_PAIR + GEN_PAC_SIZE__FOOTER;
        public const ushort GEN_PAC_LEN__WRITE_REG_REQ      =        GEN_PAC_SIZE__HDR + 1 * GEN_PAC_SIZE__REG_ADDRVAL_PAIR + GEN_PAC_SIZE__FOOTER;
        public const ushort GEN_PAC_LEN__WRITE_REG_RESP     =        GEN_PAC_SIZE__HDR + 0 * GEN_PAC_SIZE__REG_ADDRVAL_PAIR + GEN_PAC_SIZE__FOOTER;
        public const ushort GEN_PAC_LEN__READ_4REGS_REQ     =        GEN_PAC_SIZE__HDR + 4 * GEN_PAC_SIZE__REG_ADDR_OR_VAL + GEN_PAC_SIZE__FOOTER;
        public const ushort GEN_PAC_LEN__READ_4REGS_RESP    =        GEN_PAC_SIZE__HDR + 4 * GEN_PAC_SIZE__REG_ADDRVAL_PAIR + GEN_PAC_SIZE__FOOTER;
        public const ushort GEN_PAC_LEN__WRITE_4REGS_REQ    =        GEN_PAC_SIZE__HDR + 4 * GEN_PAC_SIZE__REG_ADDRVAL_PAIR + GEN_PAC_SIZE__FOOTER;
        public const ushort GEN_PAC_LEN__WRITE_4REGS_RESP   =        GEN_PAC_SIZE__HDR + 0 * GEN_PAC_SIZE__REG_ADDRVAL_PAIR + GEN_PAC_SIZE__FOOTER;

        // note: the response to a read is generally a write of the same reg
        public const ushort GEN_PAC_LEN__READ_REG_SET_REQ   =        (ushort)(GEN_PAC_SIZE__HDR + 1 * GEN_PAC_SIZE__REG_ADDR_OR_VAL + GEN_PAC_SIZE__FOOTER);
        /// <summary>
        /// 4 + 2 (id) + 40 × 2 (values) + 2 = 88, which matches the offsets R_processIncoming
        /// reads.
        /// </summary>
        public const ushort GEN_PAC_LEN__READ_REG_SET_RESP  =        (ushort)(GEN_PAC_SIZE__HDR + 1 * GEN_PAC_SIZE__REG_ADDR_OR_VAL + GEN_PAC_SIZE__NUM_REGS_IN_REG_SET * GEN_PAC_SIZE__REG_ADDR_OR_VAL + GEN_PAC_SIZE__FOOTER);
        /// <summary>
        /// 4 + 40 × 2 + 2 = 86; this request carries no id field.
        /// </summary>
        public const ushort GEN_PAC_LEN__WRITE_CONFIGREGS_REQ =      (ushort)(GEN_PAC_SIZE__HDR + GEN_PAC_SIZE__NUM_REGS_IN_REG_SET * GEN_PAC_SIZE__REG_ADDR_OR_VAL + GEN_PAC_SIZE__FOOTER);

        /// <summary>
        /// 8 = 4 + 2 (page index) + 2.
        /// </summary>
        public const ushort GEN_PAC_LEN__FLASH_PAGE_READ_REQ = 8;
        public const ushort GEN_PAC_LEN__FLASH_PAGE_READ_RESP = GEN_PAC_SIZE__HDR + 2 + FLASH_PAGE_NUM_BYTES + GEN_PAC_SIZE__FOOTER;
        public const ushort GEN_PAC_LEN__FLASH_PAGE_WRITE_REQ = GEN_PAC_SIZE__HDR + 2 + FLASH_PAGE_NUM_BYTES + GEN_PAC_SIZE__FOOTER;
        public const ushort GEN_PAC_LEN__FLASH_PAGE_WRITE_RESP = GEN_PAC_LEN__ACK;
        public const ushort GEN_PAC_LEN__FLASH_PAGE_ERASE_REQ = 8;
        public const ushort GEN_PAC_LEN__FLASH_PAGE_ERASE_RESP = GEN_PAC_LEN__ACK;
        public const ushort GEN_PAC_LEN__FLASH_ROW_BUF_LOAD_REQ = GEN_PAC_LEN__FLASH_PAGE_WRITE_REQ;
        public const ushort GEN_PAC_LEN__FLASH_ROW_BUF_LOAD_RESP = GEN_PAC_LEN__ACK;
        public const ushort GEN_PAC_LEN__FLASH_ROW_BUF_WRITE_REQ = GEN_PAC_LEN__FLASH_PAGE_ERASE_REQ;
        public const ushort GEN_PAC_LEN__FLASH_ROW_BUF_WRITE_RESP = GEN_PAC_LEN__ACK;
        /// <summary>
        /// 10 = 4 + 2 (row) + 2 (row count) + 2; the response is 8 = 4 + 2 (checksum) + 2.
        /// </summary>
        public const ushort GEN_PAC_LEN__FLASH_ROW_CHECKSUM_REQ = 10;
        public const ushort GEN_PAC_LEN__FLASH_ROW_CHECKSUM_RESP = 8;
        public const ushort GEN_PAC_LEN__IMC_PARAM__CMD_REQ = 10;
        public const ushort GEN_PAC_LEN__IMC_PARAM__CMD_RESP = GEN_PAC_SIZE__HDR + GEN_PAC_SIZE__FOOTER;
        public const ushort GEN_PAC_LEN__IMC_PARAM__ROW_BUF_WRITE_REQ = GEN_PAC_SIZE__HDR + IMC_PARAM__PAGE_NUM_BYTES + GEN_PAC_SIZE__FOOTER;
        public const ushort GEN_PAC_LEN__IMC_PARAM__ROW_BUF_WRITE_RESP = GEN_PAC_LEN__ACK;

        /// <summary>
        /// 96 = 4 + BODY_SIZE_BIG_PAC (90) + 2.
        /// </summary>
        public const ushort GEN_PAC_LEN__BIG = 96; 

        /// <summary>
        /// 6 bytes: a response with only a header and checksum.
        /// </summary>
        public const ushort GEN_PAC_LEN__ACK = (ushort)(GEN_PAC_SIZE__HDR + GEN_PAC_SIZE__FOOTER);




        // ADDITIONAL INFO ABOUT INDIVIDUAL PACKET TYPES:
        //      NOTE: all these pac indexes are relative to BASE_FOR_DATA,
        //                  which has the same value as the first byte after TYPE in the packet

        public const ushort GEN_PAC_INFO__READ_REG_SET__ID_OPER      = 0x00;
        /// <summary>
        /// These values are sent as the low byte of the READ_REG_SET request and select the
        /// register offset when the response is parsed.
        /// </summary>
        public const ushort GEN_PAC_INFO__READ_REG_SET__ID_CONFIG    = 0x01;




        // General Packet-related Defines from Hand-Held Programmer Dev, 3/2022 

        public const short GEN_PAC_OFS__SYNC = 0x00;     // index of sync
        /// <summary>
        /// The length is stored little-endian at offsets 1 and 2.
        /// </summary>
        public const short GEN_PAC_OFS__LENGTH = 0x01;    // index of length field first byte
                                                          //      Note that GEN_PAC_OFS__LENGTH+1 is the second byte

        public const short GEN_PAC_OFS__TYPE = 0x03;     // index of type field 

        public const short GEN_PAC_OFS__BASE_FOR_DATA = 0x04;      // index of 0th data byte      
                                                                   // A min size packet has length=6, which is the sum of SYNC+LENGTH+TYPE+FOOTER fields
        public const short GEN_PAC_MIN_LENGTH = (short)GEN_PAC_LEN__FIRMWARE_RESET;   // a packet may not be smaller than this length

        /// <summary>
        /// R_handleIncoming rejects any length field above this value, and txBuf is sized to it.
        /// </summary>
        public const short GEN_PAC_MAX_LENGTH = 500;      // this would not be a practical length. So, this is just an overly max check.  

        public const short GEN_PAC_OFS__READ_REG_SET_REQ__ID = 0;

        public const short GEN_PAC_OFS__READ_REG_SET_RESP__ID = 0;
        /// <summary>
        /// Values start 2 bytes after the id, at absolute offset 6.
        /// </summary>
        public const short GEN_PAC_OFS__READ_REG_SET_RESP__VALUES = (short)GEN_PAC_SIZE__REG_ADDR_OR_VAL;


        // END OF PROTOCOL DEFINES
        public static bool flag_incomingConfigHasArrived = false;
        /// <summary>
        /// Set when page 4095 has been read into flashReadPageResponse; it is never cleared here.
        /// </summary>
        public static bool flag_incomingFirmwareInfoHasArrived = false;
        /// <summary>
        /// 0 means idle and 2 means waiting. The checksum response handler changes 2 to 1 after
        /// storing the checksum in the next field.
        /// </summary>
        public static byte flagByte__incomingVerifyExistingChecksum = 0;    // 0 = not initiated
        public static ushort flagByte__incomingVerifyExistingChecksum_response_checksum = 0;

        /// <summary>
        /// RHI_byteCount is 1 once rxBuf[0] has been accepted as sync, and 0 otherwise. RHI_pacLen
        /// is 0 until the length field is read; because valid lengths are at least 6, 0 can safely
        /// mean "not yet known".
        /// </summary>
        private volatile static byte RHI_byteCount=0;
        private volatile static ushort RHI_pacLen=0;
    }
}
