/*
 * Holds compile-time constants that identify this assembly and its related assemblies: version
 * strings, public key token, package GUIDs, licensing codes and assembly names.
 */
namespace GrapeCity.Windows.SpreadGrid
{
    using System;
    using System.Reflection;

    static class SpreadAssembly
    {
        public const string CopyrightYear = "2012";

        /// <summary>
        /// Release version.
        /// </summary>
        public const string Version = "3.0.4501.2015";
        /// <summary>
        /// Currently the same value as Version.
        /// </summary>
        public const string FileVersion = "3.0.4501.2015";

        public const string PublicKeyToken = "5c5c8ff7a6858ccc";

        public const string VSDesignPkgGuid = "a41bc183-39e8-4769-a845-ff6b1ba538b2";
        public const string VSDesignPkgGuid2 = "6E1471D8-F86B-4633-918C-8FD1D4A4EAC8";
        public const string VSDesignPkgGuid3 = "7E1471D8-F86B-4633-918C-8FD1D4A4EAC8";

        public const int VendorCode = 365;

        public const int ProductCode = 5961;

        public const string ProductKey = "PRODUCT-KEY-PLACEHOLDER";

        public const int DesignerProductCode = 7391;

        public const string DesignerProductKey = "DESIGNER-PRODUCT-KEY-PLACEHOLDER";

        public const string WpfAssemblyName = "GrapeCity.WPF.SpreadGrid";
        public const string SlAssemblyName = "GrapeCity.Silverlight.SpreadGrid";
        public const string AssemblyName = "GrapeCity.WPF.SpreadGrid";

        public const string InputManCellAssemblyName = "GrapeCity.Silverlight.SpreadGrid.InputManCell";
        /// <summary>
        /// The version and token in this full name repeat Version and PublicKeyToken, so the three
        /// must change together.
        /// </summary>
        public const string InputManCellAssemblyFullName = "GrapeCity.Silverlight.SpreadGrid.InputManCell,Version=3.0.4501.2015,Culture=neutral,PublicKeyToken=5c5c8ff7a6858ccc";

        public const string DataAnnotationsAssemblyName = "System.ComponentModel.DataAnnotations, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35";
    }
}
