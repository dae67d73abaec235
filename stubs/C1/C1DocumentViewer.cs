// Stands in for ComponentOne's paid C1.WPF.C1Report.4: the viewer is WPF's own DocumentViewer.
namespace C1.WPF.C1Report {

	public class C1DocumentViewer : System.Windows.Controls.DocumentViewer {
	}
}
