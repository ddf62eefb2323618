using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

using ProtocolGenesis;
using InterfaceFT260;

// All handlers are static classes over one bridge, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Genesis.Tests
{
    /// <summary>
    /// Drives Form1 as its events would, and the static handlers as its timer tick would.
    /// </summary>
    static class Rig
    {
        const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        // not in LibFT260: the stand-in's switch for unplugging the bridge and the board
        [DllImport("LibFT260.dll")] public static extern void Stub_SetAttached(int attached);

        public static Form1 Start()
        {
            Form1 form = new Form1();
            Call(form, "Form1_Load", form, EventArgs.Empty);
            return form;
        }

        public static object Call(Form1 form, string method, params object[] args)
        {
            return typeof(Form1).GetMethod(method, ANY).Invoke(form, args);
        }

        public static void Click(Form1 form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        public static void Tick(Form1 form, int count = 1)
        {
            for (int i = 0; i < count; i++) Click(form, "timer1_Tick");
        }

        public static T Ctl<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, ANY).GetValue(form);
        }

        /// <summary>
        /// What Form1_Load does before the screen: handlers initialised and the bridge opened.
        /// </summary>
        public static void Open()
        {
            string errorHolder = "";
            PG_Hdlr.Init();
            BootloaderGenesis.BootLdr.Init();
            ImcParameters.IMCparams.Init();
            if (!FT260_Hdlr.open(ref errorHolder)) throw new InvalidOperationException(errorHolder);
        }

        /// <summary>
        /// Sends the packet built in txBuf and handles the reply, as a send and the next tick do.
        /// </summary>
        public static bool SendAndReceive(UInt16 txLength)
        {
            UInt16 bytesSent = 0;
            FT260_Hdlr.clear_input_buffer();
            FT260_Hdlr.write(PG_Hdlr.txBuf, txLength, ref bytesSent);
            return Receive();
        }

        /// <summary>
        /// The tick's receive step: waiting bytes go through R_handleIncoming.
        /// </summary>
        public static bool Receive()
        {
            UInt16 count = 0;
            UInt16 except = 0;
            byte[] buf = new byte[PG_Hdlr.RX_BUF_LEN];
            Queue<byte> byteQ = new Queue<byte>();

            FT260_Hdlr.available_chars(ref count);
            FT260_Hdlr.data_received(buf, (UInt16)buf.Length, ref count);
            for (int i = 0; i < count; i++) byteQ.Enqueue(buf[i]);

            return (byteQ.Count != 0) && PG_Hdlr.R_handleIncoming(ref byteQ, ref except);
        }
    }
}
