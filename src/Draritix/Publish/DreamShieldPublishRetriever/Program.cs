/*
 * Loads a product description from an XML file, taken from the first command-line argument or else
 * Product.xml beside the executable, and opens MainForm with the resulting ProductXml. A missing
 * file or one that fails to deserialize ends the program after a message box. Outside the debug
 * case, any exception escaping the form loop is reported in a critical-error dialog.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;

namespace DreamShieldPublishRetriever
{
    static class Program
    {
        /// <summary>
        /// Set once in Main before the form starts; true when the process name contains "vshost" or
        /// equals "devenv".
        /// </summary>
        public static Boolean DebugRun { get; set; }

        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main(String[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Chemin du fichier XML fourni en argument
            String productFile = null;
            if (args.Length > 0)
                productFile = args[0];
            else
                productFile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Product.xml");

            // Checked before opening so a bad path gives a warning instead of an exception.
            if (!File.Exists(productFile))
            {
                MessageBox.Show(String.Format("Le fichier {0} est introuvable", productFile), "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ProductXml product = null;
            using (var stream = new FileStream(productFile, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    product = (ProductXml)ProductXml.GetSerializer().Deserialize(stream);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("Le fichier {0} n'est pas valide.\n{1}", productFile, ex.Message), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            Program.DebugRun = Process.GetCurrentProcess().ProcessName.Contains("vshost") || Process.GetCurrentProcess().ProcessName == "devenv";
            // In this case exceptions are left uncaught so they surface where they are thrown.
            if (Program.DebugRun)
                Application.Run(new MainForm(product));
            else
            {
                try
                {
                    Application.Run(new MainForm(product));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("Erreur critique dans le programme :\n{0}", ex), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
