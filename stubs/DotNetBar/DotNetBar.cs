// Stand-in for DevComponents DotNetBar, which no registry serves here: only the members scan.exe uses.
namespace DevComponents.DotNetBar {
    public class Office2007Form : System.Windows.Forms.Form {
        public Rendering.eOffice2007ColorScheme Office2007ColorTable { get; set; }
    }

    public class ButtonX : System.Windows.Forms.Button { }
}

namespace DevComponents.DotNetBar.Rendering {
    public enum eOffice2007ColorScheme { Black }
}
