/*
 * Exercises ScanForm end to end: each test writes files into a fresh temp folder, points the
 * form's private static scanFolder at it by reflection, clicks button1 and pumps messages until
 * ScanThread ends. Assertions read private controls by reflection and the static FoundFiles and
 * ScannedCount, so they depend on those field names.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LansaVo.AntiVirus.Scan.Properties;
using Xunit;

public class ScanTests {
    const string Eicar = @"X5O!P%@AP[4\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*";

    /// <summary>
    /// Reads a private instance field by name; a misspelled name makes GetField return null, so the
    /// GetValue call throws.
    /// </summary>
    static T Get<T>(ScanForm form, string name) {
        return (T)typeof(ScanForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    static string Folder(params string[] contents) {
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        // Files are named by index, so 0.com holds the first content given and the test can
        // predict which file is infected.
        for (int i = 0; i < contents.Length; i++) File.WriteAllText(Path.Combine(folder, i + ".com"), contents[i]);
        return folder;
    }

    static ScanForm Scan(string folder) {
        // The field is static, so each call replaces the folder for every form created afterwards.
        typeof(ScanForm).GetField("scanFolder", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, folder);
        ScanForm form = new ScanForm();
        form.Show();
        Get<Button>(form, "button1").PerformClick();
        while (form.ScanThread.IsAlive) Application.DoEvents();
        return form;
    }

    [Fact]
    public void SettingsResolveThroughStringLookup() {
        Assert.Equal("Virtumonde.def", Settings.Default.Definition);
        Assert.Equal("W32/Virtumonde and variants", Settings.Default.RemovalToolString);
    }

    [Fact]
    public void ScanListsOnlyTheInfectedFile() {
        string folder = Folder(Eicar, "clean");
        ScanForm form = Scan(folder);
        Assert.Equal(new[] { Path.Combine(folder, "0.com") }, ScanForm.FoundFiles);
        Assert.Equal("EICAR-Test-File", Get<ListView>(form, "resultsListView").Items[0].SubItems[2].Text);
        // Both files count as scanned, including the clean one.
        Assert.Equal(2, ScanForm.ScannedCount);
        Assert.Equal(100, form.PercentComplete);
    }

    [Fact]
    public void MissingFolderEndsTheScanWithItsMessage() {
        ScanForm form = Scan(Path.Combine(Folder(), "missing"));
        Assert.Contains("missing", Get<Label>(form, "label4").Text);
        Assert.True(Get<Button>(form, "button1").Enabled);
    }

    [Fact]
    public void RemoveLeavesTheIgnoredFile() {
        string folder = Folder(Eicar, Eicar);
        ScanForm form = Scan(folder);
        ListViewItem row = Get<ListView>(form, "resultsListView").Items[0];
        row.Selected = true;
        // The selected row is the file to keep: the menu item marks it as ignored, and button2
        // then removes the other listed file.
        Get<ToolStripMenuItem>(form, "menuItem1").PerformClick();
        Get<Button>(form, "button2").PerformClick();
        Assert.Equal(new[] { Path.Combine(folder, row.Text) }, Directory.GetFiles(folder));
    }
}
