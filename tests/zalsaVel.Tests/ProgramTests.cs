/*
 * Starts zalsaVel.exe under mono in the test output folder, captures its standard output, and
 * checks the help text and a run missing its pin parameter. ProgramFolder is also used by
 * CounterDetachedTests to find card.cer and accounts.xml.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace zalsaVel.Tests
{
    /// <summary>
    /// Runs zalsaVel.exe, with its own config, under Mono as a user starts it.
    /// </summary>
    public class ProgramTests
    {
        public static readonly string ProgramFolder = AppDomain.CurrentDomain.BaseDirectory;
        internal static readonly string LogFile = Path.Combine(ProgramFolder, "zalsaVel.log");

        /// <summary>Starts a program of the test folder under Mono, its output read as UTF-8.</summary>
        internal static Process Start(string program, params string[] args)
        {
            // Arguments are joined with single spaces and not quoted, so an argument containing a
            // space would arrive split.
            ProcessStartInfo start = new ProcessStartInfo("mono", program + " " + string.Join(" ", args))
            {
                WorkingDirectory = ProgramFolder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = System.Text.Encoding.UTF8
            };
            // LANG is set so that Mono writes UTF-8, matching the StandardOutputEncoding used to
            // read it.
            start.EnvironmentVariables["LANG"] = "C.UTF-8";
            return Process.Start(start);
        }

        internal static (int exitCode, string output) Run(params string[] args)
        {
            using (Process process = Start("zalsaVel.exe", args))
            {
                // Output is read to the end before WaitForExit, so a full output pipe cannot stall
                // the child while the test waits.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return (process.ExitCode, output);
            }
        }

        [Fact]
        public void HelpPrintsTheParametersAndStartsNothing()
        {
            var (exitCode, output) = Run("help");

            Assert.Equal(0, exitCode);
            Assert.StartsWith("Parameters", output);
            Assert.Contains("uRef={UserAccountRef}", output);
            Assert.Contains("t=1 confirmation flag", output);
        }

        [Fact]
        public void MissingParameterStopsTheRunAndIsLogged()
        {
            // The log is deleted first so the assertion below only sees this run's entry.
            // File.Delete does not throw when the file is absent.
            File.Delete(LogFile);

            // uRef, token and s are given but pin is omitted, which is expected to stop the run
            // with exit code 1.
            var (exitCode, output) = Run("uRef=demo", "token=t", "s=1");

            Assert.Equal(1, exitCode);
            Assert.Equal("pin parameter required", output.Trim());
            Assert.Contains("Message : pin parameter required", File.ReadAllText(LogFile));
        }
    }
}
