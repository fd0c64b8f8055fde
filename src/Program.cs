/*
 * Starts the Windows Forms application: it shows a splash screen, reports on that screen each
 * assembly loaded during startup, then runs mainForm until it closes.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.IO;

namespace DalbeLix
{
    static class Program
    {
        static SplashScreen splash;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();            
            Application.SetCompatibleTextRenderingDefault(false);

            //Cтартовая форма
            splash = SplashScreen.Current;
            splash.ShowSplashScreen();

            // Registered after the splash exists because asmLoadHandler writes to it, so
            // assemblies loaded before this line are not reported.
            AppDomain domain = AppDomain.CurrentDomain;
            domain.AssemblyLoad += new AssemblyLoadEventHandler(asmLoadHandler);

            //Запускаем приложение
            Application.Run(new mainForm());
            return;
        }

        /// <summary>
        /// Returns the first manifest resource whose name ends with the given text, so callers can
        /// omit the namespace prefix. Returns null when no name matches.
        /// </summary>
        private static Stream GetResourceStream(string resource)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();

            // Loop over all resources in the assembly looking for a suffix "resource"
            foreach (string resourceName in assembly.GetManifestResourceNames())
                if (resourceName.EndsWith(resource))
                    return assembly.GetManifestResourceStream(resourceName);
            return null;
        }

        private static void asmLoadHandler(object sender, AssemblyLoadEventArgs args)
        {
            splash.SetStatus = "Загрузка сборки: " + args.LoadedAssembly.GetName().Name + " ...";
        }

    }
}
