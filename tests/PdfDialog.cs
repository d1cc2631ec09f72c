using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

// One SaveFileDialog at a time: the report tests must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WeinRechner.Tests
{
    /// <summary>
    /// Answers a report's "Save an PDF File" dialog under Xvfb as a user would (xdotool types a
    /// temporary path and presses a key) and reads the saved PDF back with pdftotext.
    /// </summary>
    internal static class PdfDialog
    {
        /// <summary>
        /// Makes the report, saves it and returns its text, whitespace collapsed to single spaces.
        /// On Mono the report's last step, handing the file to a viewer, throws Win32Exception
        /// after the file is complete (README, host limit); that exception and nothing else is
        /// expected.
        /// </summary>
        public static string Save(Action report)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            Thread user = Answer(file, "Return");
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Assert.Throws<Win32Exception>(report);
            user.Join();
            string text = Run("pdftotext", "-layout " + file + " -");
            File.Delete(file);
            return Regex.Replace(text, @"\s+", " ");
        }

        /// <summary>
        /// Makes the report, types a path into the dialog but cancels it; returns whether a file
        /// was written there.
        /// </summary>
        public static bool Cancel(Action report)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            Thread user = Answer(file, "Escape");
            report();
            user.Join();
            return File.Exists(file);
        }

        private static Thread Answer(string file, string key)
        {
            Thread user = new Thread(() =>
            {
                string window = "";
                for (int i = 0; i < 300 && window == ""; i++)
                {
                    Thread.Sleep(100);
                    window = Run("xdotool", "search --onlyvisible --name \"Save an PDF File\"", false).Trim();
                }
                if (window == "")
                {
                    return;
                }
                window = window.Split('\n')[0];
                Run("xdotool", "windowfocus " + window);
                Thread.Sleep(500);
                Run("xdotool", "type --delay 10 " + file);
                Run("xdotool", "key " + key);
            });
            user.Start();
            return user;
        }

        private static string Run(string program, string arguments, bool check = true)
        {
            ProcessStartInfo start = new ProcessStartInfo(program, arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8
            };
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (check && process.ExitCode != 0)
                {
                    throw new InvalidOperationException(program + " " + arguments + " exited with " + process.ExitCode);
                }
                return output;
            }
        }
    }
}
