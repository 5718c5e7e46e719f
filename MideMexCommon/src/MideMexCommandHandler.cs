/*
 * Dispatches a command line to a tool found by reflection. The group and tool arguments give the
 * executor and option type names, which are looked up case-insensitively in the loadable DLLs of
 * the program's folder. The command line parser fills the option object from the arguments after
 * the tool name. The executor is configured with that object and then run, and its return code and
 * output become the outputs. Each usage path prints help and leaves exitCode at UsageErrorCode.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CommandLineLocal;
using CommandLineLocal.Text;

namespace MideMex.Common
{
    /// <summary>
    /// Runs "&lt;Group&gt; -t &lt;Tool&gt; [tool options]": finds &lt;Group&gt;.&lt;Tool&gt;Tool.&lt;Tool&gt;ToolExecutor among the
    /// assemblies in the program's folder, fills its &lt;Tool&gt;ToolOption from the other arguments and executes it.
    /// </summary>
    public class MideMexCommandHandler
    {
        public const int UsageErrorCode = -1;
        private const string USAGE = "Usage: MideMex <Group> -t <Tool> [tool options]";

        public void RunMideMexCommand(string[] args, out int exitCode, out string outString)
        {
            // These defaults make every early return report a usage error with empty output.
            exitCode = UsageErrorCode;
            outString = string.Empty;

            // The command needs a group, "-t" and a tool: "Net -t Ping" passes, while "Net Ping"
            // prints the tool list.
            if (args.Length < 3 || args[1] != "-t")
            {
                Console.WriteLine(USAGE + Environment.NewLine + "Tools:" + Environment.NewLine + string.Join(Environment.NewLine, FindTools()));
                return;
            }

            // For group "Net" and tool "Ping" this gives "Net.PingTool.PingTool", so the lookups
            // are Net.PingTool.PingToolExecutor and Net.PingTool.PingToolOption.
            string toolNamespace = $"{args[0]}.{args[2]}Tool.{args[2]}Tool";
            Type executorType = FindType(toolNamespace + "Executor");
            Type optionType = FindType(toolNamespace + "Option");
            if (executorType == null || optionType == null)
            {
                Console.WriteLine($"No tool {args[2]} in group {args[0]}.{Environment.NewLine}{USAGE}{Environment.NewLine}Tools:{Environment.NewLine}{string.Join(Environment.NewLine, FindTools())}");
                return;
            }

            object options = Activator.CreateInstance(optionType);
            // A "--help" anywhere in args prints the usage even when parsing succeeds.
            if (!Parser.Default.ParseArguments(args.Skip(3).ToArray(), options) || args.Contains("--help"))
            {
                Console.WriteLine(GetUsage(options));
                return;
            }

            var executor = (IToolExecutor)Activator.CreateInstance(executorType);
            // Config must come before ExecuteTool so the executor holds the parsed options.
            executor.Config(options);
            executor.ExecuteTool(out exitCode, out outString);
        }

        private static string GetUsage(object options)
        {
            // An option class's own method marked HelpOption takes precedence over the generated
            // help text.
            MethodInfo helpMethod = options.GetType().GetMethods()
                .FirstOrDefault(m => m.GetCustomAttribute<HelpOptionAttribute>() != null);
            string usage = helpMethod != null
                ? (string)helpMethod.Invoke(options, null)
                : HelpText.AutoBuild(options, current => HelpText.DefaultParsingErrorsHandler(options, current), false);
            // Option classes that do not derive from ToolOptionBase add only a newline here.
            return usage + Environment.NewLine + (options as ToolOptionBase)?.SpecificHelp;
        }

        private static IEnumerable<Assembly> ToolAssemblies()
        {
            // Each FindType or FindTools call enumerates and loads the folder's DLLs again.
            foreach (string file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
            {
                Assembly assembly = null;
                try
                {
                    // DLLs that are not .NET assemblies throw BadImageFormatException and are
                    // skipped.
                    assembly = Assembly.LoadFrom(file);
                }
                catch (BadImageFormatException)
                {
                }
                if (assembly != null)
                {
                    yield return assembly;
                }
            }
        }

        private static Type FindType(string fullName)
        {
            return ToolAssemblies().Select(a => a.GetType(fullName, false, true)).FirstOrDefault(t => t != null);
        }

        private static IEnumerable<string> FindTools()
        {
            // Net.PingTool.PingToolExecutor is listed as "  Net -t Ping", the group being the
            // first namespace segment.
            return ToolAssemblies().SelectMany(LoadableTypes)
                .Where(t => t.IsClass && !t.IsAbstract && typeof(IToolExecutor).IsAssignableFrom(t) && t.Name.EndsWith("ToolExecutor"))
                .Select(t => $"  {t.Namespace.Split('.')[0]} -t {t.Name.Substring(0, t.Name.Length - "ToolExecutor".Length)}")
                .Distinct();
        }

        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                // When some types fail to load, the types that did load are still listed.
                return ex.Types.Where(t => t != null);
            }
        }
    }
}
