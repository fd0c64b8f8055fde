// Stand-in for the .NET Framework's local file settings provider, whose Mono counterpart loses the
// userSettings values of the exe.config. Values are read from the class defaults, then from
// DalbeLix.exe.config beside the executable (userSettings, applicationSettings, connectionStrings),
// then from the user's own saved values; Save writes the user-scoped values changed in this run.
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace DalbeLix.Properties
{
    /// <summary>
    /// Unlike the .NET Framework's LocalFileSettingsProvider, this stub does not implement
    /// IApplicationSettingsProvider, so it offers no Reset, Upgrade or GetPreviousVersion, and
    /// roaming settings go to the same local file.
    /// </summary>
    public class ExeConfigSettingsProvider : SettingsProvider
    {
        /// <summary>
        /// The setter ignores its value, whereas LocalFileSettingsProvider keeps the name it is
        /// given.
        /// </summary>
        public override string ApplicationName { get { return "DalbeLix"; } set { } }

        public override void Initialize(string name, NameValueCollection config)
        {
            base.Initialize(String.IsNullOrEmpty(name) ? "ExeConfigSettingsProvider" : name, config);
        }

        /// <summary>The user's own values: a file in the local application data folder.</summary>
        public static string UserConfigPath
        {
            // A fixed path with no company, evidence-hash or version folder, unlike
            // LocalFileSettingsProvider's user.config path, so every version of the program shares
            // these values.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DalbeLix", "user.config"); }
        }

        private static string ExeConfigPath
        {
            get { return Path.Combine(Application.StartupPath, "DalbeLix.exe.config"); }
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection properties)
        {
            string group = (string)context["GroupName"];
            XmlDocument exe = Load(ExeConfigPath);
            XmlDocument user = Load(UserConfigPath);
            SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in properties)
            {
                SettingsPropertyValue value = new SettingsPropertyValue(property);
                value.SerializedValue = property.DefaultValue;
                string stored;
                if (IsUserScoped(property))
                    stored = SettingValue(user, "userSettings", group, property.Name) ?? SettingValue(exe, "userSettings", group, property.Name);
                else if (property.Attributes[typeof(SpecialSettingAttribute)] != null)
                    stored = Attribute(exe, "/configuration/connectionStrings/add[@name='" + group + "." + property.Name + "']/@connectionString");
                else
                    stored = SettingValue(exe, "applicationSettings", group, property.Name);
                if (stored != null)
                    value.SerializedValue = stored;
                value.IsDirty = false;
                values.Add(value);
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection values)
        {
            string group = (string)context["GroupName"];
            XmlDocument user = Load(UserConfigPath) ?? new XmlDocument();
            if (user.DocumentElement == null)
                user.LoadXml("<configuration><userSettings><" + group + " /></userSettings></configuration>");
            XmlNode section = user.SelectSingleNode("/configuration/userSettings/" + group);
            foreach (SettingsPropertyValue value in values)
            {
                if (!value.IsDirty || !IsUserScoped(value.Property))
                    continue;
                XmlElement setting = (XmlElement)section.SelectSingleNode("setting[@name='" + value.Name + "']");
                if (setting == null)
                {
                    setting = user.CreateElement("setting");
                    setting.SetAttribute("name", value.Name);
                    setting.AppendChild(user.CreateElement("value"));
                    section.AppendChild(setting);
                }
                setting["value"].InnerText = value.SerializedValue as string ?? "";
                value.IsDirty = false;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(UserConfigPath));
            user.Save(UserConfigPath);
        }

        private static bool IsUserScoped(SettingsProperty property)
        {
            return property.Attributes[typeof(UserScopedSettingAttribute)] != null;
        }

        private static XmlDocument Load(string path)
        {
            if (!File.Exists(path))
                return null;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path);
            return doc;
        }

        private static string SettingValue(XmlDocument doc, string scope, string group, string name)
        {
            if (doc == null)
                return null;
            XmlNode node = doc.SelectSingleNode("/configuration/" + scope + "/" + group + "/setting[@name='" + name + "']/value");
            return node == null ? null : node.InnerText;
        }

        private static string Attribute(XmlDocument doc, string xpath)
        {
            XmlNode node = doc == null ? null : doc.SelectSingleNode(xpath);
            return node == null ? null : node.Value;
        }
    }
}
