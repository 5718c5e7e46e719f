/*
 * Parses the arguments into Options and hands them to ProcessInitHandler, ending the process with
 * the code RunProcess returns.
 */
using CommandLine;
using FactorySequencer.CommandLine;
using FactorySequencerInfra;
using System;

namespace FactorySequencer
{
    class Program
    {
        static void Main(string[] args)
        {
            // If parsing fails, the callback never runs and Main returns normally.
            Parser.Default.ParseArguments<Options>(args)
                .WithParsed(RunProcessLauncherWithOptions);
        }

        private static void RunProcessLauncherWithOptions(Options opts) => Environment.Exit(new ProcessInitHandler().RunProcess(opts.ConfigFile, opts.SequenceName, opts.SerialNumber, opts.OutputFolder, opts.Device));
    }
}
