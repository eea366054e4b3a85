namespace DK2BananaEditor
{
	/// <summary>
	/// The banana pattern last read. A pattern is one byte width, one byte height, then a bit a
	/// cell, most significant bit first, where cell (x, y) is bit x * height + y.
	/// </summary>
	static class banana
	{
		public static int width;

		public static int height;

		public static bool[,] @set;

		/// <summary>
		/// The address of the width byte.
		/// </summary>
		public static int Bananaset_Start;

		/// <summary>
		/// The address of the last byte, so the size is Data - Bananaset_Start + 1.
		/// </summary>
		public static int Data;

		public static bool GetBananaSet(int tableAdrs, byte index)
		{
			if (Program.buf == null || index >= MainForm.Banana_Set_Count)
			{
				return false;
			}
			// The table word is the pattern's offset from the table's own address, in its bank.
			var offset = stdfunc.data_rw.read_data_word(Program.buf, tableAdrs + index * 2);
			Bananaset_Start = stdfunc.data_rw.GetBank(tableAdrs) << 16 | (ushort)(stdfunc.data_rw.GetAdrs(tableAdrs) + offset);
			width = stdfunc.data_rw.read_data_byte(Program.buf, Bananaset_Start);
			height = stdfunc.data_rw.read_data_byte(Program.buf, Bananaset_Start + 1);
			@set = new bool[width, height];
			for (int i = 0; i < width; i++)
			{
				for (int j = 0; j < height; j++)
				{
					int bit = i * height + j;
					@set[i, j] = (stdfunc.data_rw.read_data_byte(Program.buf, Bananaset_Start + 2 + bit / 8) & 0x80 >> bit % 8) != 0;
				}
			}
			Data = Bananaset_Start + 1 + (width * height + 7) / 8;
			return true;
		}

		public static void SetBananaSet(byte bank, ushort adrs, bool[,] set)
		{
			int w = set.GetLength(0);
			int h = set.GetLength(1);
			stdfunc.data_rw.write_data_byte(Program.buf, bank, adrs, (byte)w);
			stdfunc.data_rw.write_data_byte(Program.buf, bank, (ushort)(adrs + 1), (byte)h);
			var bytes = new byte[(w * h + 7) / 8];
			for (int i = 0; i < w; i++)
			{
				for (int j = 0; j < h; j++)
				{
					int bit = i * h + j;
					if (set[i, j])
					{
						bytes[bit / 8] |= (byte)(0x80 >> bit % 8);
					}
				}
			}
			for (int k = 0; k < bytes.Length; k++)
			{
				stdfunc.data_rw.write_data_byte(Program.buf, bank, (ushort)(adrs + 2 + k), bytes[k]);
			}
		}
	}
}
