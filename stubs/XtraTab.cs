// Stand-in for DevExpress.XtraTab, a commercial suite that can't be had here: only the members
// that ctrlBaseTabControl calls, on WinForms' TabControl.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab {

	public class XtraTabPage : TabPage {
	}

	public class XtraTabControl : TabControl, ISupportInitialize {

		public XtraTabPage SelectedTabPage {
			get { return SelectedTab as XtraTabPage; }
			set { SelectedTab = value; }
		}

		// pt is in client coordinates; a point in a page's header answers PageHeader and that page.
		public XtraTabHitInfo CalcHitInfo(Point pt) {
			XtraTabHitInfo hitInfo = new XtraTabHitInfo();
			for (int i = 0; i < TabCount; i++) {
				if (GetTabRect(i).Contains(pt)) {
					hitInfo.HitTest = XtraTabHitTest.PageHeader;
					hitInfo.Page = TabPages[i] as XtraTabPage;
				}
			}
			return hitInfo;
		}

		void ISupportInitialize.BeginInit() {
			SuspendLayout();
		}

		void ISupportInitialize.EndInit() {
			ResumeLayout();
		}
	}
}

namespace DevExpress.XtraTab.ViewInfo {

	public enum XtraTabHitTest { None, PageHeader }

	public class XtraTabHitInfo {
		public XtraTabHitTest HitTest;
		public XtraTabPage Page;
	}
}
