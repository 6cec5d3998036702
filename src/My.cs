/*
 * Gives Form1 the Visual Basic My members it uses, built on the runtime's classes, with one
 * user-scoped setting.
 */
using System.Configuration;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.Devices;

namespace Ping_Monitor.My
{
    // The parts of Visual Basic's My namespace that Form1 calls, on the runtime's own classes.
    internal static class MyProject
    {
        internal static readonly Computer Computer = new Computer();
        internal static readonly ApplicationBase Application = new ApplicationBase();
    }

    internal sealed class MySettings : ApplicationSettingsBase
    {
        /// <summary>
        /// The value lives in ApplicationSettingsBase under this name and is the empty string until
        /// it is set or loaded.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ipadressyaz
        {
            get { return (string)this["ipadressyaz"]; }
            set { this["ipadressyaz"] = value; }
        }
    }

    internal static class MySettingsProperty
    {
        internal static readonly MySettings Settings = new MySettings();
    }
}
