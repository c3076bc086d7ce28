/*
 * Finds the TCP port a named process is listening on by matching "netstat -a -n -o" output against
 * a PID-to-name map built from the running processes. It returns the port from the first matching
 * row, or null when no row matches.
 */
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Collections.Generic;


namespace ObleTro
{
    class Program
    {
        /// <summary>
        /// Gets the listening TCP port for a given process name.
        /// </summary>
        public static int? GetListeningPortByProcessName(string processName)
        {
            var processNamesById = new Dictionary<int, string>();
            foreach (Process process in Process.GetProcesses())
            {
                try
                {
                    // A process can exit or refuse access between enumeration and this read; such
                    // entries are skipped.
                    processNamesById[process.Id] = process.ProcessName; // Can throw an exception
                }
                catch { }
            }

            string netstatOutput = RunNetstat();
            foreach (string line in netstatOutput.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // UDP rows carry no state column, so only TCP rows are parsed.
                if (line.TrimStart().StartsWith("TCP", StringComparison.OrdinalIgnoreCase))
                {
                    string[] parts = Regex.Split(line.Trim(), @"\s+");
                    int pidVal;
                    string processNameOfPid;
                    if (parts.Length >= 5 && parts[3].Equals("LISTENING", StringComparison.OrdinalIgnoreCase) && int.TryParse(parts[4], out pidVal) && processNamesById.TryGetValue(pidVal, out processNameOfPid) && processNameOfPid.Equals(processName, StringComparison.OrdinalIgnoreCase))
                    {
                        // Taking the text after the last colon also handles IPv6 addresses, e.g.
                        // "[::]:445" gives 445.
                        return int.Parse(parts[1].Substring(parts[1].LastIndexOf(':') + 1));
                    }
                }
            }

            return null;
        }

        private static string RunNetstat()
        {
            // Redirecting standard output requires UseShellExecute to be false.
            var startInfo = new ProcessStartInfo
            {
                FileName = "netstat.exe",
                Arguments = "-a -n -o",
                RedirectStandardOutput = true,
                UseShellExecute = false,
                CreateNoWindow = true
            };
    
            using (var process = Process.Start(startInfo))
            {
                return process.StandardOutput.ReadToEnd();
            }
        }

    }
}
