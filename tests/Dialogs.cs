using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Meltator.Tests
{
	/// <summary>
	/// Answers the modal dialogs (message boxes, prompts) that the code under test opens on the UI
	/// thread: a WinForms timer ticks inside the dialog's message loop and closes each modal form
	/// with the answer that the handler gives for it (null leaves it open). Every dialog it closed
	/// is recorded with its caption and the texts of its controls.
	/// </summary>
	public sealed class Dialogs : IDisposable
	{
		private readonly Timer timer = new Timer();
		public readonly List<string> Seen = new List<string>();

		public Dialogs(Func<Form, DialogResult?> answer)
		{
			// Mono's file dialog opens in the last folder it used (kept in ~/.mono/mwf_config); when that
			// folder is gone (a test's temp folder) it falls back to Desktop://, and with no ~/Desktop it
			// spins. Every dialog a test answers starts in a small folder of its own instead.
			Type config = typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig");
			if (config != null) {
				config.GetMethod("SetValue", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
					.Invoke(null, new object[] { "FileDialog", "LastFolder", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "meltator-dialogs")).FullName });
			}
			timer.Interval = 100;
			timer.Tick += delegate {
				foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) {
					if (!form.Modal) continue;
					DialogResult? result = answer(form);
					if (result == null) continue;
					Seen.Add(form.Text + ": " + string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text)));
					form.DialogResult = result.Value;
				}
			};
			timer.Start();
		}

		/// <summary>Answers every modal dialog with the same result.</summary>
		public Dialogs(DialogResult answer) : this(f => answer) { }

		public void Dispose()
		{
			timer.Stop();
			timer.Dispose();
		}
	}
}
