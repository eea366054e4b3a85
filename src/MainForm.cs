using System;
using DK2BananaEditor.Properties;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace DK2BananaEditor
{
	public partial class MainForm : Form
	{
		private static bool bEdited = false;
		/// <summary>
		/// This is read once when the type is first used. The given default is used when the key is
		/// missing. The force-reload and rename actions read it again.
		/// </summary>
		public static int Banana_Set_Adrs = (int)GetPrivateProfileInt("Bananas", "BananaSets", 4049501, Program.rominfoFileName);

		public static byte Banana_Set_Count;

		private CheckBox[,] BananaSet;

		[DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileString")]
		public static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName);

		[DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileInt")]
		public static extern uint GetPrivateProfileInt(string lpAppName, string lpKeyName, int nDefault, string lpFileName);

		[DllImport("KERNEL32.DLL", EntryPoint = "WritePrivateProfileString")]
		public static extern uint WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

		public MainForm()
		{
			this.InitializeComponent();
			// These are the window defaults used when the config file lacks the keys. They are
			// saved again in MainForm_Closing.
			this.Width = (int)GetPrivateProfileInt("Config", "Width", 680, Program.configFileName);
			this.Height = (int)GetPrivateProfileInt("Config", "Height", 516, Program.configFileName);
			base.StartPosition = FormStartPosition.Manual;
			Location = new Point((int)GetPrivateProfileInt("Config", "PositionX", 256, Program.configFileName), (int)GetPrivateProfileInt("Config", "PositionY", 128, Program.configFileName));
		}

		private void ComponentEnable()
		{
			上書き保存.Enabled = true;
			名前をつけて保存.Enabled = true;
			フォーマットを指定して保存.Enabled = true;
			再読込.Enabled = true;
			閉じる.Enabled = true;
			rominfoiniの強制再読込.Enabled = true;
			EditPannel.Panel2.Enabled = true;
			BananaSetNameAdd();
			Text = ROMopen.FileName + " - SDK2バナナパターンエディタ";
		}

		private void ComponentDisable()
		{
			上書き保存.Enabled = false;
			名前をつけて保存.Enabled = false;
			フォーマットを指定して保存.Enabled = false;
			再読込.Enabled = false;
			閉じる.Enabled = false;
			rominfoiniの強制再読込.Enabled = false;
			EditPannel.Panel2.Enabled = false;
			BananaSetList.Items.Clear();
			Text = "SDK2バナナパターンエディタ";
			// Dropping the buffer means the save actions must stay disabled until another ROM is
			// opened.
			Program.buf = null;
		}

		private void BananaSetNameAdd()
		{
			BananaSetList.Items.Clear();
			// The ini value is cut to its low eight bits, so the list never holds more than 255
			// entries.
			Banana_Set_Count = (byte)GetPrivateProfileInt("Bananas", "BananaSetCount", 109, Program.rominfoFileName);
			var stringBuilder = new StringBuilder(256);
			short num = 0;
			while (num < (int)Banana_Set_Count)
			{
				GetPrivateProfileString("BananaSetName", string.Format("{0:X2}", num), "?", stringBuilder, 256u, Program.rominfoFileName);
				BananaSetList.Items.Add("0x" + string.Format("{0:X2}", num) + ":" + stringBuilder);
				num += 1;
			}
		}

		private void Banana_Show()
		{
			if (BananaSet != null)
			{
				// This uses banana.width and banana.height before GetBananaSet overwrites them, so
				// they still describe the grid being removed. Removing after the call would use
				// the new pattern's size.
				for (int i = 0; i < banana.width; i++)
				{
					for (int j = 0; j < banana.height; j++)
					{
						EditPannel.Panel1.Controls.Remove(BananaSet[i, j]);
					}
				}
			}
			StringBuilder stringBuilder = new StringBuilder(256);
			GetPrivateProfileString("BananaSetName", string.Format("{0:X2}", BananaSetList.SelectedIndex), "?", stringBuilder, 256u, Program.rominfoFileName);
			BSName.Text = Convert.ToString(stringBuilder);
			// GetBananaSet fills banana.width, height, @set, Bananaset_Start and Data for the
			// selected index. When it returns false, the old checkboxes are already gone and the
			// fields are blanked, but curSize keeps its value.
			if (banana.GetBananaSet(Banana_Set_Adrs, (byte)BananaSetList.SelectedIndex))
			{
				BananaSet = new CheckBox[banana.width, banana.height];
				SuspendLayout();
				for (int k = 0; k < banana.width; k++)
				{
					for (int l = 0; l < banana.height; l++)
					{
						BananaSet[k, l] = new CheckBox();
						BananaSet[k, l].Name = "CheckBox" + k.ToString();
						BananaSet[k, l].Text = "";
						BananaSet[k, l].Size = new Size(15, 15);
						BananaSet[k, l].Margin = new Padding(0);
						BananaSet[k, l].Visible = true;
						// Cells sit on a 24-pixel pitch, and y starts at 30 to clear the label at
						// the top of the panel. For example, cell (2,1) lands at (56,54).
						BananaSet[k, l].Location = new Point(8 + k * 24, 30 + l * 24);
						BananaSet[k, l].Checked = banana.@set[k, l];
						BananaSet[k, l].Appearance = Appearance.Button;
						if (BananaSet[k, l].Checked)
						{
							BananaSet[k, l].BackgroundImage = Resources.banana;
						}
						else
						{
							BananaSet[k, l].BackgroundImage = null;
						}
						BananaSet[k, l].BackgroundImageLayout = ImageLayout.None;
						BananaSet[k, l].Size = new Size(24, 24);
						BananaSet[k, l].UseVisualStyleBackColor = true;
						BananaSet[k, l].CheckedChanged += new EventHandler(this.BananaSet_CheckedChanged);
						EditPannel.Panel1.Controls.Add(BananaSet[k, l]);
					}
				}
				ResumeLayout(false);
				CntH.Text = Convert.ToString(banana.width);
				CntV.Text = Convert.ToString(banana.height);
				Address.Text = Convert.ToString((int)stdfunc.data_rw.GetAdrs(banana.Bananaset_Start), 16);
				// The size is inclusive of both ends. With a start of 0x100 and Data at 0x10B, it
				// is 12 bytes.
				curSize.Text = Convert.ToString(banana.Data - banana.Bananaset_Start + 1);
				// iniSize keeps the size as loaded. curSize then tracks edits made through the
				// width and height boxes.
				iniSize.Text = curSize.Text;
			}
			else
			{
				CntH.Text = null;
				CntV.Text = null;
				Address.Text = null;
				iniSize.Text = null;
			}
		}

		private void 開く_Click(object sender, EventArgs e)
		{
			if (BananaSet != null)
			{
				for (int i = 0; i < banana.width; i++)
				{
					for (int j = 0; j < banana.height; j++)
					{
						EditPannel.Panel1.Controls.Remove(BananaSet[i, j]);
					}
				}
			}
			// The grid is cleared before the dialog opens, so cancelling the dialog still leaves
			// the edit area empty.
			ROMopen.ShowDialog();
		}

		private void ROMopen_FileOk(object sender, CancelEventArgs e)
		{
			if (stdfunc.rom_rw.ROM_OPEN_Decision(ROMopen.FileName))
			{
				Program.buf = stdfunc.rom_rw.ROM_OPEN(ROMopen.FileName, Program.buf);
				ComponentEnable();
			}
			else
			{
				ComponentDisable();
			}
		}

		private void 上書き保存_Click(object sender, EventArgs e)
		{
			stdfunc.rom_rw.ROM_SAVE(ROMopen.FileName, Program.buf, "O");
			Text = ROMopen.FileName + " - SDK2バナナパターンエディタ";
			bEdited = false;
		}

		private void 名前をつけて保存_Click(object sender, EventArgs e)
		{
			if (ROMsave.ShowDialog() == DialogResult.OK)
			{
				Text = ROMopen.FileName + " - SDK2バナナパターンエディタ";
				bEdited = false;
			}
		}

		private void ROMsave_FileOk(object sender, CancelEventArgs e)
		{
			stdfunc.rom_rw.ROM_SAVE(ROMsave.FileName, Program.buf, "O");
			ROMopen.FileName = ROMsave.FileName;
		}

		private void ヘッダなしNormal形式_Click(object sender, EventArgs e)
		{
			// The suffix goes before the file name's extension, so "game.smc" becomes
			// "game(Normal).smc".
			stdfunc.rom_rw.ROM_SAVE(Path.ChangeExtension(ROMopen.FileName, null) + "(Normal)" + Path.GetExtension(ROMopen.FileName), Program.buf, "N");
		}

		private void ヘッダつきNormal形式_Click(object sender, EventArgs e)
		{
			stdfunc.rom_rw.ROM_SAVE(Path.ChangeExtension(ROMopen.FileName, null) + "(Headerd Normal)" + Path.GetExtension(ROMopen.FileName), Program.buf, "NH");
		}

		private void ヘッダなしInterleave形式_Click(object sender, EventArgs e)
		{
			stdfunc.rom_rw.ROM_SAVE(Path.ChangeExtension(ROMopen.FileName, null) + "(Interleave)" + Path.GetExtension(ROMopen.FileName), Program.buf, "I");
		}

		private void ヘッダつきInterleave形式_Click(object sender, EventArgs e)
		{
			stdfunc.rom_rw.ROM_SAVE(Path.ChangeExtension(ROMopen.FileName, null) + "(Headerd Interleave)" + Path.GetExtension(ROMopen.FileName), Program.buf, "IH");
		}

		private void 再読込_Click(object sender, EventArgs e)
		{
			// Reloading happens only when there are unsaved edits. Yes discards them and reloads,
			// and No and Cancel leave everything as it is.
			if (!bEdited)
			{
				return;
			}
			var dialogResult = MessageBox.Show("変更は破棄されます。よろしいですか?", "再読込", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
			if (dialogResult == DialogResult.Yes)
			{
				if (BananaSet != null)
				{
					for (int i = 0; i < banana.width; i++)
					{
						for (int j = 0; j < banana.height; j++)
						{
							EditPannel.Panel1.Controls.Remove(BananaSet[i, j]);
						}
					}
				}
				if (stdfunc.rom_rw.ROM_OPEN_Decision(ROMopen.FileName))
				{
					Program.buf = stdfunc.rom_rw.buffer;
					ComponentEnable();
				}
				else
				{
					ComponentDisable();
				}
			}
		}

		private void 閉じる_Click(object sender, EventArgs e)
		{
			if (bEdited)
			{
				// Yes saves over the opened file and then closes. No closes without saving. Cancel
				// keeps the ROM open.
				DialogResult dialogResult = MessageBox.Show(ROMopen.FileName + "は編集されています。保存しますか?", "閉じる", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				if (dialogResult != DialogResult.Yes)
				{
					if (dialogResult == DialogResult.No)
					{
						if (BananaSet != null)
						{
							for (int i = 0; i < banana.width; i++)
							{
								for (int j = 0; j < banana.height; j++)
								{
									EditPannel.Panel1.Controls.Remove(BananaSet[i, j]);
								}
							}
						}
						Text = "SDK2バナナパターンエディタ";
						bEdited = false;
						ComponentDisable();
					}
				}
				else
				{
					if (BananaSet != null)
					{
						for (int k = 0; k < banana.width; k++)
						{
							for (int l = 0; l < banana.height; l++)
							{
								EditPannel.Panel1.Controls.Remove(BananaSet[k, l]);
							}
						}
					}
					stdfunc.rom_rw.ROM_SAVE(ROMopen.FileName, Program.buf, "O");
					Text = "SDK2バナナパターンエディタ";
					bEdited = false;
					ComponentDisable();
				}
			}
			else
			{
				if (BananaSet != null)
				{
					for (int m = 0; m < banana.width; m++)
					{
						for (int n = 0; n < banana.height; n++)
						{
							EditPannel.Panel1.Controls.Remove(BananaSet[m, n]);
						}
					}
				}
				Text = "SDK2バナナパターンエディタ";
				bEdited = false;
				ComponentDisable();
			}
		}

		private void 終了_Click(object sender, EventArgs e)
		{
			if (bEdited)
			{
				DialogResult dialogResult = MessageBox.Show(ROMopen.FileName + "は編集されています。保存しますか?", "終了", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				if (dialogResult != DialogResult.Yes)
				{
					if (dialogResult == DialogResult.No)
					{
						bEdited = false;
						Close();
					}
				}
				else
				{
					stdfunc.rom_rw.ROM_SAVE(ROMopen.FileName, Program.buf, "O");
					bEdited = false;
					Close();
				}
			}
			else
			{
				Close();
			}
		}

		private void rominfoiniの編集_Click(object sender, EventArgs e)
		{
			// The relative path resolves against the current working directory, not
			// Program.rominfoFileName. Mono's shell execute does not reach the desktop's opener, so
			// xdg-open is started by name there.
			if (Environment.OSVersion.Platform == PlatformID.Unix)
			{
				Process.Start("xdg-open", "rominfo.ini");
			}
			else
			{
				Process.Start("rominfo.ini");
			}
		}

		private void rominfoiniの強制再読込_Click(object sender, EventArgs e)
		{
			BananaSetList.Items.Clear();
			Banana_Set_Adrs = (int)GetPrivateProfileInt("Bananas", "BananaSets", 4049501, Program.rominfoFileName);
			BananaSetNameAdd();
		}

		private void BananaSetList_SelectedIndexChanged(object sender, EventArgs e)
		{
			Banana_Show();
		}

		private void BananaSet_CheckedChanged(object sender, EventArgs e)
		{
			// This is attached only to the grid checkboxes, so sender is always a CheckBox. It
			// keeps the banana image in step with the checked state.
			CheckBox checkBox = sender as CheckBox;
			if (checkBox.Checked)
			{
				checkBox.BackgroundImage = Resources.banana;
			}
			else
			{
				checkBox.BackgroundImage = null;
			}
		}

		private void Apply_Click(object sender, EventArgs e)
		{
			// A count that is not a number from 0 to 255 gets the message and writes nothing.
			byte h, v;
			if (!byte.TryParse(CntH.Text, out h) || !byte.TryParse(CntV.Text, out v))
			{
				MessageBox.Show("縦横の本数が異常です。横は32本、縦は24本を超えることはできません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}
			var address = Convert.ToUInt16(Address.Text, 16);
			var offset = (short)(address - stdfunc.data_rw.GetAdrs(Banana_Set_Adrs));
			stdfunc.data_rw.write_data_word(Program.buf, Banana_Set_Adrs, (short)(BananaSetList.SelectedIndex * 2), offset);
			var bank = stdfunc.data_rw.GetBank(Banana_Set_Adrs);
			// The post-increment writes width at the typed address and height at the next byte.
			// Both writes use the bank of Banana_Set_Adrs, so the address box holds only the
			// in-bank part.
			stdfunc.data_rw.write_data_byte(Program.buf, bank, address++, h);
			stdfunc.data_rw.write_data_byte(Program.buf, bank, address, v);
			// Reloading from the buffer redraws the grid with the new width and height, and sets
			// both size boxes from the newly read data.
			Banana_Show();
			bEdited = true;
			Text = ROMopen.FileName + "*-SDK2バナナパターンエディタ";
		}

		private void BananaApply_Click(object sender, EventArgs e)
		{
			// A count that is not a number from 0 to 255 gets the message and writes nothing.
			byte h, v;
			if (!byte.TryParse(CntH.Text, out h) || !byte.TryParse(CntV.Text, out v))
			{
				MessageBox.Show("縦横の本数が異常です。横は32本、縦は24本を超えることはできません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				return;
			}
			// The array is sized from the text boxes, not from the grid on screen. Cells beyond
			// the grid that was last drawn are written empty.
			var array = new bool[h, v];
			for (int i = 0; i < array.GetLength(0); i++)
			{
				for (int j = 0; j < array.GetLength(1); j++)
				{
					array[i, j] = i < BananaSet.GetLength(0) && j < BananaSet.GetLength(1) && BananaSet[i, j].Checked;
				}
			}
			banana.SetBananaSet(stdfunc.data_rw.GetBank(Banana_Set_Adrs), Convert.ToUInt16(Address.Text, 16), array);
			bEdited = true;
			Text = ROMopen.FileName + "*-SDK2バナナパターンエディタ";
		}

		private void CntH_TextChanged(object sender, EventArgs e)
		{
			if (CntH.Text != null && CntV.Text != null && CntH.Text != "" && CntV.Text != "")
			{
				// Non-numeric text and numbers above 255 give the same message as a count out of
				// range. Width must be under 32 and height under 24.
				byte h, v;
				if (byte.TryParse(CntH.Text, out h) && byte.TryParse(CntV.Text, out v) && h < 32 && v < 24)
				{
					// This is two bytes plus the cell count divided by 8, using integer division.
					// For example, 10 by 5 gives 2 + 50/8 = 8.
					curSize.Text = Convert.ToString(2 + h * v / 8);
				}
				else
				{
					MessageBox.Show("縦横の本数が異常です。横は32本、縦は24本を超えることはできません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
			}
		}

		private void CntV_TextChanged(object sender, EventArgs e)
		{
			if (CntH.Text != null && CntV.Text != null && CntH.Text != "" && CntV.Text != "")
			{
				byte h, v;
				if (byte.TryParse(CntH.Text, out h) && byte.TryParse(CntV.Text, out v) && h < 32 && v < 24)
				{
					curSize.Text = Convert.ToString(2 + h * v / 8);
				}
				else
				{
					MessageBox.Show("縦横の本数が異常です。横は32本、縦は24本を超えることはできません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				}
			}
		}

		private void NameApply_Click(object sender, EventArgs e)
		{
			// After the name is written back, the list is rebuilt the same way as in
			// BananaSetNameAdd, which also clears the current selection.
			WritePrivateProfileString("BananaSetName", string.Format("{0:X2}", BananaSetList.SelectedIndex), BSName.Text, Program.rominfoFileName);
			BananaSetList.Items.Clear();
			Banana_Set_Adrs = (int)GetPrivateProfileInt("Bananas", "BananaSets", 4049501, Program.rominfoFileName);
			Banana_Set_Count = (byte)GetPrivateProfileInt("Bananas", "BananaSetCount", 109, Program.rominfoFileName);
			var stringBuilder = new StringBuilder(256);
			var num = 0;
			while (num < Banana_Set_Count)
			{
				GetPrivateProfileString("BananaSetName", string.Format("{0:X2}", num), "?", stringBuilder, 256u, Program.rominfoFileName);
				BananaSetList.Items.Add("0x" + string.Format("{0:X2}", num) + ":" + stringBuilder);
				num++;
			}
		}

		/// <summary>
		/// Choosing Cancel here keeps the form open. The window geometry is written on every close,
		/// whatever the answer.
		/// </summary>
		private void MainForm_Closing(object sender, FormClosingEventArgs e)
		{
			if (bEdited)
			{
				DialogResult dialogResult = MessageBox.Show(ROMopen.FileName + "は編集されています。保存しますか?", "終了", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				if (dialogResult == DialogResult.Yes)
				{
					stdfunc.rom_rw.ROM_SAVE(ROMopen.FileName, Program.buf, "O");
				}
				else if (dialogResult == DialogResult.Cancel)
				{
					e.Cancel = true;
					return;
				}
			}
			WritePrivateProfileString("Config", "Width", Width.ToString(), Program.configFileName);
			WritePrivateProfileString("Config", "Height", Height.ToString(), Program.configFileName);
			WritePrivateProfileString("Config", "PositionX", Location.X.ToString(), Program.configFileName);
			WritePrivateProfileString("Config", "PositionY", Location.Y.ToString(), Program.configFileName);
		}
	}
}
