/*
 * Starts the viewer after preparing plug-ins and user settings. It scans the executable's folder
 * for DLLs and loads each one into a throwaway AppDomain to see whether any type carries
 * BalanceDataProviderAttribute. Only the matching assemblies are then loaded into the main domain.
 * Before the message loop it migrates settings when the assembly version changes and sets
 * AutoStart from whether a startup shortcut exists; settings are saved on exit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Policy;
using System.Windows.Forms;

using MyBalance.Common;

namespace MyBalance.Viewer {
    static class Program {
        [STAThread]
        static void Main() {
            LoadProviders();
            UpgradeSettings();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ApplicationExit += new EventHandler(OnApplicationExit);

            ViewerForm form = new ViewerForm();
            ValidateAutoStartOption(form);
            Application.Run(new ViewerForm());
        }

        private static void LoadProviders() {
            string path = Path.GetDirectoryName(SysUtil.GetApplicationPath());

            // Step 1: Look for any provider assemblies in our folder.
            string[] providers = Directory.GetFiles(path, "*.dll");

            // Step 2: For each provider assembly, load it into a temporary
            // AppDomain for checking.
            List<string> toLoad = new List<string>();
            foreach (string file in providers) {
                if (CheckAssemblyForProviders(file, path)) {
                    toLoad.Add(file);
                }
            }

            // Step 3: For any provider assemblies discovered in Step 2, load
            // the assembly into our AppDomain.
            foreach (string file in toLoad) {
                // Loading by assembly name rather than file path resolves through the current
                // domain's normal probing.
                AppDomain.CurrentDomain.Load(Path.GetFileNameWithoutExtension(file));
            }
        }

        private static bool CheckAssemblyForProviders(string file, string appFolder) {
            AppDomain domain = null;

            try {
                // The test domain's application base is the scanned folder, so the name-only Load
                // below probes there, with shadow copying off.
                domain = AppDomain.CreateDomain("Provider Plugin Test Domain", null, appFolder, null, false);
                domain.AssemblyResolve += OnAssemblyResolve;

                string filename = Path.GetFileNameWithoutExtension(file);
                AssemblyName name = new AssemblyName(filename);
                Assembly assembly = domain.Load(name);

                // If any type fails to load, GetTypes throws, and the rethrow sends that exception
                // up through LoadProviders to Main.
                Type[] types = assembly.GetTypes();
                foreach (Type type in types) {
                    if (Attribute.IsDefined(type, typeof(BalanceDataProviderAttribute))) {
                        return true;
                    }
                }

                return false;
            } catch (Exception) {
                throw;
            } finally {
                // Runs on both return and exception; the null check covers CreateDomain itself
                // failing.
                if (domain != null)
                    AppDomain.Unload(domain);
            }
        }

        private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args) {
            return null;
        }

        private static void OnAssemblyLoad(object sender, AssemblyLoadEventArgs args) {
        }

        /// <summary>
        /// Settings changed during the session persist only through this save.
        /// </summary>
        private static void OnApplicationExit(object sender, EventArgs e) {
            Properties.Settings.Default.Save();
        }

        private static void UpgradeSettings() {
            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            if (version != MyBalance.Viewer.Properties.Settings.Default.Version) {
                MyBalance.Viewer.Properties.Settings.Default.Upgrade();
                MyBalance.Viewer.Properties.Settings.Default.Version = version;
                MyBalance.Viewer.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// The shortcut is looked up by the form's title, and the stored AutoStart value is
        /// overwritten on every launch.
        /// </summary>
        private static void ValidateAutoStartOption(ViewerForm form) {
            string filename = SysUtil.GetShortcutPath(form.Text);
            MyBalance.Viewer.Properties.Settings.Default.AutoStart = (File.Exists(filename)) ? CheckState.Checked :
                CheckState.Unchecked;
        }
    }
}
