using System;
using System.Runtime.InteropServices;

namespace InterfaceFT260
{
    /// <summary>
    /// Static handler for the FT260 USB-to-UART bridge, over the vendor's native library LibFT260.
    /// Opens the UART interface, moves bytes in and out, and keeps the send/response counts that
    /// drive the comms light.
    /// </summary>
    public static class FT260_Hdlr
    {
        #region LibFT260 defs

        const string LIB_FT260 = "LibFT260.dll";

        const Int32 FT260_OK = 0;

        const UInt32 FT260_UART_NO_FLOW_CTRL_MODE = 4;
        const UInt32 FT260_DATA_BIT_8 = 8;
        const UInt32 FT260_STOP_BITS_1 = 0;
        const UInt32 FT260_PARITY_NONE = 0;

        public const UInt32 UART_BAUD_RATE = 115200;

        [DllImport(LIB_FT260)] static extern Int32 FT260_CreateDeviceList(out UInt32 numDevs);
        [DllImport(LIB_FT260)] static extern Int32 FT260_Open(Int32 deviceIndex, out IntPtr handle);
        [DllImport(LIB_FT260)] static extern Int32 FT260_Close(IntPtr handle);
        [DllImport(LIB_FT260)] static extern Int32 FT260_UART_Init(IntPtr handle);
        [DllImport(LIB_FT260)] static extern Int32 FT260_UART_SetBaudRate(IntPtr handle, UInt32 baudRate);
        [DllImport(LIB_FT260)] static extern Int32 FT260_UART_SetFlowControl(IntPtr handle, UInt32 flowControl);
        [DllImport(LIB_FT260)] static extern Int32 FT260_UART_SetDataCharacteristics(IntPtr handle, UInt32 dataBits, UInt32 stopBits, UInt32 parity);
        [DllImport(LIB_FT260)] static extern Int32 FT260_UART_GetQueueStatus(IntPtr handle, out UInt32 amountInRxQueue);
        [DllImport(LIB_FT260)] static extern Int32 FT260_UART_Read(IntPtr handle, byte[] buffer, UInt32 bufferLength, UInt32 bytesToRead, out UInt32 bytesReturned);
        [DllImport(LIB_FT260)] static extern Int32 FT260_UART_Write(IntPtr handle, byte[] buffer, UInt32 bufferLength, UInt32 bytesToWrite, out UInt32 bytesWritten);
        [DllImport(LIB_FT260)] static extern Int32 FT260_UART_Reset(IntPtr handle);

        #endregion

        #region State Vars

        public static bool isOpen = false;

        static IntPtr SV_handle = IntPtr.Zero;

        // counts since the last request_severity() call
        static UInt16 SV_sent_count = 0;
        static UInt16 SV_response_count = 0;
        static UInt16 SV_missed_count = 0;

        static bool SV_awaiting_response = false;

        #endregion

        #region Open and Close

        /// <summary>
        /// Opens the first FT260 interface that accepts UART mode and sets it to 8N1, no flow
        /// control. Returns false with a readable reason when the library is missing or no
        /// bridge is found.
        /// </summary>
        public static bool open(ref string errorHolder)
        {
            UInt32 numDevs = 0;

            isOpen = false;

            try
            {
                FT260_CreateDeviceList(out numDevs);
            }
            catch (Exception err) when (err is DllNotFoundException || err is EntryPointNotFoundException)
            {
                Console.WriteLine("* " + err.Message);
                errorHolder = "The FT260 interface library (" + LIB_FT260 + ") was not found.\r\n\r\nApplication will exit.";
                return false;
            }

            // the FT260 shows one interface for I2C and one for UART, so look for the UART one
            for (Int32 idx = 0; idx < numDevs; idx++)
            {
                IntPtr handle;

                if (FT260_Open(idx, out handle) != FT260_OK) continue;

                if (FT260_UART_Init(handle) != FT260_OK)
                {
                    FT260_Close(handle);
                    continue;
                }

                FT260_UART_SetBaudRate(handle, UART_BAUD_RATE);
                FT260_UART_SetDataCharacteristics(handle, FT260_DATA_BIT_8, FT260_STOP_BITS_1, FT260_PARITY_NONE);
                FT260_UART_SetFlowControl(handle, FT260_UART_NO_FLOW_CTRL_MODE);

                SV_handle = handle;
                isOpen = true;
                return true;
            }

            errorHolder = "No FT260 USB interface was found. Ensure that the interface cable is connected.\r\n\r\nApplication will exit.";
            return false;
        }

        public static void close()
        {
            if (isOpen) FT260_Close(SV_handle);

            isOpen = false;
            SV_handle = IntPtr.Zero;
        }

        public static void Reset()
        {
            FT260_UART_Reset(SV_handle);
        }

        #endregion

        #region Send and Receive

        /// <summary>
        /// Reads and drops whatever bytes are already waiting, so they are not taken as the reply
        /// to the next packet.
        /// </summary>
        public static void clear_input_buffer()
        {
            UInt16 count = 0;
            byte[] dropBuf = new byte[256];

            while (available_chars(ref count) && (count != 0))
            {
                if (count > dropBuf.Length) count = (UInt16)dropBuf.Length;
                if (!data_received(dropBuf, (UInt16)dropBuf.Length, ref count) || (count == 0)) return;
            }
        }

        public static bool write(byte[] buf, UInt16 len, ref UInt16 bytesSent)
        {
            UInt32 written;

            bool success = (FT260_UART_Write(SV_handle, buf, (UInt32)buf.Length, len, out written) == FT260_OK);
            bytesSent = (UInt16)written;

            return success;
        }

        public static bool available_chars(ref UInt16 count)
        {
            UInt32 amount;

            bool success = (FT260_UART_GetQueueStatus(SV_handle, out amount) == FT260_OK);
            count = (UInt16)Math.Min(amount, UInt16.MaxValue);

            return success;
        }

        /// <summary>
        /// Reads up to count bytes into buf; count comes back as the number actually read.
        /// </summary>
        public static bool data_received(byte[] buf, UInt16 bufSize, ref UInt16 count)
        {
            UInt32 bytesRead = 0;

            if (count == 0) return true;

            bool success = (FT260_UART_Read(SV_handle, buf, bufSize, count, out bytesRead) == FT260_OK);
            count = (UInt16)bytesRead;

            return success;
        }

        #endregion

        #region Comms Severity

        /// <summary>
        /// Input is cleared before every send, so a packet still unanswered when the next one goes
        /// out is counted as missed.
        /// </summary>
        public static void report_packetSent()
        {
            if (SV_awaiting_response) SV_missed_count++;

            SV_awaiting_response = true;
            SV_sent_count++;
        }

        public static void report_responseReceived()
        {
            SV_awaiting_response = false;
            SV_response_count++;
        }

        /// <summary>
        /// -1: no report since the last call. 0: no packet missed (one may be in flight).
        /// 1: some missed, some answered. 2: missed and none answered.
        /// </summary>
        public static Int16 request_severity()
        {
            Int16 severity;

            if ((SV_sent_count == 0) && (SV_response_count == 0)) return -1;

            if (SV_missed_count == 0) severity = 0;
            else if (SV_response_count != 0) severity = 1;
            else severity = 2;

            SV_sent_count = 0;
            SV_response_count = 0;
            SV_missed_count = 0;

            return severity;
        }

        #endregion
    }
}
