/*
 * Runs the built GetDataClient as a child process in a new temporary folder, so its radio.db3 is
 * created there and each test gets its own data. Every console line goes into a list that is
 * shared under a lock, and WaitFor blocks on that list. Send and Spot feed the program packets
 * over loopback, Rows reads the stored table back, and Dispose ends the process and removes the
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GetDataClient.Tests
{
    /// <summary>
    /// The built GetDataClient, started in a folder of its own, with its console lines and radio.db3.
    /// </summary>
    sealed class Listener : IDisposable
    {
        /// <summary>
        /// This is the upper bound for each wait here: the port check and every WaitFor call.
        /// </summary>
        static readonly TimeSpan Patience = TimeSpan.FromSeconds(20);
        readonly Process process;
        readonly List<string> lines = new List<string>();
        /// <summary>
        /// Field initializers run before the constructor body, so the folder and the port exist
        /// before the process starts.
        /// </summary>
        public readonly string Folder = Directory.CreateTempSubdirectory("getdataclient").FullName;
        public readonly int Port = FreePort();

        /// <summary>Starts the listener, on a free port unless withPort is false, and waits until it has bound that port.</summary>
        public Listener(bool withPort = true)
        {
            var info = new ProcessStartInfo(Path.Combine(AppContext.BaseDirectory, "GetDataClient"))
            {
                WorkingDirectory = Folder,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            if (withPort) info.ArgumentList.Add(Port.ToString());
            process = Process.Start(info);
            // Closing input means any console read in the program gets end of input instead of
            // waiting.
            process.StandardInput.Close();
            process.OutputDataReceived += (sender, e) =>
            {
                if (e.Data == null) return;
                // PulseAll wakes any WaitFor that is blocked on the list so it searches again.
                lock (lines) { lines.Add(e.Data); Monitor.PulseAll(lines); }
            };
            process.BeginOutputReadLine();
            if (!withPort) return;
            WaitFor("successful port conversion");
            // The printed line alone does not prove the socket is bound, and packets sent before
            // binding would be lost, so this also polls the system's active UDP listeners for
            // Port.
            if (!SpinWait.SpinUntil(() => IPGlobalProperties.GetIPGlobalProperties().GetActiveUdpListeners().Any(ep => ep.Port == Port), Patience))
                throw new TimeoutException("port " + Port + " was not bound");
        }

        public bool HasExited => process.HasExited;

        public string WaitFor(string text)
        {
            var end = DateTime.UtcNow + Patience;
            lock (lines)
            {
                string line;
                // Searches every line from the start, so a line that arrived before the call still
                // counts, and the first match is returned.
                while ((line = lines.FirstOrDefault(l => l.Contains(text))) == null)
                {
                    var left = end - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero)
                        throw new TimeoutException("no line with '" + text + "' in:\n" + string.Join("\n", lines));
                    // Wait releases the lock while it sleeps, which lets the output handler add
                    // lines, and takes the lock again before the next check.
                    Monitor.Wait(lines, left);
                }
                return line;
            }
        }

        public void Send(string packet)
        {
            using var udp = new UdpClient();
            var bytes = Encoding.ASCII.GetBytes(packet);
            udp.Send(bytes, bytes.Length, "127.0.0.1", Port);
        }

        /// <summary>
        /// Call and grid are inserted as given without escaping, so a leading space reaches the
        /// program.
        /// </summary>
        public static string Spot(string call, string grid) =>
            "{\"type\":\"RX.SPOT\",\"value\":\"\",\"params\":{\"CALL\":\"" + call + "\",\"GRID\":\"" + grid + "\"}}";

        /// <summary>Each row of Radio_Data as "CALL GRID X,Y", ordered by call.</summary>
        public string[] Rows()
        {
            using var connection = new SQLiteConnection("data source=" + Path.Combine(Folder, "radio.db3"));
            connection.Open();
            using var cmd = new SQLiteCommand("SELECT Call, Grid, X, Y FROM Radio_Data ORDER BY Call", connection);
            using var reader = cmd.ExecuteReader();
            var rows = new List<string>();
            while (reader.Read()) rows.Add(reader["Call"] + " " + reader["Grid"] + " " + reader["X"] + "," + reader["Y"]);
            return rows.ToArray();
        }

        static int FreePort()
        {
            using var udp = new UdpClient(0);
            // Binding to port 0 lets the system choose a port that is free at that moment.
            return ((System.Net.IPEndPoint)udp.Client.LocalEndPoint).Port;
        }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
            // Waiting for exit lets the process end before its folder, with radio.db3 in it, is
            // deleted.
            process.WaitForExit();
            Directory.Delete(Folder, true);
        }
    }
}
