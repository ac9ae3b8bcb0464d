using System;
using System.Configuration;
using System.Linq;
using Microsoft.Practices.CompositeUI;

namespace ALROREX.Infrastructure.Library.Services
{
    /// <summary>
    /// Reads and writes the modules' configuration sections in the application's configuration
    /// file, and runs the commands a section lists to start with.
    /// </summary>
    public static class ConfigurationBlockService
    {
        private static readonly char[] CommandSeparators = { ';', ',' };

        /// <summary>
        /// The section as the configuration file holds it; null when the file declares no such
        /// section.
        /// </summary>
        public static T GetSection<T>(string sectionName) where T : ConfigurationSection
        {
            return ConfigurationManager.GetSection(sectionName) as T;
        }

        /// <summary>
        /// Writes the section into the application's configuration file in place of the one there,
        /// and makes the next GetSection read it again.
        /// </summary>
        public static void SaveSection<T>(T section, string sectionName) where T : ConfigurationSection
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (config.Sections[sectionName] != null)
                config.Sections.Remove(sectionName);
            config.Sections.Add(sectionName, section);
            section.SectionInformation.ForceSave = true;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection(sectionName);
        }

        /// <summary>
        /// Runs, in order, the work item's commands named in <paramref name="commands"/>
        /// (separated by ';' or ','); nothing when the list is empty.
        /// </summary>
        public static void AutoRunCommands(WorkItem workItem, string commands)
        {
            if (workItem == null || string.IsNullOrEmpty(commands)) return;
            foreach (string name in SplitCommands(commands))
                workItem.Commands[name].Execute();
        }

        /// <summary>
        /// The command names of a list, trimmed, empty entries dropped.
        /// </summary>
        public static string[] SplitCommands(string commands)
        {
            if (string.IsNullOrEmpty(commands)) return new string[0];
            return commands.Split(CommandSeparators, StringSplitOptions.RemoveEmptyEntries)
                .Select(c => c.Trim())
                .Where(c => c.Length > 0)
                .ToArray();
        }
    }
}
