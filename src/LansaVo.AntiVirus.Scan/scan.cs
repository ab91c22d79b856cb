using System;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using LansaVo.AntiVirus.Scan.Properties;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class ResourceStrings {
    
    private static System.Resources.ResourceManager resourceMan;
    
    private static System.Globalization.CultureInfo resourceCulture;
    
    internal ResourceStrings() {
    }
}



public sealed partial class AboutForm : DevComponents.DotNetBar.Office2007Form {
    
    private System.Windows.Forms.Label label1;
    
    private System.Windows.Forms.Label label2;
    
    private System.Windows.Forms.Panel panel1;
    
    private DevComponents.DotNetBar.ButtonX okButton;
    
    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
        if ((disposing && components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    private System.ComponentModel.IContainer components=null;
    
    public AboutForm() {
        this.InitializeComponent();
        base.Office2007ColorTable = DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black;
    }

    private void InitializeComponent() {
        this.label1 = new Label { Dock = DockStyle.Top, Text = Settings.Default.RemovalToolString };
        this.label2 = new Label { Dock = DockStyle.Top, Text = "Version " + this.GetType().Assembly.GetName().Version };
        this.okButton = new DevComponents.DotNetBar.ButtonX { DialogResult = DialogResult.OK, Text = "OK" };
        this.panel1 = new Panel { Dock = DockStyle.Bottom };
        this.panel1.Controls.Add(this.okButton);
        this.Controls.AddRange(new Control[] { this.label2, this.label1, this.panel1 });
        this.Text = "About";
    }
}

internal static partial class StringLookup {

    internal static string GetString(int id) {
        string value;
        if (!cache.TryGetValue(id, out value)) {
            if (reader == null) {
                reader = new BinaryReader(typeof(StringLookup).Assembly.GetManifestResourceStream("scan.StringLookup.bin"));
                keyLength = reader.ReadInt16();
                offset = reader.ReadInt32();
                key = reader.ReadBytes(keyLength);
                data = reader.ReadBytes((int)reader.BaseStream.Length);
                for (int i = 0; i < data.Length; i++) data[i] ^= key[i % keyLength];
            }
            int position = id ^ offset;
            cache[id] = value = System.Text.Encoding.UTF8.GetString(data, position + 1, data[position]);
        }
        return value;
    }
    
    private static System.IO.BinaryReader reader;
    
    private static readonly System.Collections.Generic.Dictionary<int, string> cache = new System.Collections.Generic.Dictionary<int, string>(102);
    
    private static byte[] data;

    private static short keyLength;

    private static int offset;

    private static byte[] key;
}



public sealed partial class ScanForm : DevComponents.DotNetBar.Office2007Form {

    private System.Windows.Forms.ColumnHeader columnHeader5;

    private System.Windows.Forms.ToolStripMenuItem menuItem2;  

    private System.Windows.Forms.Label label1;  

    private System.Windows.Forms.Label label2;

    private System.Windows.Forms.Label label3;

    private System.Windows.Forms.Label label4;  

    private System.Windows.Forms.Panel panel3;

    private DevComponents.DotNetBar.ButtonX button1;  

    private DevComponents.DotNetBar.ButtonX button2;

    private System.Windows.Forms.Label label5;  

    private System.ComponentModel.IContainer components;  

    private System.Windows.Forms.PictureBox pictureBox1;  

    private System.Windows.Forms.Label label6;  

    private System.Windows.Forms.PictureBox pictureBox2;
    
    private System.Windows.Forms.ListView resultsListView;

    private System.Windows.Forms.ColumnHeader columnHeader1;


    private System.Windows.Forms.ColumnHeader columnHeader2;

    private System.Windows.Forms.ColumnHeader columnHeader3;

    private System.Windows.Forms.ColumnHeader columnHeader4;

    private System.Windows.Forms.Panel panel1;

    private System.Windows.Forms.ProgressBar scanProgressBar;

    private System.Windows.Forms.ContextMenuStrip resultsContextMenu;

    private System.Windows.Forms.ToolStripMenuItem menuItem1;

    private System.Windows.Forms.Panel panel2;

    public decimal PercentComplete;

    private byte[] buffer;

    private static string scanFolder;

    public System.Threading.Thread ScanThread;

    private static System.Collections.Generic.Dictionary<string, string> definitions;

    [System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GlobalAddAtom", CharSet=System.Runtime.InteropServices.CharSet.Auto, SetLastError=true)]
    private static extern ushort GlobalAddAtom(string atomName);

    [System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GlobalFindAtom", CharSet=System.Runtime.InteropServices.CharSet.Auto, SetLastError=true)]
    private static extern ushort GlobalFindAtom(string atomName);

    [System.Runtime.InteropServices.DllImportAttribute("kernel32.dll", EntryPoint="GlobalDeleteAtom", CharSet=System.Runtime.InteropServices.CharSet.Auto, SetLastError=true)]
    private static extern ushort GlobalDeleteAtom(ushort atom);

    private System.Windows.Forms.ImageList imageList = new System.Windows.Forms.ImageList();

    public ScanForm() {
        this.InitializeComponent();
        base.Office2007ColorTable = DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Black;
    }
    
    public static System.Collections.Generic.List<string> FoundFiles = new System.Collections.Generic.List<string>();
    
    public static System.Collections.Generic.List<string> IgnoredFiles = new System.Collections.Generic.List<string>();
    
    public static bool IsScanning = false; 
    
    public static int ScannedCount = 0;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if ((disposing && components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private delegate void ControlTextHandler(System.Windows.Forms.Control control, string text, object value);

    public delegate void StatusHandler(string status);
    
    public delegate void ProgressHandler(int value);
    
    public delegate void CountHandler(int count);

    [STAThread]
    static void Main(string[] args) {
        scanFolder = args.Length > 0 ? args[0] : Environment.SystemDirectory;
        string name = Settings.Default.RemovalToolString;
        if (GlobalFindAtom(name) != 0) {
            MessageBox.Show(name + " is already running.", name);
            return;
        }
        ushort atom = GlobalAddAtom(name);
        Application.Run(new ScanForm());
        GlobalDeleteAtom(atom);
    }

    private void InitializeComponent() {
        this.label1 = new Label { Dock = DockStyle.Top, Text = Settings.Default.RemovalToolString };
        this.label2 = new Label { Dock = DockStyle.Top, Text = "Scans a folder and removes the infected files." };
        this.panel1 = new Panel { Dock = DockStyle.Top, Height = 50 };
        this.panel1.Controls.AddRange(new Control[] { this.label2, this.label1 });
        this.menuItem1 = new ToolStripMenuItem("Ignore", null, this.menuItem1_Click);
        this.menuItem2 = new ToolStripMenuItem("Remove", null, this.button2_Click);
        this.resultsContextMenu = new ContextMenuStrip();
        this.resultsContextMenu.Items.AddRange(new ToolStripItem[] { this.menuItem1, this.menuItem2 });
        this.resultsListView = new ListView { ContextMenuStrip = this.resultsContextMenu, Dock = DockStyle.Fill, FullRowSelect = true, View = View.Details };
        this.columnHeader1 = this.resultsListView.Columns.Add("File", 150);
        this.columnHeader2 = this.resultsListView.Columns.Add("Folder", 200);
        this.columnHeader3 = this.resultsListView.Columns.Add("Threat", 120);
        this.columnHeader4 = this.resultsListView.Columns.Add("Size", 60);
        this.columnHeader5 = this.resultsListView.Columns.Add("Status", 100);
        this.panel2 = new Panel { Dock = DockStyle.Fill };
        this.panel2.Controls.Add(this.resultsListView);
        this.label3 = new Label { Dock = DockStyle.Left, Text = "Files scanned: 0" };
        this.label4 = new Label { Dock = DockStyle.Fill };
        this.scanProgressBar = new ProgressBar { Dock = DockStyle.Top };
        this.label5 = new Label { Dock = DockStyle.Right };
        this.button1 = new DevComponents.DotNetBar.ButtonX { Dock = DockStyle.Right, Text = "Scan" };
        this.button1.Click += this.button1_Click;
        this.button2 = new DevComponents.DotNetBar.ButtonX { Dock = DockStyle.Right, Text = "Remove" };
        this.button2.Click += this.button2_Click;
        this.label6 = new Label { Dock = DockStyle.Right, Text = "About" };
        this.label6.Click += this.label6_Click;
        this.panel3 = new Panel { Dock = DockStyle.Bottom, Height = 50 };
        this.panel3.Controls.AddRange(new Control[] { this.label4, this.label3, this.label5, this.button1, this.button2, this.label6, this.scanProgressBar });
        this.ClientSize = new System.Drawing.Size(640, 400);
        this.Controls.AddRange(new Control[] { this.panel2, this.panel1, this.panel3 });
        this.Text = Settings.Default.RemovalToolString;
    }

    private void button1_Click(object sender, EventArgs e) {
        IsScanning = true;
        this.button1.Enabled = false;
        FoundFiles.Clear();
        this.resultsListView.Items.Clear();
        this.ScanThread = new System.Threading.Thread(this.Scan);
        this.ScanThread.IsBackground = true;
        this.ScanThread.Start();
    }

    private void Scan() {
        string status;
        try {
            definitions = new System.Collections.Generic.Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Settings.Default.Definition))) {
                definitions[line.Substring(0, 32)] = line.Substring(33);
            }
            string[] files = Directory.GetFiles(scanFolder);
            ScannedCount = 0;
            this.PercentComplete = 0;
            MD5 md5 = MD5.Create();
            foreach (string file in files) {
                this.Invoke(new StatusHandler(this.SetStatus), file);
                string name = null;
                try {
                    this.buffer = File.ReadAllBytes(file);
                    definitions.TryGetValue(BitConverter.ToString(md5.ComputeHash(this.buffer)).Replace("-", "").ToLower(), out name);
                } catch (Exception) { }
                if (name != null && !IgnoredFiles.Contains(file)) {
                    FoundFiles.Add(file);
                    this.Invoke(new ControlTextHandler(this.AddRow), this.resultsListView, Path.GetFileName(file), new[] { Path.GetDirectoryName(file), name, this.buffer.Length.ToString(), "Found" });
                }
                ScannedCount++;
                this.PercentComplete = ScannedCount * 100m / files.Length;
                this.Invoke(new CountHandler(this.SetCount), ScannedCount);
                this.Invoke(new ProgressHandler(this.SetProgress), (int)this.PercentComplete);
            }
            status = "Scan complete: " + FoundFiles.Count + " threat(s) found.";
        } catch (Exception ex) {
            status = ex.Message;
        }
        IsScanning = false;
        this.Invoke(new StatusHandler(this.SetStatus), status);
    }

    private void AddRow(Control control, string text, object value) {
        ((ListView)control).Items.Add(text).SubItems.AddRange((string[])value);
    }

    private void SetStatus(string status) {
        this.label4.Text = status;
        this.button1.Enabled = !IsScanning;
    }

    private void SetProgress(int value) {
        this.scanProgressBar.Value = value;
        this.label5.Text = value + "%";
    }

    private void SetCount(int count) {
        this.label3.Text = "Files scanned: " + count;
    }

    private void button2_Click(object sender, EventArgs e) {
        foreach (ListViewItem row in this.resultsListView.Items) {
            string file = Path.Combine(row.SubItems[1].Text, row.Text);
            if (!(row.Selected || sender == this.button2) || !FoundFiles.Contains(file) || IgnoredFiles.Contains(file)) continue;
            try {
                File.Delete(file);
                FoundFiles.Remove(file);
                row.SubItems[4].Text = "Removed";
            } catch (Exception ex) {
                row.SubItems[4].Text = ex.Message;
            }
        }
    }

    private void menuItem1_Click(object sender, EventArgs e) {
        foreach (ListViewItem row in this.resultsListView.SelectedItems) {
            IgnoredFiles.Add(Path.Combine(row.SubItems[1].Text, row.Text));
            row.SubItems[4].Text = "Ignored";
        }
    }

    private void label6_Click(object sender, EventArgs e) {
        new AboutForm().ShowDialog(this);
    }
}

namespace LansaVo.AntiVirus.Scan.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        public Settings() {
        }

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Virtumonde.def")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Definition {
            get {
                return ((string)(this[global::StringLookup.GetString(-120213322)]));
            }
            set {
                this[global::StringLookup.GetString(-120213322)] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("W32/Virtumonde and variants")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string RemovalToolString {
            get {
                return ((string)(this[global::StringLookup.GetString(-120213337)]));
            }
            set {
                this[global::StringLookup.GetString(-120213337)] = value;
            }
        }
    }
}

public static class NativeMethods
{
    [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "SendMessage")]
    public static extern uint SendMessage(System.IntPtr windowHandle, uint Msg, uint wParam, uint lParam);
}
