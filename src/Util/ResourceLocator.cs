/*
 * Finds files embedded in the executable and builds the path of the settings file next to it. Init
 * must run before pathAndFileNameForSettings is read, since it stays null until then.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BlockMania.Util
{
    internal static class ResourceLocator
    {
        private static readonly Assembly ThisExe = Assembly.GetExecutingAssembly();
        internal static string pathAndFileNameForSettings;

        internal static void Init()
        {
            string pathOfExe = Application.StartupPath;
            pathAndFileNameForSettings = pathOfExe + "\\settings.txt";
        }

        internal static void ShowEmbeddedResources() // Only for developers, woud not be used by regular user.
        {
            Debug.WriteLine("--- Embedded resources :");
            string[] resourceNames = ThisExe.GetManifestResourceNames();
            foreach (string s in resourceNames) Debug.WriteLine($"{s}");
            Debug.WriteLine("---");
        }

        internal static Stream GetResourceStream(string resourceName)
        {
            // Matches by the end of the name, so the short file name is enough. Single throws if
            // no embedded name, or more than one, ends with it.
            string completeResourceName = ThisExe.GetManifestResourceNames().Single(str => str.EndsWith(resourceName));
            return ThisExe.GetManifestResourceStream(completeResourceName);
        }
    }
}
