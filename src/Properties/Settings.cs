/*
 * Holds the program's settings in a single synchronized instance reached through Default. Each
 * property reads and writes the base indexer under its own name and casts the stored value to the
 * property's type. Defaults are given as strings and converted to that type. Application-scoped
 * settings have getters only; user-scoped ones can also be set.
 */
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace DalbeLix.Properties
{
    /// <summary>
    /// The program's settings: application-scoped values come from DalbeLix.exe.config,
    /// user-scoped ones from its userSettings section and then from the user's own saved values.
    /// </summary>
    [SettingsProvider(typeof(ExeConfigSettingsProvider))]
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that reads and writes from several threads go through
        /// one lock.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string RAConnectionString
        {
            get { return ((string)(this["RAConnectionString"])); }
            set { this["RAConnectionString"] = value; }
        }

        [ApplicationScopedSetting]
        [SpecialSetting(SpecialSetting.ConnectionString)]
        [DefaultSettingValue("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\Data\\projects.mdb;Persist Security Info=True")]
        public string ProjectsConnectionString
        {
            get { return ((string)(this["ProjectsConnectionString"])); }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string projectName
        {
            get { return ((string)(this["projectName"])); }
            set { this["projectName"] = value; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("DalbeLix")]
        public string DalbeLix_Name
        {
            get { return ((string)(this["DalbeLix_Name"])); }
        }

        [UserScopedSetting]
        [DefaultSettingValue("100, 100")]
        public Point mainFormLocation
        {
            get { return ((Point)(this["mainFormLocation"])); }
            set { this["mainFormLocation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("800, 600")]
        public Size mainFormClientSize
        {
            get { return ((Size)(this["mainFormClientSize"])); }
            set { this["mainFormClientSize"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Normal")]
        public FormWindowState mainFormWindowState
        {
            get { return ((FormWindowState)(this["mainFormWindowState"])); }
            set { this["mainFormWindowState"] = value; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("DalbeLix.layout.xml")]
        public string managerConfigFileName
        {
            get { return ((string)(this["managerConfigFileName"])); }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool showProjectListPanel
        {
            get { return ((bool)(this["showProjectListPanel"])); }
            set { this["showProjectListPanel"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int viewCheckedIndex
        {
            get { return ((int)(this["viewCheckedIndex"])); }
            set { this["viewCheckedIndex"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Office2007Blue")]
        public PaletteModeManager viewState
        {
            get { return ((PaletteModeManager)(this["viewState"])); }
            set { this["viewState"] = value; }
        }
    }
}
