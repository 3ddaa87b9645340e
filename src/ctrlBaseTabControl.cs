using System;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;

using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;

namespace PELDEBEX.Library.BaseTabControl {

	/// <summary>
	/// ctrlBaseTabControl에 대한 요약 설명입니다.
	/// </summary>
	public class ctrlBaseTabControl : XtraTabControl {

		public delegate void SwitchTabPageDlg();

		private System.ComponentModel.Container components = null;
		private System.Timers.Timer timerTabSelection;
		private Point ptLastDragPoint;
		private XtraTabPage pageUnderCursor;
		private SwitchTabPageDlg switchTabPage;

		public ctrlBaseTabControl() {

			ptLastDragPoint = new Point(0, 0);

			InitializeComponent();

			switchTabPage = new SwitchTabPageDlg(OnSwitchTabPage);
			// Delay in milliseconds the cursor must rest on a header before it is brought to the
			// front.
			timerTabSelection = new System.Timers.Timer(500);
			timerTabSelection.Elapsed += new ElapsedEventHandler(TimerTabSelection);

			//Drag & Drop지원용
			this.DragOver += new System.Windows.Forms.DragEventHandler(this.OnDragOver);
			this.DragLeave += new System.EventHandler(this.OnDragLeave);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
		}
	   
		private void OnSwitchTabPage() {

			// we came though a loop, so the pageUnderCursor
			// is still the same
			if ((pageUnderCursor != null) && (this.SelectedTabPage != pageUnderCursor)) {
				this.SelectedTabPage = pageUnderCursor;
			}
			// reset last drag point
			ptLastDragPoint = new Point(0, 0);
			// Cleared so a later tick with no new header hit cannot reselect this page.
			pageUnderCursor = null;
		}

		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			if( disposing ) {
				timerTabSelection.Dispose();
			}
			base.Dispose( disposing );
		}

		#region InitializeComponent
		//Component 디자이너 지원에 필요한 메서드입니다.
		//이 메서드의 내용을 코드 편집기로 수정하지 마세요.
		private void InitializeComponent() {
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion

		private void OnDragOver(object sender, DragEventArgs e)
		{
			//마우스 무브를 동일한 장소에서의 무브 이벤트는 무시한다. ---------------
			Point pt = new Point(e.X, e.Y);
			// Ignores repeated DragOver events at the same screen point, so a mouse held still
			// does not restart the 500 ms timer and the switch can fire.
			if (pt.Equals(ptLastDragPoint)) return;
			ptLastDragPoint = pt;
			//--------------------------------------------------------------------

			// stop the old timer and restart a new
			timerTabSelection.Enabled = false;

			// HitTest, we need this to specify the currently selected tab
			XtraTabHitInfo hitInfo = this.CalcHitInfo(this.PointToClient(Control.MousePosition));
			// Only a hover over a page header arms the timer; anywhere else the timer stays off,
			// so pausing over page content never switches tabs.
			if (hitInfo.HitTest == XtraTabHitTest.PageHeader) {
				pageUnderCursor = hitInfo.Page;
				timerTabSelection.Enabled = true;
			}
		}

		private void OnDragLeave(object sender, EventArgs e)
		{
			// stop Tab Switch timer
			timerTabSelection.Enabled = false;
		}

		private void OnDragDrop(object sender, DragEventArgs e)
		{
			// stop Tab Switch timer
			timerTabSelection.Enabled = false;
		}

		private void TimerTabSelection(object sender, ElapsedEventArgs e)
		{
			// Disabled first so one hover switches at most once.
			timerTabSelection.Enabled = false;
			// System.Timers.Timer raises Elapsed on a thread-pool thread, so the page switch is
			// marshalled to the UI thread with BeginInvoke rather than setting SelectedTabPage
			// here.
			this.BeginInvoke(this.switchTabPage);
		}
	}
}
