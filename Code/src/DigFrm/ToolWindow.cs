/*
 * Dockable tool pane base that floats or docks on any side, with a tab context menu.
 */
using System.Windows.Forms;

namespace Code.DigFrm {
	public partial class ToolWindow :WeifenLuo.WinFormsUI.Docking.DockContent {
		public ToolWindow() {
			InitializeComponent();
		}
	}
}
