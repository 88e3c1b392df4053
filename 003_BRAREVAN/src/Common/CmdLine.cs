/*
 * Parses command-line arguments into a static map from option index to the text after the option
 * prefix, which GetCmdOption later reads, so HandleCmdOptions must run before any lookup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRAREVAN.Common
{
    class CmdLine
    {
        public const int CMD_OPTION_SP = 0;

        public static readonly string[] CMD_OPTIONS = new string[] { "-sp"};

        private static readonly Dictionary<int, string> _cmdOptionsDict = new Dictionary<int, string>();

        public static void HandleCmdOptions(string[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                for (int j = 0; j < CMD_OPTIONS.Length; j++)
                {
                    if (args[i].StartsWith(CMD_OPTIONS[j]))
                    {
                        // For the argument "-spabc" this stores "abc" under CMD_OPTION_SP, and a
                        // bare "-sp" stores an empty string.
                        string op = args[i].Substring(CMD_OPTIONS[j].Length);

                        // Dictionary.Add throws if the same option appears twice, whether in this
                        // call or in a later one.
                        _cmdOptionsDict.Add(j, op);
                    }
                }
            }
        }
        public static string GetCmdOption(int optionIndex)
        {
            if (_cmdOptionsDict.TryGetValue(optionIndex, out var val))
            {
                return val;
            }
            // An absent option and a bare prefix both return an empty string, so callers cannot
            // tell them apart.
            return string.Empty;
        }
    }
}
