// Stand-in for the tuner modules (not a device): a console program that listens on
// 127.0.0.1:<port> and speaks the tuner line protocol (shared PROTOCOL.md) for the units named
// on its command line, e.g. `mono TunerStandIn.exe 4001 1=232-STS 2=232-ATSC 3=232-STSi/V4.0`
// (an optional /version follows the type name). Each unit keeps its own state, answers ID and
// the status queries in its type's form, applies the set commands and answers a change with
// the status line of its group. Every command received is printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TunerStandIn
{
    public class Unit
    {
        public int Number;
        public string TypeName;
        public string Version;
        public bool Power;
        public int Channel;
        public int Minor;
        public int PreviousChannel;
        public double Frequency;
        public int Volume;
        public bool Mute;
        public int AudioMode;
        public int TuneMode;
        public int Standard;
        public int Plan;
        public int Lockout;
        public int Bass;
        public int Treble;
        public char Rf;
        public int[] Q = new int[5];
        public bool[] TuneRing = new bool[128];
        public string[] Labels = new string[128];
        public SortedDictionary<int, double> Presets = new SortedDictionary<int, double>();
        public string Keypad = string.Empty;

        public Unit(int number, string typeName, string version)
        {
            Number = number;
            TypeName = typeName;
            Version = version;
            Reset();
        }

        public bool IsAtsc { get { return TypeName.ToUpper().Contains("ATSC"); } }

        public bool IsStsi { get { return TypeName.ToUpper() == "232-STSI"; } }

        public bool IsStsi6 { get { return IsStsi && Version[1] != '4'; } }

        public void Reset()
        {
            Power = true;
            Channel = IsAtsc ? 12 : 3;
            Minor = IsAtsc ? 3 : 0;
            PreviousChannel = 0;
            Volume = 40;
            Mute = false;
            AudioMode = 1;
            TuneMode = 1;
            Standard = 1;
            Plan = 2;
            Lockout = 0;
            Bass = 8;
            Treble = 4;
            Rf = 'A';
            Q = new int[] { 0, 1, 0, 0, 1 };
            TuneRing = new bool[128];
            for (int i = 2; i <= 13; i++) TuneRing[i] = true;
            Labels = new string[128];
            for (int i = 0; i < 128; i++) Labels[i] = string.Empty;
            Presets.Clear();
            if (IsStsi6)
            {
                Presets[2] = 55.25;
                Presets[3] = 61.25;
                Presets[4] = 67.25;
            }
            Frequency = Presets.ContainsKey(Channel) ? Presets[Channel] : 61.25;
            Keypad = string.Empty;
        }

        public string TLine()
        {
            string p = "<" + Number + "T" + (Power ? "U" : "M");
            string t = TypeName.ToUpper();
            if (IsAtsc)
                return p + Channel.ToString("000") + "xx" + Rf + "1" + Minor.ToString("000") + "xx";
            if (t == "232-MTA" || t == "232-STA")
                return p + Channel.ToString("000") + "U00";
            string line = p + Channel.ToString("000") + "U00Y";
            if (IsStsi6)
                line += Frequency.ToString("0.000", CultureInfo.InvariantCulture) + "," + Standard;
            return line;
        }

        public string VLine()
        {
            string line = "<" + Number + "V" + (Power ? "U" : "M") + Volume.ToString("00") + (Mute ? "M" : "U");
            return IsAtsc ? line + "x" + Volume.ToString("000") : line + "S";
        }

        public string SLine()
        {
            string p = "<" + Number + "S";
            string t = TypeName.ToUpper();
            if (IsAtsc)
                return p + "x" + TuneMode + Lockout + "xxx" + "0" + "1" + "0" + "xxxx";
            if (IsStsi)
                return p + AudioMode + Plan + Lockout + "xxx" + Standard.ToString("00");
            if (t == "232-MTA" || t == "232-STA")
                return p + AudioMode + "S" + TuneMode + Lockout + Bass.ToString("00") + Treble;
            return p + AudioMode + TuneMode + Lockout + Bass.ToString("00") + Treble;
        }

        public string QLine()
        {
            string line = "<" + Number + "Q" + Q[0] + Q[1] + Q[2] + Q[3] + Q[4];
            return IsAtsc ? line + "001xx" : line + "xxxxx";
        }

        public string RLine()
        {
            StringBuilder sb = new StringBuilder();
            if (IsStsi6)
            {
                foreach (int c in Presets.Keys) sb.Append((sb.Length > 0 ? "," : "") + c);
            }
            else
            {
                for (int i = 1; i < 128; i++)
                {
                    if (!TuneRing[i]) continue;
                    int j = i;
                    while (j + 1 < 128 && TuneRing[j + 1]) j++;
                    sb.Append((sb.Length > 0 ? "," : "") + (j > i ? i + "-" + j : i.ToString()));
                    i = j;
                }
            }
            return "<" + Number + "$TR" + sb;
        }

        private void Tune(int channel)
        {
            if (channel != Channel) PreviousChannel = Channel;
            Channel = channel;
            if (Presets.ContainsKey(channel)) Frequency = Presets[channel];
        }

        private int Step(int dir)
        {
            for (int i = 1; i < 128; i++)
            {
                int c = ((Channel + dir * i) % 128 + 128) % 128;
                if (IsStsi6 ? Presets.ContainsKey(c) : TuneRing[c]) return c;
            }
            return Channel;
        }

        private static int Arg(string cmd)
        {
            int n;
            int.TryParse(cmd.Substring(cmd.IndexOf('=') + 1), out n);
            return n;
        }

        // Applies one command (the part after ">n") and returns the lines to answer.
        public List<string> Apply(string cmd)
        {
            List<string> answer = new List<string>();
            string c = cmd.ToUpper();
            string group = null;
            if (c == "ID") answer.Add("<" + Number + "ID-" + TypeName + " " + Version);
            else if (c == "ST") group = "T";
            else if (c == "SV" || c == "VV") group = "V";
            else if (c == "SS") group = "S";
            else if (c == "SQ") group = "Q";
            else if (c == "XT") { Power = !Power; group = "T"; }
            else if (c == "XX") { Power = true; group = "T"; }
            else if (c == "XM") { Power = false; group = "T"; }
            else if (c.StartsWith("TC="))
            {
                string ch = cmd.Substring(3);
                int dash = ch.IndexOf('-');
                int n;
                if (int.TryParse(dash > -1 ? ch.Substring(0, dash) : ch, out n)) Tune(n);
                if (dash > -1 && int.TryParse(ch.Substring(dash + 1), out n)) Minor = n;
                group = "T";
            }
            else if (c == "TC") group = "T";
            else if (c == "TU") { Tune(Step(1)); group = "T"; }
            else if (c == "TD") { Tune(Step(-1)); group = "T"; }
            else if (c == "TP") { Tune(PreviousChannel > 0 ? PreviousChannel : Channel); group = "T"; }
            else if (c == "T]") { Frequency += 6; group = "T"; }
            else if (c == "T[") { Frequency = Math.Max(Frequency - 6, 0); group = "T"; }
            else if (c.StartsWith("KC="))
            {
                Keypad += cmd.Substring(3);
            }
            else if (c == "KK=99") Keypad += "-";
            else if (c == "KC")
            {
                if (Keypad != string.Empty)
                {
                    answer.AddRange(Apply("TC=" + Keypad));
                    Keypad = string.Empty;
                }
            }
            else if (c == "KK=153") { Rf = 'A'; group = "T"; }
            else if (c == "KK=154") { Rf = 'C'; group = "T"; }
            else if (c == "VU") { Volume = Math.Min(Volume + 1, 63); group = "V"; }
            else if (c == "VD") { Volume = Math.Max(Volume - 1, 0); group = "V"; }
            else if (c == "VT") { Mute = !Mute; group = "V"; }
            else if (c == "VX") { Mute = false; group = "V"; }
            else if (c == "VM") { Mute = true; group = "V"; }
            else if (c.StartsWith("VL=")) { Volume = Arg(c); Mute = false; group = "V"; }
            else if (c.StartsWith("S0="))
            {
                if (IsStsi) Plan = Arg(c); else TuneMode = Arg(c);
                group = "S";
            }
            else if (c.StartsWith("S3=")) { Standard = Arg(c); answer.Add(TLine()); group = "S"; }
            else if (c.StartsWith("S4=")) { Lockout = Arg(c); group = "S"; }
            else if (c.StartsWith("S7=")) { AudioMode = Arg(c); group = "S"; }
            else if (c.StartsWith("S8=")) { Bass = Arg(c); group = "S"; }
            else if (c.StartsWith("S9=")) { Treble = Arg(c); group = "S"; }
            else if (c.Length == 4 && c[0] == 'Q' && c[1] >= '0' && c[1] <= '4' && c[2] == '=')
            {
                Q[c[1] - '0'] = Arg(c);
                group = "Q";
            }
            else if (c.StartsWith("TM=")) { Q[4] = Arg(c); group = "Q"; }
            else if (c == "$R") answer.Add(RLine());
            else if (c.StartsWith("$N="))
            {
                int n = Arg(c);
                if (n >= 0 && n < 128) answer.Add("<" + Number + "$TN" + n + "," + Labels[n]);
            }
            else if (c.StartsWith("$G="))
            {
                int n = Arg(c);
                if (Presets.ContainsKey(n))
                    answer.Add("<" + Number + "$TG" + n + "," +
                        Presets[n].ToString("0.000", CultureInfo.InvariantCulture) + "," + Standard + "," + Labels[n]);
            }
            else if (c.StartsWith("TN="))
            {
                string[] parts = cmd.Substring(3).Split(new char[] { ',' }, 2);
                int n;
                if (parts.Length == 2 && int.TryParse(parts[0], out n))
                {
                    if (n == 0)
                        for (int i = 0; i < 128; i++) Labels[i] = string.Empty;
                    else if (n < 128)
                        Labels[n] = parts[1];
                }
            }
            else if (c.StartsWith("TR="))
            {
                TuneRing = new bool[128];
                foreach (string chunk in cmd.Substring(3).Split(','))
                {
                    string[] range = chunk.Split('-');
                    int from, to;
                    if (!int.TryParse(range[0], out from)) continue;
                    if (range.Length < 2 || !int.TryParse(range[1], out to)) to = from;
                    for (int i = Math.Max(from, 0); i <= to && i < 128; i++) TuneRing[i] = true;
                }
            }
            else if (c.StartsWith("TS="))
            {
                int n = Arg(c);
                if (n > 0 && n < 128) Presets[n] = Frequency;
            }
            else if (c.StartsWith("TE="))
            {
                string[] range = c.Substring(3).Split('-');
                int from, to;
                if (int.TryParse(range[0], out from))
                {
                    if (range.Length < 2 || !int.TryParse(range[1], out to)) to = from;
                    for (int i = from; i <= to; i++) Presets.Remove(i);
                }
            }
            else if (c == "Z!")
            {
                Reset();
                answer.Add(TLine());
                answer.Add(VLine());
                answer.Add(SLine());
                answer.Add(QLine());
            }
            // on-screen text (DM, DN, DW, E7, EB, DQ), remote keys (KK=), overscan (D4=),
            // memory writes (W, Z]) and EF are accepted without an answer
            if (group == "T") answer.Add(TLine());
            else if (group == "V") answer.Add(VLine());
            else if (group == "S") answer.Add(SLine());
            else if (group == "Q") answer.Add(QLine());
            return answer;
        }
    }

    public class Program
    {
        private static Dictionary<int, Unit> _units = new Dictionary<int, Unit>();

        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: TunerStandIn <port> <unit>=<type name>[/<version>] ...");
                return;
            }
            for (int i = 1; i < args.Length; i++)
            {
                int eq = args[i].IndexOf('=');
                int slash = args[i].IndexOf('/');
                string name = slash > -1 ? args[i].Substring(eq + 1, slash - eq - 1) : args[i].Substring(eq + 1);
                string version = slash > -1 ? args[i].Substring(slash + 1) : (name.ToUpper() == "232-STSI" ? "V6.0" : "V1.00");
                int n = int.Parse(args[i].Substring(0, eq));
                _units[n] = new Unit(n, name, version);
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("Tuner stand-in listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread thread = new Thread(Serve);
                thread.IsBackground = true;
                thread.Start(client);
            }
        }

        private static void Serve(object state)
        {
            TcpClient client = (TcpClient)state;
            try
            {
                NetworkStream stream = client.GetStream();
                StringBuilder line = new StringBuilder();
                int b;
                while ((b = stream.ReadByte()) != -1)
                {
                    if (b != '\r' && b != '\n')
                    {
                        line.Append((char)b);
                        continue;
                    }
                    string text = line.ToString();
                    line.Length = 0;
                    if (text.Length < 3 || text[0] != '>') continue;
                    Console.WriteLine(text);
                    Unit unit;
                    if (!_units.TryGetValue(text[1] - '0', out unit)) continue;
                    List<string> answer;
                    lock (unit) answer = unit.Apply(text.Substring(2));
                    foreach (string a in answer)
                    {
                        byte[] bytes = Encoding.ASCII.GetBytes(a + "\r\n");
                        stream.Write(bytes, 0, bytes.Length);
                    }
                }
            }
            catch (IOException)
            {
            }
            finally
            {
                client.Close();
            }
        }
    }
}
