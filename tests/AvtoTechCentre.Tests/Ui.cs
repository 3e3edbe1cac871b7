using AvtoTechCentre.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace AvtoTechCentre.Tests
{
	static class Ui
	{
		/// <summary>
		/// Runs a user action; every message box it shows is closed from a timer, and their texts
		/// are returned.
		/// </summary>
		public static List<string> Messages(Action action)
		{
			var texts = new List<string>();
			using (var timer = new Timer { Interval = 50 })
			{
				timer.Tick += (sender, e) =>
				{
					foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
					{
						texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
						box.Close();
					}
				};
				timer.Start();
				action();
			}
			return texts;
		}

		public static T Get<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).Single();
		}

		public static List<string> Click(Control parent, string button)
		{
			return Messages(() => Get<Button>(parent, button).PerformClick());
		}

		public static T Opened<T>() where T : Form
		{
			return Application.OpenForms.OfType<T>().LastOrDefault();
		}

		/// <summary>
		/// Logs on through the shown Logon form, as a user does; the AdminForm it opens, or null.
		/// </summary>
		public static AdminForm LogOn(Logon logon, string login, string password, out List<string> messages)
		{
			Get<TextBox>(logon, "LoginText").Text = login;
			Get<TextBox>(logon, "PasswordText").Text = password;
			messages = Click(logon, "LogonButton");
			return Opened<AdminForm>();
		}

		/// <summary>
		/// Logs on as the seeded administrator, runs the test on the AdminForm it opens, closes both.
		/// </summary>
		public static void OnAdminForm(Action<AdminForm> test)
		{
			using (var logon = new Logon())
			{
				logon.Show();
				AdminForm admin = LogOn(logon, "admin", "admin", out List<string> messages);
				try
				{
					test(admin);
				}
				finally
				{
					admin.Close();
				}
			}
		}

		/// <summary>
		/// Edits a grid cell as a user does: make it current, type into the editor, leave it.
		/// </summary>
		public static List<string> Edit(DataGridView grid, DataGridViewCell cell, string text)
		{
			grid.CurrentCell = cell;
			grid.BeginEdit(true);
			grid.EditingControl.Text = text;
			return Messages(() => grid.EndEdit());
		}
	}
}
