using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRATERIA;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the tests on one Windows Forms thread, with a fresh copy of the sample data beside the program as it
/// is installed (Application.StartupPath: under the test runner, the test host's folder), and answers the
/// message boxes and dialogs it shows.
/// </summary>
public static class Ui
{
	public static string AppPath = Application.StartupPath;
	public static System.Collections.Generic.List<string> Messages = new System.Collections.Generic.List<string>();
	public static DialogResult Answer = DialogResult.OK;
	public static Action<Form> OnDialog;
	private static Control moMarshal;
	private static string[] msInstalled = { "Data", "aspSample_Help.html", "SortData_0.txt", "SortData_1.txt", "SortData_2.txt",
		"SortData_3.txt", "SortData_4.txt", "SortData_5.txt", "SortData_6.txt", "SortData_7.txt" };

	static Ui()
	{
		string built = Path.GetDirectoryName(new Uri(typeof(Ui).Assembly.CodeBase).LocalPath);
		if (built == AppPath)
			msInstalled = new string[0];
		foreach (string name in msInstalled)
		{
			string installed = Path.Combine(AppPath, name);
			if (Directory.Exists(installed))
				Directory.Delete(installed, true);
			Copy(Path.Combine(built, name), installed);
		}
		((System.Configuration.ApplicationSettingsBase)SettingsType.GetProperty("Default").GetValue(null, null)).Reset();
	}

	private static void Copy(string from, string to)
	{
		if (Directory.Exists(from))
		{
			Directory.CreateDirectory(to);
			foreach (string entry in Directory.GetFileSystemEntries(from))
				Copy(entry, Path.Combine(to, Path.GetFileName(entry)));
		}
		else
			File.Copy(from, to, true);
	}

	public static Type SettingsType
	{
		get { return typeof(searchDemo).Assembly.GetType("BRATERIA.Properties.Settings"); }
	}

	public static System.Configuration.ApplicationSettingsBase Settings
	{
		get { return (System.Configuration.ApplicationSettingsBase)SettingsType.GetProperty("Default").GetValue(null, null); }
	}

	// Message boxes are answered with Answer and their texts kept; other dialogs go to OnDialog.
	private static void Watch(object sender, EventArgs e)
	{
		ArrayList open = new ArrayList();
		foreach (Form form in Application.OpenForms)
			open.Add(form);
		foreach (Form form in open)
		{
			if (form.GetType().Name == "MessageBoxForm")
			{
				Messages.Add((string)Get(form, "msgbox_text"));
				form.DialogResult = Answer;
			}
			else if (form.Modal && OnDialog != null)
			{
				Action<Form> handler = OnDialog;
				OnDialog = null;
				handler(form);
			}
		}
	}

	// The Windows Forms thread is started after the type is set up, since it reads the type's fields.
	private static void StartThread()
	{
		ManualResetEvent ready = new ManualResetEvent(false);
		Thread thread = new Thread(delegate()
		{
			moMarshal = new Control();
			moMarshal.CreateControl();
			System.Windows.Forms.Timer watcher = new System.Windows.Forms.Timer();
			watcher.Interval = 50;
			watcher.Tick += new EventHandler(Watch);
			watcher.Start();
			ready.Set();
			Application.Run();
		});
		thread.SetApartmentState(ApartmentState.STA);
		thread.IsBackground = true;
		thread.Start();
		ready.WaitOne();
	}

	public static void Run(Action body)
	{
		if (moMarshal == null)
			StartThread();
		Exception failure = null;
		moMarshal.Invoke((MethodInvoker)delegate
		{
			try
			{
				Messages.Clear();
				Answer = DialogResult.OK;
				OnDialog = null;
				body();
			}
			catch (Exception ex)
			{
				failure = ex;
			}
		});
		if (failure != null)
			throw new Exception("UI test failed", failure);
	}

	/// <summary>Opens a new main window, as Main does, and waits until it has loaded.</summary>
	public static searchDemo Start()
	{
		searchDemo form = new searchDemo();
		form.Show();
		Pump();
		return form;
	}

	public static void Stop(searchDemo form)
	{
		Globals.promptExit = false;
		form.Close();
		Pump();
	}

