/*
 * Each test builds a Product XML string, deserializes it, and calls Retrieve on a MainForm that is
 * never shown. One test copies a temporary tree and checks the file count, a nested file and an
 * overwritten file; the other checks the missing-folder message.
 */
using System;
using System.IO;
using DreamShieldPublishRetriever;
using Xunit;

public class RetrieveTests
{
    static String Retrieve(String publish, String target)
    {
        String xml = String.Format("<Product><PublishFolder>{0}</PublishFolder><TargetFolder>{1}</TargetFolder></Product>", publish, target);
        return new MainForm((ProductXml)ProductXml.GetSerializer().Deserialize(new StringReader(xml))).Retrieve();
    }

    [Fact]
    public void CopiesPublishFolder()
    {
        // A fresh GUID gives each run its own root folder.
        String root = Path.GetTempPath() + Guid.NewGuid();
        Directory.CreateDirectory(root + "/p/s");
        Directory.CreateDirectory(root + "/t");
        File.WriteAllText(root + "/p/a", "a");
        File.WriteAllText(root + "/p/s/b", "b");
        // This stale target content must be replaced by "a", which shows that existing files are
        // overwritten.
        File.WriteAllText(root + "/t/a", "x");
        Assert.Equal("2 fichier(s) récupéré(s)", Retrieve(root + "/p", root + "/t"));
        Assert.Equal("a", File.ReadAllText(root + "/t/a"));
        Assert.Equal("b", File.ReadAllText(root + "/t/s/b"));
    }

    [Fact]
    public void MissingPublishFolder()
    {
        Assert.Equal("Le dossier /nulle/part est introuvable", Retrieve("/nulle/part", "/tmp"));
    }
}
