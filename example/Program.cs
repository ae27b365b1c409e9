/*
 * Builds a small dark window with two MyToggle controls, one starting off and one on. Each toggle
 * is paired with a label that reads ON or OFF, and a CheckedChanged handler keeps that label in
 * step with the toggle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elden_Ring_By_TW
{
	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			Form form = new Form();
			form.Text = "MyToggle example";
			form.ClientSize = new Size(220, 100);
			form.BackColor = Color.FromArgb(30, 31, 35);
			AddToggle(form, 20, false);
			AddToggle(form, 60, true);
			Application.Run(form);
		}

		private static void AddToggle(Form form, int top, bool isChecked)
		{
			MyToggle toggle = new MyToggle();
			toggle.Location = new Point(20, top);
			toggle.Checked = isChecked;
			Label label = new Label();
			label.Location = new Point(100, top + 5);
			label.ForeColor = Color.White;
			// The handler is attached only after Checked is set, so the label's starting text must
			// be written here.
			label.Text = isChecked ? "ON" : "OFF";
			// The lambda captures this call's toggle and label, so each toggle updates only its
			// own label.
			toggle.CheckedChanged += sender => label.Text = toggle.Checked ? "ON" : "OFF";
			form.Controls.Add(toggle);
			form.Controls.Add(label);
		}
	}
}
