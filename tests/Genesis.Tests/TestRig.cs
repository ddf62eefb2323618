using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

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

        /// <summary>
        /// Clicks a handler that opens dialogs and answers each as a user would: a file dialog
        /// opens the given path, a message box is confirmed with OK. Returns the boxes' texts.
        /// </summary>
        public static List<string> ClickAnswering(Form1 form, string handler, string path = null)
        {
            List<string> boxes = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            Timer answer = new Timer { Interval = 20 };
            answer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1) && answered.Add(f)).ToArray())
                {
                    // Mono's message box keeps its text in a field of its own
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", ANY);
                    if (text != null) boxes.Add((string)text.GetValue(dialog));
                    else dialog.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = path;   // the file name box
                    dialog.Controls.OfType<Button>().First(b => b.Text == "OK" || b.Text == "Open").PerformClick();
                }
            };
            answer.Start();
            try { Click(form, handler); }
            finally { answer.Dispose(); }
            return boxes;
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
