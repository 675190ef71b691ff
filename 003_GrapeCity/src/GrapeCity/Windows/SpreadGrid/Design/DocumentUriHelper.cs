/*
 * Reduces a pack URI, a component path or a file path to the part path inside an assembly. It can
 * also build the component form back from an assembly name and a part.
 */
using System;
using System.IO;

namespace GrapeCity.Windows.SpreadGrid.Design
{
    public static class DocumentUriHelper
    {
        public static string GetPart(string str)
        {
            string pack = "pack:";
            string packAppSplit = "pack://application:,,,/";
            // Scheme prefixes are stripped first, and the full application authority is tested
            // before the bare "pack:" so that the longer form wins.
            if (str.StartsWith(packAppSplit, StringComparison.OrdinalIgnoreCase))
            {
                str = str.Substring(packAppSplit.Length);
            }
            else if (str.StartsWith(pack, StringComparison.OrdinalIgnoreCase))
            {
                str = str.Substring(pack.Length);
            }
            if (str.StartsWith("//"))
            {
                str = str.Substring(2);
            }

            int pos = str.IndexOf('/');
            if (pos > 0 && str.EndsWith(",/", StringComparison.OrdinalIgnoreCase))
            {
                str = str.Substring(pos + 1);
            }

            int index = 0;
            if (str[0] == '/')
            {
                index = 1;
            }
            string part = str.Substring(index);

            pos = str.IndexOf('/', index);
            string assemblyName = string.Empty;
            if (pos > 0)
            {
                assemblyName = str.Substring(index, pos - index);
                if (assemblyName.EndsWith(";component", StringComparison.OrdinalIgnoreCase))
                {
                    part = str.Substring(pos + 1);
                }
            }
            return part;
        }

        public static string GetPart(Uri uri)
        {
            string uriString;
            if (uri.IsAbsoluteUri && uri.IsFile && 
                File.Exists(uri.LocalPath))
            {
                uriString = uri.LocalPath;
            }
            else
            {
                uriString = uri.ToString();
            }
            return GetPart(uriString);
        }

        public static string GetUriString(string assemblyName, string part)
        {
            // Does the reverse of GetPart: (MyAsm, Sheets/a.sgxml) gives
            // /MyAsm;component/Sheets/a.sgxml, which GetPart maps back to Sheets/a.sgxml.
            return "/" + assemblyName + ";component/" + part;
        }
    }
}
