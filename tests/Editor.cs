using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace DK2BananaEditor.Tests
{
	/// <summary>
	/// Points the program at a temporary folder before MainForm is first touched.
	/// </summary>
	[SetUpFixture]
	public class Folder
	{
		public static string Dir;

		[SetUp]
		public void Make()
		{
			Dir = Path.Combine(Path.GetTempPath(), "DK2BananaEditor.Tests." + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Dir);
			Program.rominfoFileName = Path.Combine(Dir, "rominfo.ini");
			Program.configFileName = Path.Combine(Dir, "config.ini");
		}

		[TearDown]
		public void Remove()
		{
			Directory.Delete(Dir, true);
		}

		public static string File(string name)
		{
			return Path.Combine(Dir, name);
		}
	}

	/// <summary>
	/// The real MainForm, shown, with its menus and buttons pressed the way a user does.
	/// </summary>
	class Editor : IDisposable
	{
		public const string RomInfo = "[BananaSetName]\n00=はじめ\n01=second\n\n[Bananas]\nBananaSets=98304\nBananaSetCount=3\n";

		public readonly MainForm Form = new MainForm();

		/// <summary>
		/// A Normal ROM of two banks; its table sits at 01:8000 and holds three patterns.
		/// </summary>
		public static byte[] Rom()
		{
			var rom = new byte[0x20000];
			new byte[] { 0x34, 0x12, 0xCB, 0xED }.CopyTo(rom, 0xFFDC);
			new byte[] { 0x10, 0, 0x20, 0, 0x40, 0 }.CopyTo(rom, 0x18000);
			new byte[] { 3, 2, 0x98 }.CopyTo(rom, 0x18010);
			new byte[] { 4, 4, 0xF0, 0x0F }.CopyTo(rom, 0x18020);
			new byte[] { 5, 3, 0xAA, 0xAA }.CopyTo(rom, 0x18040);
			return rom;
		}

		public static string Game()
		{
			File.WriteAllText(Program.rominfoFileName, RomInfo);
			File.WriteAllBytes(Folder.File("game.smc"), Rom());
			return Folder.File("game.smc");
		}

		public Editor()
		{
			Form.Show();
		}

		public T Field<T>(string name)
		{
			return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		public void Click(string name)
		{
			var item = Field<object>(name);
			if (item is Button)
			{
				((Button)item).PerformClick();
			}
			else
			{
				((ToolStripItem)item).PerformClick();
			}
		}

		/// <summary>
		/// ファイル→開く, with the file chosen in the dialog.
		/// </summary>
		public void Open(string fileName)
		{
			Field<OpenFileDialog>("ROMopen").FileName = fileName;
			Press("Open");
			Click("開く");
		}

		public void Select(int index)
		{
			Field<ListBox>("BananaSetList").SelectedIndex = index;
		}

		public string Text(string box)
		{
			return Field<TextBox>(box).Text;
		}

		public void Type(string box, string text)
		{
			Field<TextBox>(box).Text = text;
		}

		public CheckBox Cell(int x, int y)
		{
			return Field<CheckBox[,]>("BananaSet")[x, y];
		}

		public string[] List()
		{
			return Field<ListBox>("BananaSetList").Items.Cast<object>().Select(i => i.ToString()).ToArray();
		}

		public static string Answered;

		private static Timer pressing;

		/// <summary>
		/// Presses the buttons, one on each dialog that opens next, and keeps their captions.
		/// </summary>
		public static void Press(params string[] buttons)
		{
			int next = 0;
			Answered = "";
			var timer = pressing = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				foreach (Form dialog in Application.OpenForms.Cast<Form>().ToArray())
				{
					var button = dialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text == buttons[next]);
					if (!(dialog is MainForm) && dialog.Visible && button != null)
					{
						Answered += dialog.Text + ";";
						if (++next == buttons.Length)
						{
							timer.Dispose();
						}
						button.PerformClick();
						return;
					}
				}
			};
			timer.Start();
		}

		public void Dispose()
		{
			if (pressing != null)
			{
				pressing.Dispose();
			}
			typeof(MainForm).GetField("bEdited", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
			Form.Dispose();
		}
	}
}
