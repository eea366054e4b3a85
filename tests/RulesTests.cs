/*
 * Checks SetBananaSet against GetBananaSet on a raw buffer and ROM_OPEN_Decision on sizes and
 * checksums, clearing Program.buf after each test.
 */
using System.IO;
using System.Linq;
using NUnit.Framework;

namespace DK2BananaEditor.Tests
{
	[TestFixture]
	public class RulesTests
	{
		[TearDown]
		public void Drop()
		{
			Program.buf = null;
		}

		[Test]
		public void BananaSet_BitsGoColumnByColumnFromTheTopBit()
		{
			// Filling with 0xFF shows false cells are written as clear bits. Cells (0,0), (0,2),
			// (2,2) are bits 0, 2, 8: 0xA0, 0x80.
			Program.buf = Enumerable.Repeat((byte)0xFF, 0x20000).ToArray();
			MainForm.Banana_Set_Count = 3;
			var set = new bool[3, 3];
			set[0, 0] = true;
			set[0, 2] = true;
			set[2, 2] = true;
			banana.SetBananaSet(0x01, 0x8100, set);
			CollectionAssert.AreEqual(new byte[] { 3, 3, 0xA0, 0x80 }, Program.buf.Skip(0x18100).Take(4));
			// Word 0x0100 points index 1 at 01:8100; 9 cells take 2 + 2 = 4 bytes.
			Program.buf[0x18002] = 0x00;
			Program.buf[0x18003] = 0x01;
			Assert.IsTrue(banana.GetBananaSet(0x018000, 1));
			Assert.AreEqual(0x018100, banana.Bananaset_Start);
			Assert.AreEqual(4, banana.Data - banana.Bananaset_Start + 1);
			CollectionAssert.AreEqual(set, banana.@set);
			// Index 3 is not below the count 3, so fields keep the last read.
			Assert.IsFalse(banana.GetBananaSet(0x018000, 3));
			Assert.AreEqual(0x018100, banana.Bananaset_Start);
			Assert.AreEqual(3, banana.width);
		}

		[Test]
		public void RomOpenDecision_NeedsWholeBanksAndAChecksum()
		{
			var file = Folder.File("rule.smc");
			var rom = Editor.Rom();
			// 0x18200 leaves 0x18000 after a header; 0x10100 is no whole bank; zeros fail the
			// checksum.
			var cases = new[] { rom.Take(0x18200).ToArray(), rom.Take(0x10100).ToArray(), new byte[0x20000] };
			foreach (var image in cases)
			{
				File.WriteAllBytes(file, image);
				Assert.IsFalse(stdfunc.rom_rw.ROM_OPEN_Decision(file));
			}
			Assert.IsFalse(stdfunc.rom_rw.ROM_OPEN_Decision(Folder.File("missing.smc")));
		}
	}
}
