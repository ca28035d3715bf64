/*
 * Unit tests of HexFile's Intel HEX handling: checking and splitting one record, reading a file
 * into "@0x address data" text, joining blocks of that text, and writing it back as records.
 */
using Xunit;

public class HexFileTests
{
    [Fact]
    public void AnalyseRecordChecksAndSplitsARecord()
    {
        HexFile.TRECORD record = new HexFile.TRECORD();
        // The checksum comes from 03+00+30+00+02+33+7A = 0xE2, and 0x100 − 0xE2 = 0x1E.
        Assert.True(HexFile.AnalyseRecord(":0300300002337A1E", ref record));
        Assert.Equal("0030", record.addr);
        Assert.Equal("00", record.type);
        Assert.Equal("02337A", record.data);
        // Refused for a wrong checksum, a missing checksum and a missing colon, in that order.
        Assert.False(HexFile.AnalyseRecord(":0300300002337A1F", ref record));
        Assert.False(HexFile.AnalyseRecord(":0300300002337A", ref record));
        Assert.False(HexFile.AnalyseRecord("0300300002337A1E", ref record));
    }

    [Fact]
    public void OpenHexTxtTakesTheUpperAddressAndRejectsTheWholeFile()
    {
        // The type 04 record sets the upper 16 bits to 0001, so data at 0010 lands at 0x00010010;
        // the empty line is skipped.
        string txt = HexFile.OpenHexTxt(new[] { ":020000040001F9", ":02001000AABB89", "", ":00000001FF" });
        Assert.Equal("@0x00010010 AABB", txt);
        // The second record's bytes sum to a checksum of 0x43, not 00, so one bad record empties
        // the whole result.
        Assert.Equal("", HexFile.OpenHexTxt(new[] { ":02001000AABB89", ":02001200CCDD00", ":00000001FF" }));
    }

    [Fact]
    public void ConnectProTxtJoinsFillsAndBreaks()
    {
        // Blocks are sorted by address; the gap at 0x0002 is filled with FF, while the jump from
        // 0x0004 to 0x0100 starts a new line.
        Assert.Equal("@0x00000000 0102FF03\r\n@0x00000100 04",
            HexFile.ConnectProTxt("@0x00000100 04@0x00000003 03@0x00000000 0102", "FF", 16));
        // Adjacent blocks join into one line.
        Assert.Equal("@0x00000000 01020304", HexFile.ConnectProTxt("@0x00000000 0102\r\n@0x00000002 0304", "FF", 16));
        // A block overlapping the one before isn't merged and stays on its own line.
        Assert.Equal("@0x00000000 01020304\r\n@0x00000002 AABB", HexFile.ConnectProTxt("@0x00000000 01020304@0x00000002 AABB", "FF", 16));
    }

    [Fact]
    public void SaveHexTxtSplitsAtSixteenBytes()
    {
        // Records break at 16-byte aligned addresses: 8 bytes from 0x0008 up to 0x0010, then the
        // remaining 12.
        Assert.Equal(":020000040000FA\r\n:080008000001020304050607D4\r\n:0C00100008090A0B0C0D0E0F1011121342\r\n:00000001FF",
            HexFile.SaveHexTxt("@0x00000008 000102030405060708090A0B0C0D0E0F10111213"));
    }

    [Fact]
    public void SaveHexTxtCrossesSixtyFourKiB()
    {
        // Past 0xFFFF, a new 04 record with upper address 0001 is written and the offset restarts
        // at 0000.
        string hex = HexFile.SaveHexTxt("@0x0000FFF8 00112233445566778899AABBCCDDEEFF");
        Assert.Equal(":020000040000FA\r\n:08FFF800001122334455667725\r\n:020000040001F9\r\n:080000008899AABBCCDDEEFFDC\r\n:00000001FF", hex);
        // Reading the output back gives the same bytes, split at the 64 KiB boundary.
        Assert.Equal("@0x0000FFF8 0011223344556677\r\n@0x00010000 8899AABBCCDDEEFF",
            HexFile.OpenHexTxt(hex.Split(new[] { "\r\n" }, System.StringSplitOptions.None)));
    }
}
