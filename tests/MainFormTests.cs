/*
 * Drives a shown MainForm through an Editor in each test. Setup writes rominfo.ini and a two-bank
 * Normal ROM into the temporary folder and opens it, and teardown disposes the editor. Tests
 * reshape that image with the Interleaved and Headered helpers, toggle cells, type into boxes and
 * press menu items and buttons. They answer modal dialogs by calling Editor.Press before the click
 * that opens them, then check the ROM buffer, saved files, list and title.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace DK2BananaEditor.Tests
{
	[TestFixture]
	public class MainFormTests
	{
		private string game;

		private Editor editor;

		[SetUp]
		public void OpenGame()
		{
			game = Editor.Game();
			editor = new Editor();
			editor.Open(game);
		}

		[TearDown]
		public void CloseGame()
		{
			editor.Dispose();
		}

		/// <summary>
		/// Lays out the two banks by hand as bank 0 upper, bank 1 upper, bank 0 lower, bank 1
		/// lower, each 0x8000 bytes. The checksum at 0xFFDC then lands at file offset 0x7FDC, the
		/// place ROM_OPEN_Decision tries second.
		/// </summary>
		private static byte[] Interleaved(byte[] rom)
		{
			var file = new byte[rom.Length];
			Array.Copy(rom, 0x8000, file, 0, 0x8000);
			Array.Copy(rom, 0x18000, file, 0x8000, 0x8000);
			Array.Copy(rom, 0, file, 0x10000, 0x8000);
			Array.Copy(rom, 0x10000, file, 0x18000, 0x8000);
			return file;
		}

		/// <summary>
		/// The length becomes 0x20200, 0x200 over a multiple of 0x8000. The nonzero first byte
		/// tells this header from the zero-filled one written when none was read, so a byte compare
		/// shows the opened header was kept.
		/// </summary>
		private static byte[] Headered(byte[] rom)
		{
			var header = new byte[0x200];
			header[0] = 0x10;
			return header.Concat(rom).ToArray();
		}

		/// <summary>
		/// Flattens the check-box grid in array order, so whole grids can be compared across opens.
		/// </summary>
		private bool[] Pattern(int index)
		{
			editor.Select(index);
			var grid = editor.Field<CheckBox[,]>("BananaSet");
			return grid.Cast<CheckBox>().Select(c => c.Checked).ToArray();
		}

		/// <summary>
		/// Puts a banana on cell (1, 0) of pattern 0 and writes the grid into the ROM.
		/// </summary>
		private void EditPattern()
		{
			editor.Select(0);
			// Cell (1, 0) of the 3 by 2 pattern is bit 1 * 2 + 0 = 2, so data byte 0x98 at 0x18012
			// becomes 0xB8, the value later tests look for.
			editor.Cell(1, 0).Checked = true;
			editor.Click("BananaApply");
		}

		[Test]
		public void Start_TakesDefaultSizeAndClosingKeepsIt()
		{
			// Without config.ini the form must take its default bounds, and closing it must keep
			// the new bounds for the next MainForm.
			File.Delete(Program.configFileName);
			using (var started = new Editor())
			{
				Assert.AreEqual("SDK2バナナパターンエディタ", started.Form.Text);
				Assert.AreEqual(new Size(680, 516), started.Form.Size);
				Assert.AreEqual(new Point(256, 128), started.Form.Location);
				started.Form.SetBounds(300, 200, 700, 540);
				started.Form.Close();
			}
			using (var again = new Editor())
			{
				Assert.AreEqual(new Rectangle(300, 200, 700, 540), again.Form.Bounds);
			}
		}

		[Test]
		public void Open_EachFormatShowsTheSameList()
		{
			var rom = Editor.Rom();
			// Read from the plain ROM opened in setup; each variant must give the same grid and
			// list and enable overwrite save.
			var expected = Pattern(0);
			var files = new[] { Headered(rom), Interleaved(rom), Headered(Interleaved(rom)) };
			foreach (var file in files)
			{
				File.WriteAllBytes(game, file);
				editor.Open(game);
				CollectionAssert.AreEqual(new[] { "0x00:はじめ", "0x01:second", "0x02:?" }, editor.List());
				Assert.IsTrue(editor.Field<ToolStripMenuItem>("上書き保存").Enabled);
				CollectionAssert.AreEqual(expected, Pattern(0));
			}
		}

		[Test]
		public void Open_TextOrEmptyFileLeavesEditorClosed()
		{
			foreach (var text in new[] { "not a ROM image", "" })
			{
				// A valid ROM is opened first, so the check is that a failed open also closes it.
				// Fifteen bytes of text are no whole number of 64 KB banks, and an empty file
				// gives size zero.
				File.WriteAllBytes(game, Editor.Rom());
				editor.Open(game);
				File.WriteAllText(game, text);
				editor.Open(game);
				Assert.AreEqual(0, editor.List().Length);
				Assert.IsFalse(editor.Field<ToolStripMenuItem>("上書き保存").Enabled);
				Assert.IsNull(Program.buf);
			}
		}

		[Test]
		public void Show_GridNameAndSizes()
		{
			editor.Select(1);
			editor.Select(0);
			Assert.AreEqual("はじめ", editor.Text("BSName"));
			// Pattern 0 sits at table offset 0x10, so address 8010. Its 6 cells take one data
			// byte, so size is 2 + 1 = 3. Data 0x98 sets bits 0, 3 and 4, which are cells (0, 0),
			// (1, 1) and (2, 0).
			Assert.AreEqual(new[] { "3", "2", "8010", "3", "3" }, new[] { "CntH", "CntV", "Address", "iniSize", "curSize" }.Select(editor.Text).ToArray());
			var cells = editor.Field<SplitContainer>("EditPannel").Panel1.Controls.OfType<CheckBox>().ToArray();
			Assert.AreEqual(6, cells.Length);
			var bananas = new[] { editor.Cell(0, 0), editor.Cell(1, 1), editor.Cell(2, 0) };
			Assert.IsTrue(cells.All(c => c.Checked == bananas.Contains(c) && (c.BackgroundImage != null) == c.Checked));
		}

		[Test]
		public void Edit_ToggledCellIsWrittenAndSaved()
		{
			editor.Select(0);
			editor.Cell(1, 0).Checked = true;
			Assert.IsNotNull(editor.Cell(1, 0).BackgroundImage);
			editor.Click("BananaApply");
			StringAssert.EndsWith("*-SDK2バナナパターンエディタ", editor.Form.Text);
			// Widening to 4 keeps 0xB8: with height 2 the new column takes bits 6 and 7, both
			// clear.
			editor.Type("CntH", "4");
			editor.Click("BananaApply");
			CollectionAssert.AreEqual(new byte[] { 4, 2, 0xB8 }, Program.buf.Skip(0x18010).Take(3));
			// The captions of both error dialogs are expected from the bad height.
			Editor.Press("OK", "OK");
			editor.Type("CntV", "x");
			editor.Click("BananaApply");
			Assert.AreEqual("エラー;エラー;", Editor.Answered);
			// With no header or interleave, ROM offset 0x18012 is also the file offset.
			editor.Click("上書き保存");
			Assert.AreEqual(0xB8, File.ReadAllBytes(game)[0x18012]);
			editor.Open(game);
			editor.Select(0);
			Assert.IsTrue(editor.Cell(1, 0).Checked);
		}

		[Test]
		public void Resize_WritesTableAndSizesAndRedraws()
		{
			editor.Select(2);
			editor.Type("CntH", "4");
			editor.Type("CntV", "2");
			// 4 by 2 cells need one data byte, so size stays 2 + 1 = 3.
			Assert.AreEqual("3", editor.Text("curSize"));
			editor.Type("Address", "8060");
			editor.Click("Apply");
			// Table entry 2 is the word at 0x18004, which holds 8060 as offset 0x60 from the table
			// at 8000.
			CollectionAssert.AreEqual(new byte[] { 0x60, 0 }, Program.buf.Skip(0x18004).Take(2));
			CollectionAssert.AreEqual(new byte[] { 4, 2 }, Program.buf.Skip(0x18060).Take(2));
			Assert.AreEqual(new[] { 4, 2 }, new[] { editor.Field<CheckBox[,]>("BananaSet").GetLength(0), editor.Field<CheckBox[,]>("BananaSet").GetLength(1) });
			Assert.AreEqual(8, editor.Field<SplitContainer>("EditPannel").Panel1.Controls.OfType<CheckBox>().Count());
			Assert.AreEqual("8060", editor.Text("Address"));
			Editor.Press("OK");
			// A width of 32 must be refused on typing, leaving the size as it was.
			editor.Type("CntH", "32");
			Assert.AreEqual("エラー;", Editor.Answered);
			Assert.AreEqual("3", editor.Text("curSize"));
			Editor.Press("OK", "OK");
			editor.Type("CntV", "x");
			editor.Click("Apply");
			Assert.AreEqual("エラー;エラー;", Editor.Answered);
			CollectionAssert.AreEqual(new byte[] { 4, 2 }, Program.buf.Skip(0x18060).Take(2));
		}

		[Test]
		public void Rename_RewritesOnlyThatLine()
		{
			editor.Select(1);
			editor.Type("BSName", "二番目");
			editor.Click("NameApply");
			editor.Select(2);
			editor.Type("BSName", "三");
			editor.Click("NameApply");
			Assert.AreEqual(Editor.RomInfo.Replace("01=second", "01=二番目").Replace("\n\n", "\n02=三\n\n"), File.ReadAllText(Program.rominfoFileName));
			CollectionAssert.AreEqual(new[] { "0x00:はじめ", "0x01:二番目", "0x02:三" }, editor.List());
		}

		[Test]
		public void Save_SameFileOrChosenOne()
		{
			// Overwrite save must write back the header and interleave of this open byte for byte.
			var file = Headered(Interleaved(Editor.Rom()));
			File.WriteAllBytes(game, file);
			editor.Open(game);
			editor.Click("上書き保存");
			CollectionAssert.AreEqual(file, File.ReadAllBytes(game));
			var other = Folder.File("other.smc");
			editor.Field<SaveFileDialog>("ROMsave").FileName = other;
			Editor.Press("Save");
			editor.Click("名前をつけて保存");
			CollectionAssert.AreEqual(file, File.ReadAllBytes(other));
			EditPattern();
			Editor.Press("Cancel");
			editor.Click("名前をつけて保存");
			StringAssert.EndsWith("*-SDK2バナナパターンエディタ", editor.Form.Text);
			// After Save As, overwrite save targets other.smc, so the edit lands there and
			// game.smc keeps its first image.
			editor.Click("上書き保存");
			CollectionAssert.AreEqual(file, File.ReadAllBytes(game));
			CollectionAssert.AreNotEqual(file, File.ReadAllBytes(other));
		}

		[Test]
		public void SaveInFormat_WritesEachBesideTheFile()
		{
			var expected = Pattern(0);
			var items = new[] { "ヘッダなしNormal形式", "ヘッダつきNormal形式", "ヘッダなしInterleave形式", "ヘッダつきInterleave形式" };
			var names = new[] { "game(Normal).smc", "game(Headerd Normal).smc", "game(Interleave).smc", "game(Headerd Interleave).smc" };
			var rom = Editor.Rom();
			// game.smc has no header, so headered outputs start with 0x200 zero bytes.
			var files = new[] { rom, new byte[0x200].Concat(rom).ToArray(), Interleaved(rom), new byte[0x200].Concat(Interleaved(rom)).ToArray() };
			for (int i = 0; i < items.Length; i++)
			{
				// Reopening game.smc makes each pass save from the plain image, not the output
				// opened last pass.
				editor.Open(game);
				editor.Click(items[i]);
				CollectionAssert.AreEqual(files[i], File.ReadAllBytes(Folder.File(names[i])));
				editor.Open(Folder.File(names[i]));
				CollectionAssert.AreEqual(expected, Pattern(0));
			}
		}

		[Test]
		public void Reload_AfterEditShowsTheFile()
		{
			EditPattern();
			// No keeps the edited buffer; Yes rereads the file, which still holds 0x98.
			Editor.Press("No");
			editor.Click("再読込");
			Assert.AreEqual(0xB8, Program.buf[0x18012]);
			Editor.Press("Yes");
			editor.Click("再読込");
			Assert.AreEqual("再読込;", Editor.Answered);
			editor.Select(0);
			Assert.IsFalse(editor.Cell(1, 0).Checked);
		}

		[Test]
		public void Close_AfterEditWithoutSaving()
		{
			EditPattern();
			// No drops the edit unsaved, so the file must still equal Rom().
			Editor.Press("No");
			editor.Click("閉じる");
			Assert.AreEqual("閉じる;", Editor.Answered);
			Assert.AreEqual("SDK2バナナパターンエディタ", editor.Form.Text);
			Assert.AreEqual(0, editor.List().Length);
			Assert.IsFalse(editor.Field<SplitContainer>("EditPannel").Panel2.Enabled);
			CollectionAssert.AreEqual(Editor.Rom(), File.ReadAllBytes(game));
		}

		[Test]
		public void Exit_AfterEditSavesAndCloses()
		{
			EditPattern();
			// Cancel on the close prompt keeps the form; Yes on exit saves before closing.
			Editor.Press("Cancel");
			editor.Form.Close();
			Assert.IsFalse(editor.Form.IsDisposed);
			Editor.Press("Yes");
			editor.Click("終了");
			Assert.IsTrue(editor.Form.IsDisposed);
			Assert.AreEqual(0xB8, File.ReadAllBytes(game)[0x18012]);
		}

		[Test]
		public void EditRominfo_OpensItWithXdgOpen()
		{
			var opened = Folder.File("opened");
			// A script put first on PATH writes the absolute path of its argument; the loop waits
			// up to 100 × 50 ms.
			File.WriteAllText(Folder.File("xdg-open"), "#!/bin/sh\nreadlink -f \"$1\" > " + opened + "\n");
			Process.Start("chmod", "+x " + Folder.File("xdg-open")).WaitForExit();
			var path = Environment.GetEnvironmentVariable("PATH");
			var directory = Environment.CurrentDirectory;
			Environment.SetEnvironmentVariable("PATH", Folder.Dir + ":" + path);
			Environment.CurrentDirectory = Folder.Dir;
			try
			{
				editor.Click("rominfoiniの編集");
				for (int i = 0; i < 100 && !File.Exists(opened); i++)
				{
					System.Threading.Thread.Sleep(50);
				}
				Assert.AreEqual(Program.rominfoFileName + "\n", File.ReadAllText(opened));
			}
			finally
			{
				// PATH and working directory come back even if the assert fails.
				Environment.SetEnvironmentVariable("PATH", path);
				Environment.CurrentDirectory = directory;
			}
		}

		[Test]
		public void Reread_TakesNewCountAndNames()
		{
			// Entries 03 and 04 have no names and show as ?.
			File.WriteAllText(Program.rominfoFileName, Editor.RomInfo.Replace("Count=3", "Count=5").Replace("00=はじめ", "00=first"));
			editor.Click("rominfoiniの強制再読込");
			CollectionAssert.AreEqual(new[] { "0x00:first", "0x01:second", "0x02:?", "0x03:?", "0x04:?" }, editor.List());
		}
	}
}
