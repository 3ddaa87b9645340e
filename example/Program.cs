using System;
using System.Windows.Forms;

using DevExpress.XtraTab;
using PELDEBEX.Library.BaseTabControl;

// Shows the control in a form, beside a list whose items can be dragged onto its page headers.
static class Program {

	[STAThread]
	static void Main() {
		ListBox list = new ListBox { Dock = DockStyle.Left };
		list.Items.AddRange(new object[] { "Apple", "Pear", "Plum" });
		list.MouseDown += (sender, e) => {
			int index = list.IndexFromPoint(e.Location);
			if (index >= 0) {
				list.DoDragDrop(list.Items[index], DragDropEffects.Copy);
			}
		};
		ctrlBaseTabControl tabs = new ctrlBaseTabControl { Dock = DockStyle.Fill, AllowDrop = true };
		foreach (string text in new[] { "One", "Two", "Three" }) {
			tabs.TabPages.Add(new XtraTabPage { Text = text });
		}
		Form form = new Form { Text = "ctrlBaseTabControl" };
		form.Controls.Add(tabs);
		form.Controls.Add(list);
		Application.Run(form);
	}
}
