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
}

internal static partial class StringLookup {
    
    private static System.IO.BinaryReader reader;
    
    private static readonly System.Collections.Generic.Dictionary<int, string> cache = new System.Collections.Generic.Dictionary<int, string>(102);
    
    private static byte[] data;

    private static short header;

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

    private static string sharedValue;

    public System.Threading.Thread ScanThread;

    private static System.Collections.Generic.Dictionary<string, string> valueMap;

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