	public static void Pump()
	{
		for (int i = 0; i < 10; i++)
		{
			Application.DoEvents();
			Thread.Sleep(5);
		}
	}

	public static object Get(object owner, string name)
	{
		for (Type type = owner.GetType(); ; type = type.BaseType)
		{
			FieldInfo field = type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
			if (field != null)
				return field.GetValue(owner);
		}
	}

	public static object Call(object owner, string name, params object[] args)
	{
		MethodInfo method = owner.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
		return method.Invoke(owner, args);
	}

	/// <summary>Clicks the window's button or menu item of that name.</summary>
	public static void Click(object owner, string name)
	{
		object control = Get(owner, name);
		if (control is MenuItem)
			((MenuItem)control).PerformClick();
		else
			((Button)control).PerformClick();
		Pump();
	}

	/// <summary>The text the document browser shows.</summary>
	public static string Shown(searchDemo form)
	{
		return form.mwbDisplay.Text;
	}

	public static string ShownHtml(searchDemo form)
	{
		return ((mshtml.IHTMLDocument2)form.mwbDisplay.Document).body.innerHTML;
	}

	public static void Search(searchDemo form, string request)
	{
		form.txtSearch.Text = request;
		Click(form, "btnSearch");
	}

	/// <summary>Checks the works of the Searchable Documents list whose file names are given, and no other.</summary>
	public static void Check(searchDemo form, params string[] filenames)
	{
		foreach (SelectionPanel.Choice_Box box in form.moSelectionPanel.MyChoice)
		{
			if (box == null)
				break;
			box.CB.Checked = Array.IndexOf(filenames, box.FileName) >= 0;
		}
	}

	public static void Collection(searchDemo form, int collection)
	{
		ComboBox list = (ComboBox)Get(form.moSelectionPanel, "cmbIndexes");
		list.SelectedIndex = collection;
		Pump();
	}

	public static string[] Results(searchDemo form)
	{
		string[] rows = new string[form.listView1.Items.Count];
		for (int i = 0; i < rows.Length; i++)
		{
			ListViewItem item = form.listView1.Items[i];
			rows[i] = item.Text + (item.SubItems.Count > 1 ? " " + item.SubItems[1].Text : "");
		}
		return rows;
	}

	public static void Enter(Control box)
	{
		typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
			.Invoke(box, new object[] { new KeyPressEventArgs((char)Keys.Enter) });
		Ui.Pump();
	}

	public static string[] SearchRows(searchDemo form, string request)
	{
		Ui.Search(form, request);
		return Ui.Results(form);
	}

	public static searchDemo StartWithAllWritings()
	{
		searchDemo form = Ui.Start();
		Globals.selectEnglishResults = 0;
		Ui.Check(form, "Divine Love and Wisdom", "Heaven and Hell", "Heaven and its Wonders and Hell", "True Christian Religion");
		return form;
	}

	/// <summary>The next file dialog is answered with that file.</summary>
	public static void AnswerFileDialog(string path)
	{
		OnDialog = delegate(Form dialog)
		{
			object fileDialog = Get(dialog, "owner");
			((ComboBox)Get(fileDialog, "fileNameComboBox")).Text = path;
			((Button)Get(fileDialog, "openSaveButton")).PerformClick();
		};
	}

	/// <summary>The next dialog of the program's own gets that text in its text box and its first button clicked.</summary>
	public static void AnswerPrompt(string text)
	{
		OnDialog = delegate(Form dialog)
		{
			foreach (Control control in dialog.Controls)
			{
				if (control is TextBox)
					control.Text = text;
			}
			foreach (Control control in dialog.Controls)
			{
				if (control is Button)
				{
					((Button)control).PerformClick();
					return;
				}
			}
		};
	}

	/// <summary>A mouse button pressed and let go over that character of the control.</summary>
	public static void MouseAt(Control control, int charIndex, MouseButtons button)
	{
		System.Drawing.Point point = ((TextBoxBase)control).GetPositionFromCharIndex(charIndex);
		point.Offset(2, 2);
		control.Focus();
		typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(control, new object[] { new MouseEventArgs(button, 1, point.X, point.Y, 0) });
		Pump();
	}
}
