/*
 * Drives ctrlBaseTabControl on a shown form by raising its protected drag handlers through
 * reflection, then pumping messages so timed work can run. Each test gets a new form holding three
 * pages, One to Three, and Dispose closes the form and checks that the control went with it. The
 * tests check which page is selected after resting over a header, over content, or after a leave
 * or drop, and that disposing mid-drag leaves the private timer stopped.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraTab;
using PELDEBEX.Library.BaseTabControl;
using Xunit;

public class DragSwitchTests : IDisposable {

	Form form = new Form();
	ctrlBaseTabControl tabs = new ctrlBaseTabControl { Dock = DockStyle.Fill };

	public DragSwitchTests() {
		foreach (string text in new[] { "One", "Two", "Three" }) {
			tabs.TabPages.Add(new XtraTabPage { Text = text });
		}
		form.Controls.Add(tabs);
		form.Show();
	}

	public void Dispose() {
		form.Dispose();
		Assert.True(tabs.IsDisposed);
	}

	Point Header(int index) {
		Rectangle r = tabs.GetTabRect(index);
		// Centre of the header in client coordinates, turned into screen coordinates because Raise
		// moves the real pointer.
		return tabs.PointToScreen(new Point(r.X + r.Width / 2, r.Y + r.Height / 2));
	}

	// Moves the pointer there (the control hit-tests Control.MousePosition) and raises the control's event.
	void Raise(string name, Point screen) {
		Cursor.Position = screen;
		DragEventArgs e = new DragEventArgs(null, 0, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.Move);
		typeof(Control).GetMethod("On" + name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tabs, new object[] { e });
	}

	void Wait(int tenths) {
		for (int i = 0; i < tenths; i++) {
			// Each step sleeps 100 ms and then pumps messages, so Wait(10) lasts about a second.
			Thread.Sleep(100);
			Application.DoEvents();
		}
	}

	[Fact]
	public void RestingOnAHeaderBringsItsPageToTheFront() {
		// A drag held still repeats DragOver at one point.
		for (int i = 0; i < 10; i++) {
			Raise("DragOver", Header(2));
			Wait(1);
		}
		Assert.Equal("Three", tabs.SelectedTab.Text);
	}

	[Fact]
	public void RestingOverContentNeverSwitches() {
		Raise("DragOver", Header(2));
		Wait(1);
		// Three quarters of the height lies below the headers, over page content.
		Raise("DragOver", tabs.PointToScreen(new Point(tabs.Width / 2, tabs.Height * 3 / 4)));
		Wait(10);
		Assert.Equal("One", tabs.SelectedTab.Text);
	}

	[Fact]
	public void ClosingTheFormMidDragStopsTheTimer() {
		Raise("DragOver", Header(2));
		form.Dispose();
		System.Timers.Timer timer = (System.Timers.Timer)typeof(ctrlBaseTabControl).GetField("timerTabSelection", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tabs);
		Assert.False(timer.Enabled);
	}

	[Theory, InlineData("DragLeave"), InlineData("DragDrop")]
	public void LeaveAndDropCancelTheSwitch(string cancel) {
		Raise("DragOver", Header(2));
		Wait(2);
		Raise(cancel, Header(2));
		Wait(10);
		Assert.Equal("One", tabs.SelectedTab.Text);
	}
}
