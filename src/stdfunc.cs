using System;
using System.IO;

namespace stdfunc
{
	static class rom_rw
	{
		/// <summary>
		/// The ROM of the file last decided on, without header and de-interleaved.
		/// </summary>
		public static byte[] buffer;

		private static byte[] header;

		private static bool bInterleave;

		public static bool ROM_OPEN_Decision(string fileName)
		{
			byte[] file;
			try
			{
				file = File.ReadAllBytes(fileName);
			}
			catch (Exception)
			{
				return false;
			}
			// A copier header makes the length 0x200 more than a multiple of 0x8000.
			int headerSize = file.Length % 0x8000 == 0x200 ? 0x200 : 0;
			int romSize = file.Length - headerSize;
			if (romSize == 0 || romSize % 0x10000 != 0)
			{
				return false;
			}
			bool interleave;
			if (IsChecksum(file, headerSize + 0xFFDC))
			{
				interleave = false;
			}
			else if (IsChecksum(file, headerSize + 0x7FDC))
			{
				interleave = true;
			}
			else
			{
				return false;
			}
			bInterleave = interleave;
			header = null;
			if (headerSize != 0)
			{
				header = new byte[headerSize];
				Array.Copy(file, header, headerSize);
			}
			buffer = new byte[romSize];
			Array.Copy(file, headerSize, buffer, 0, romSize);
			if (bInterleave)
			{
				buffer = Interleave(buffer, false);
			}
			return true;
		}

		public static byte[] ROM_OPEN(string fileName, byte[] buf)
		{
			return buffer;
		}

		/// <summary>
		/// format is "N", "NH", "I" or "IH" (Normal or Interleave, H with a 512-byte header), or
		/// "O" for the format the file was opened in.
		/// </summary>
		public static void ROM_SAVE(string fileName, byte[] buf, string format)
		{
			if (format == "O")
			{
				format = (bInterleave ? "I" : "N") + (header != null ? "H" : "");
			}
			using (var stream = new FileStream(fileName, FileMode.Create))
			{
				if (format.EndsWith("H"))
				{
					byte[] head = header ?? new byte[0x200];
					stream.Write(head, 0, head.Length);
				}
				byte[] rom = format.StartsWith("I") ? Interleave(buf, true) : buf;
				stream.Write(rom, 0, rom.Length);
			}
		}

		private static bool IsChecksum(byte[] file, int offset)
		{
			int complement = file[offset] | file[offset + 1] << 8;
			int checksum = file[offset + 2] | file[offset + 3] << 8;
			return complement + checksum == 0xFFFF;
		}

		/// <summary>
		/// An interleaved HiROM image holds the upper 32 KB halves of all banks, then their lower
		/// halves.
		/// </summary>
		private static byte[] Interleave(byte[] src, bool toInterleave)
		{
			var dst = new byte[src.Length];
			int banks = src.Length / 0x10000;
			for (int i = 0; i < banks; i++)
			{
				int upper = i * 0x10000 + 0x8000;
				int lower = i * 0x10000;
				int upperFile = i * 0x8000;
				int lowerFile = (banks + i) * 0x8000;
				if (toInterleave)
				{
					Array.Copy(src, upper, dst, upperFile, 0x8000);
					Array.Copy(src, lower, dst, lowerFile, 0x8000);
				}
				else
				{
					Array.Copy(src, upperFile, dst, upper, 0x8000);
					Array.Copy(src, lowerFile, dst, lower, 0x8000);
				}
			}
			return dst;
		}
	}

	/// <summary>
	/// An address is a SNES HiROM address, bank &lt;&lt; 16 | 16-bit address. Its byte sits at
	/// offset (address &amp; 0x3FFFFF) of the ROM.
	/// </summary>
	static class data_rw
	{
		public static ushort GetAdrs(int adrs)
		{
			return (ushort)(adrs & 0xFFFF);
		}

		public static byte GetBank(int adrs)
		{
			return (byte)(adrs >> 16);
		}

		public static byte read_data_byte(byte[] buf, int adrs)
		{
			return buf[adrs & 0x3FFFFF];
		}

		public static ushort read_data_word(byte[] buf, int adrs)
		{
			return (ushort)(read_data_byte(buf, adrs) | read_data_byte(buf, adrs + 1) << 8);
		}

		public static void write_data_byte(byte[] buf, byte bank, ushort adrs, byte value)
		{
			buf[(bank << 16 | adrs) & 0x3FFFFF] = value;
		}

		public static void write_data_word(byte[] buf, int adrs, short offset, short value)
		{
			buf[(adrs + offset) & 0x3FFFFF] = (byte)value;
			buf[(adrs + offset + 1) & 0x3FFFFF] = (byte)(value >> 8);
		}
	}
}
