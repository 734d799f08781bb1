/*
 * Shows a window titled with the product name and holding one button. Clicking the button copies
 * every file under the publish folder, subfolders included, into the target folder with the same
 * relative layout, overwriting files already there. A message box then shows either the number of
 * files copied or a folder-not-found message.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace DreamShieldPublishRetriever
{
    public class MainForm : Form
    {
        private readonly ProductXml product;

        public MainForm(ProductXml product)
        {
            this.product = product;
            Text = product.Name;
            var button = new Button { Text = "Récupérer", AutoSize = true };
            button.Click += (sender, e) => MessageBox.Show(Retrieve());
            Controls.Add(button);
        }

        // Copie le dossier de publication vers le dossier cible
        public String Retrieve()
        {
            // Only the publish folder is checked; the target folder and its subfolders are created
            // as files are copied.
            if (!Directory.Exists(product.PublishFolder))
                return String.Format("Le dossier {0} est introuvable", product.PublishFolder);

            String[] files = Directory.GetFiles(product.PublishFolder, "*", SearchOption.AllDirectories);
            foreach (String file in files)
            {
                // With publish "/r/p", the file "/r/p/s/b" gives "/s/b", which is trimmed to "s/b"
                // and combined into "/r/t/s/b"; without the trim, Path.Combine would return the
                // rooted "/s/b" alone.
                String target = Path.Combine(product.TargetFolder, file.Substring(product.PublishFolder.Length).TrimStart('/', '\\'));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
            }
            return String.Format("{0} fichier(s) récupéré(s)", files.Length);
        }
    }
}
