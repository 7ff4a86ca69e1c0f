namespace BurningStudioProgress
{
    internal static class Codeman
    {
        public static string ProductNumber = "0";
        public static string ObjectName = "BurningStudioProgress";
        public static string ModuleName = "BurningStudioProgress";
        public static string VersionShort = "0.0.0";
        public static string VersionLong = "0.0.0.0 (0)";
        public static string UpdateVersionShort = "0.0.0";
        public static string DisplayVersionShort = "0.0.0";
        public static string DisplayVersionLong = "0.0.0.0 (0)";
        /// <summary>
        /// This path is relative to a registry hive. WindowsRegistryKeyNoSoftware is the same path
        /// without its leading Software\ segment.
        /// </summary>
        public static string WindowsRegistryKey = "Software\\Pelmerel\\Pelmerel BurningStudio Progress";
        public static string WindowsRegistryKeyNoSoftware = "Pelmerel\\Pelmerel BurningStudio Progress";
        public static string ApplicationName = "Pelmerel BurningStudio Progress";
        public static string ApplicationNameNoSpace = "PelmerelBurningStudioProgress";
        public static string ApplicationCompany = "Pelmerel";
        public static string ApplicationCopyright = "Copyright (C) 2008-2025 Pelmerel Technology GmbH & Co. KG";
    }
}
