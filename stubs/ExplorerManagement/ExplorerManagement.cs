// Stand-in for the host's ExplorerManagement assembly (not available here): the customization
// state and explorer IO interfaces, and an IO that keeps a state in an INI file.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace ExplorerManagement
{
    /// <summary>
    /// A window layout; its public read/write properties are what an IExplorerIO stores.
    /// </summary>
    public interface ICustomizationState
    {
    }

    public interface IExplorerIO
    {
        bool ReadCustomizationState(ICustomizationState state);

        bool WriteCustomizationState(ICustomizationState state);
    }

    /// <summary>
    /// Keeps one state in an INI file: a [State] section of Name=Value lines ending at an empty
    /// line, nested objects as dotted names, string arrays joined by '|'.
    /// </summary>
    public class INIExplorerIO : IExplorerIO
    {
        private const string kSection = "[State]";

        public INIExplorerIO(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }

        public bool ReadCustomizationState(ICustomizationState state)
        {
            if (state == null || !File.Exists(FileName))
            {
                return false;
            }
            using (StreamReader reader = new StreamReader(FileName))
            {
                return Read(state, reader);
            }
        }

        public bool WriteCustomizationState(ICustomizationState state)
        {
            if (state == null)
            {
                return false;
            }
            try
            {
                using (StreamWriter writer = new StreamWriter(FileName))
                {
                    Write(state, writer);
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the next [State] section (up to an empty line); false when there is none.
        /// </summary>
        public static bool Read(ICustomizationState state, TextReader reader)
        {
            string line;
            while ((line = reader.ReadLine()) != null && line.Trim() != kSection)
            {
            }
            if (line == null)
            {
                return false;
            }
            var values = new Dictionary<string, string>();
            while ((line = reader.ReadLine()) != null && line.Trim().Length > 0)
            {
                int split = line.IndexOf('=');
                if (split > 0)
                {
                    values[line.Substring(0, split).Trim()] = line.Substring(split + 1);
                }
            }
            Apply(state, "", values);
            return true;
        }

        public static void Write(ICustomizationState state, TextWriter writer)
        {
            var lines = new List<string> { kSection };
            Collect(state, "", lines);
            foreach (string line in lines)
            {
                writer.WriteLine(line);
            }
            writer.WriteLine();
        }

        private static IEnumerable<PropertyInfo> StoredProperties(object target)
        {
            foreach (PropertyInfo property in target.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.GetIndexParameters().Length == 0)
                {
                    yield return property;
                }
            }
        }

        private static bool IsNested(Type type)
        {
            return type.IsClass && type != typeof(string) && type != typeof(string[]);
        }

        private static void Collect(object target, string prefix, List<string> lines)
        {
            foreach (PropertyInfo property in StoredProperties(target))
            {
                object value = property.GetValue(target, null);
                if (IsNested(property.PropertyType))
                {
                    if (value != null)
                    {
                        Collect(value, prefix + property.Name + ".", lines);
                    }
                }
                else if (property.CanWrite && value != null)
                {
                    string text = value is string[]? string.Join("|", (string[])value) : TypeDescriptor.GetConverter(property.PropertyType).ConvertToInvariantString(value);
                    lines.Add(prefix + property.Name + "=" + text);
                }
            }
        }

        private static void Apply(object target, string prefix, Dictionary<string, string> values)
        {
            foreach (PropertyInfo property in StoredProperties(target))
            {
                string text;
                if (IsNested(property.PropertyType))
                {
                    object value = property.GetValue(target, null);
                    if (value != null)
                    {
                        Apply(value, prefix + property.Name + ".", values);
                    }
                }
                else if (property.CanWrite && values.TryGetValue(prefix + property.Name, out text))
                {
                    object value = property.PropertyType == typeof(string[])
                        ? (text.Length == 0 ? new string[0] : text.Split('|'))
                        : TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(text);
                    property.SetValue(target, value, null);
                }
            }
        }
    }
}
