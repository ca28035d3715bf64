/*
 * Converts between Intel HEX record lines and a block text form in which each block is '@0x', an
 * address in hex, a space and the data bytes as hex, with blocks separated by CRLF. OpenHexTxt
 * checks each line with AnalyseRecord, keeps the upper address from the last 04 record, and starts
 * a new block whenever data stops being contiguous. SaveHexTxt goes the other way: it sorts the
 * blocks, emits a 04 record when the upper digits change, and cuts data into records that end on
 * 16-byte boundaries, closing with an 01 record. SequencenProTxt sorts blocks by their text, and
 * ConnectProTxt uses that order to merge blocks that touch or lie within a given gap. The methods
 * share no state and work only on the strings passed in.
 */
using System;
using System.Collections.Generic;

public class HexFile
{

    /// <summary>
    /// 解译一条record。
    /// </summary>
    /// <param name="RecordStr">一条record的字符串</param>
    /// <returns>真假值，表示解译是否成功</returns>
    public static bool AnalyseRecord(string RecordStr, ref TRECORD record)
    {
        // Returns false for a line without ':', shorter than 11 characters, or whose count or
        // checksum doesn't match, and record may be partly filled by then. Fields are read with
        // Convert, so non-hex characters throw instead of returning false.
        int num;
        int sum = 0;
        // Spaces and CRLF are removed first so the length checks count only record characters.
        RecordStr = RecordStr.Replace(" ", "");
        RecordStr = RecordStr.Replace("\r\n", "");
        if ((RecordStr.IndexOf(':') < 0) || (RecordStr.Length < 11))
        {
            return false;
        }

        // Offsets assume ':' is the first character: count at 1, address at 3, type at 7, data at
        // 9.
        record.length = RecordStr.Substring(1, 2);
        num = Convert.ToInt32(record.length, 16);
        // 11 is ':' plus the count, address, type and checksum digits, 1+2+4+2+2.
        if (RecordStr.Length != num * 2 + 11)
        {
            return false;
        }

        record.addr = RecordStr.Substring(3, 4);
        record.type = RecordStr.Substring(7, 2);
        record.data = RecordStr.Substring(9, 2 * num);
        record.sum = RecordStr.Substring(RecordStr.Length - 2, 2);

        // (Length - 1) / 2 is the number of bytes after ':', and the loop stops one short so the
        // checksum byte itself isn't summed.
        for (int i = 0; i < (RecordStr.Length - 1) / 2 - 1; i++)
        {
            num = Convert.ToByte(RecordStr.Substring(i * 2 + 1, 2), 16);
            sum = sum + num;
        }
        // The checksum is the two's complement of the low byte of the sum. For ':00000001FF' the
        // bytes sum to 1, ~1 & 0xff is 0xFE, plus one gives 0xFF, which matches.
        sum = (~sum) & 0xff;
        sum++;
        sum = sum & 0xff;

        if (sum != Convert.ToByte(record.sum, 16))
        {
            return false;
        }
        return true;
    }


    /// <summary>
    /// Each field is the hex substring cut from the record, not a number; OpenHexTxt compares type
    /// and addr as text and converts length itself.
    /// </summary>
    public struct TRECORD
    {
        public string length;   // 数据长度  
        public string addr;     // 地址
        public string type;     // 类型 
        public string data;     // 数据
        public string sum;      // 校验和
    };



    /// <summary>
    /// 把txt连接起来 txt使用@作为每行的记数符，从小到大排序，如果真的大了distance字节就换行,
    /// 不足时就在中间补充字节。
    /// </summary>
    /// <param name="txt">Txt.</param>
    /// <param name="fill">补充字节.</param>
    /// <param name="distance">断行距离.</param>
    public static string ConnectProTxt(string txt, string fill, int distance)
    {
        int num;
        // Sorting first puts blocks in order, so each one needs comparing only with the block
        // before it.
        txt = SequencenProTxt(txt);

        // CRLF is dropped so each piece ends with its data and the byte count below isn't thrown
        // off.
        txt = txt.Replace("\r\n", "");
        string[] pieces = txt.Split(new char[] { '@' }, StringSplitOptions.RemoveEmptyEntries);
        txt = "";

        if (pieces.Length != 0)
        {
            //还原'@'符号
            for (int i = 0; i < pieces.Length; i++)
            {
                // Split drops the '@', so it is put back to keep every header at 12 characters.
                pieces[i] = "@" + pieces[i];
            }
            txt = pieces[0];
            //重新连接
            if (pieces.Length > 1)
            {
                for (int i = 1; i < pieces.Length; i++)
                {
                    // Substring(3, 8) skips '@0x' and reads an 8-digit address. The header of
                    // '@0x', eight digits and a space is 12 characters, so (Length - 12) / 2 is
                    // the piece's byte count.
                    int Addr1 = Convert.ToInt32(pieces[i - 1].Substring(3, 8), 16);
                    int Addr2 = Convert.ToInt32(pieces[i].Substring(3, 8), 16);
                    int num1 = (pieces[i - 1].Length - 12) / 2;
                    // After a join, pieces[i-1] still holds only its own piece, so Addr1 + num1 is
                    // where that piece ended. It is not the end of the joined line.
                    if (Addr1 + num1 == Addr2)
                    {
                        // Contiguous data is appended without its header, so the joined line keeps
                        // the first piece's address.
                        txt += pieces[i].Remove(0, 12);
                    }
                    else if ((Addr1 + num1 + distance < Addr2) || (Addr1 + num1 > Addr2))
                    {
                        // A piece that starts before the previous one ended, from overlapping
                        // blocks, also goes on a new line at its own address.
                        txt = txt + "\r\n" + pieces[i];
                    }
                    else
                    {
                        // Gaps of up to distance bytes are filled with fill, once per missing
                        // byte. For example, an end of 0x100 with the next block at 0x103 appends
                        // fill three times.
                        num = Addr2 - Addr1 - num1;
                        while ((num--) != 0)
                        {
                            txt = txt + fill;
                        }
                        txt = txt + pieces[i].Remove(0, 12);
                    }
                }
            }
        }
        return txt;
    }


    /// <summary>
    /// 把txt排序
    /// </summary>
    public static string SequencenProTxt(string txt)
    {
        // Each piece is rejoined with '@' in front, and any text before the first '@' becomes a
        // piece of its own. The sort compares whole piece text, which matches address order only
        // when addresses have the same number of digits and letter case.
        string[] pieces = txt.Split(new char[] { '@' }, StringSplitOptions.RemoveEmptyEntries);
        txt = "";
        if (pieces.Length != 0)
        {
            Array.Sort(pieces);
            for (int i = 0; i < pieces.Length; i++)
            {
                txt = txt + "@" + pieces[i];
            }
        }
        return txt;
    }

    /// <summary>
    /// 打开hex字符串数据装成txt数据
    /// </summary>
    /// <param name="RecordStr">hex文件原始字符串</param>
    /// <returns>txt字符串</returns>
    public static string OpenHexTxt(string[] RecordStr)
    {
        // addr holds the lower address expected for the next contiguous data record and stays
        // empty until the first one. addr3 holds the upper digits from the last 04 record,
        // starting at "0000".
        string addr = "";
        string addr3 = "0000";
        // This forces a new block after a 04 record even when the lower address carries on.
        bool IsNewAddr3 = false;
        string txt = "";
        HexFile.TRECORD record = new TRECORD();

        for (int i = 0; i < RecordStr.Length; i++)
        {
            if (RecordStr[i] == "")
            {
                continue;
            }

            // One bad record discards everything read so far, and the method returns an empty
            // string.
            if (AnalyseRecord(RecordStr[i], ref record) == false)
            {
                txt = "";
                break;
            }
            switch (record.type)
            {
                case "00": //data record
                    {
                        // The comparison ignores case because record.addr is as written in the
                        // file, while addr is computed in lowercase.
                        if ((IsNewAddr3) || (string.Compare(record.addr, addr, true) != 0))
                        {
                            if (addr != "")
                            {
                                txt += "\r\n";
                            }
                            addr = record.addr;
                            // The header is '@0x', the upper digits from 04 and the four lower
                            // digits, then a space, which is the form ConnectProTxt and SaveHexTxt
                            // read.
                            txt = txt + "@0x" + addr3 + addr + " ";
                            IsNewAddr3 = false;
                        }

                        txt = txt + record.data;
                        // This is the expected address of the next contiguous record, zero-padded
                        // to four digits, so "0000" plus 0x10 becomes "0010" and the next "0010"
                        // record is appended to the same block.
                        addr = (Convert.ToInt32(addr, 16) + Convert.ToInt32(record.length, 16)).ToString("x4");
                        break;
                    }
                case "01":
                    //End of File record
                    {
                        // Lines after an 01 record are ignored.
                        return txt;
                    }
                case "04":
                    {
                        // Only the data text is kept. Types other than 00, 01 and 04 match no case
                        // and are skipped.
                        addr3 = record.data;
                        IsNewAddr3 = true;
                        break;
                    }
            }
        }

        return txt;

    }

    /// <summary>
    /// 把txt格式数据保存为Hex数据。
    /// </summary>
    /// <param name="intxt">inTxt.格式："@0x"，"\r\n"分割。</param>
    /// <returns>字符串，hex文件格式 </returns>
    public static string SaveHexTxt(string intxt)
    {
        int n;
        int Addr3, len;

        string txt = "";
        string txt1 = "";
        string DependTempAddr3 = "";
        string remain;
        intxt = SequencenProTxt(intxt);
        string RecordStr = "";
        string result = "";

        while (intxt.Length > 0)
        {
            // Each pass cuts one block, from its '@' to the next '@' or the end, off the front of
            // intxt.
            n = intxt.IndexOf('@');
            if (n > -1)
            {
                txt = "";
                Addr3 = intxt.IndexOf('@', n + 1);
                if (Addr3 > -1)
                {
                    RecordStr = intxt.Substring(0, Addr3);
                    intxt = intxt.Substring(Addr3, intxt.Length - Addr3);
                }
                else
                {
                    RecordStr = intxt;
                    intxt = "";
                }
                RecordStr = RecordStr.Replace("\r\n", "");

                txt1 = "";
                // A block needs a space after its address and at least four address digits, or
                // Substring throws.
                n = RecordStr.IndexOf(" ");
                string addr = (RecordStr.Substring(0, n).Replace("@0x", ""));
                RecordStr = RecordStr.Substring(n + 1, RecordStr.Length - (n + 1));

                string temp1 = addr.Substring(addr.Length - 4, 4);     // addr的低16位
                string temp2 = addr.Substring(0, addr.Length - 4);     // addr的高16位

                // DependTempAddr3 starts empty, so the first block gets a 04 record unless its
                // address has only four digits. For '@0x00001234' temp2 is '0000' and the record
                // is ':020000040000FA': the bytes sum to 6 and the two's complement is 0xFA.
                if (DependTempAddr3 != temp2)
                {
                    DependTempAddr3 = temp2;
                    // The 04 record's count is the byte length of temp2, 02 for the four upper
                    // digits of an 8-digit address.
                    txt1 = string.Format("{0:X02}", temp2.Length / 2) + "000004" + temp2;
                    Addr3 = 0;
                    for (int i = 0; i < txt1.Length / 2; i++)
                    {
                        n = Convert.ToByte(txt1.Substring(i * 2, 2), 16);
                        Addr3 = Addr3 + n;
                    }

                    Addr3 = (~Addr3) & 0xFF;
                    Addr3++;
                    Addr3 = Addr3 & 0xFF;
                    txt = txt + ":" + txt1 + string.Format("{0:X02}", Addr3) + "\r\n";
                }

                remain = RecordStr;
                while (remain.Length > 0)
                {
                    if (DependTempAddr3 != temp2)
                    {
                        DependTempAddr3 = temp2;
                        // This pads temp2 to an even number of digits, so '123' becomes '0123'
                        // while four digits stay as they are.
                        n = 2 * ((temp2.Length + 1) / 2);
                        temp2 = ("0000" + temp2).Substring(temp2.Length + 4 - n);
                        txt1 = string.Format("{0:X02}", temp2.Length / 2) + "000004" + temp2;
                        Addr3 = 0;
                        for (int i = 0; i < txt1.Length / 2; i++)
                        {
                            n = Convert.ToByte(txt1.Substring(i * 2, 2), 16);
                            Addr3 = Addr3 + n;
                        }

                        Addr3 = (~Addr3) & 0xFF;
                        Addr3++;
                        Addr3 = Addr3 & 0xFF;
                        txt = txt + ":" + txt1 + string.Format("{0:X02}", Addr3) + "\r\n";
                    }

                    n = remain.Length / 2;
                    Addr3 = Convert.ToInt32(temp1, 16);
                    // Data that runs past offset 0xFFFF is cut at the boundary. The upper address
                    // is incremented and reformatted to four digits, so an 04 record is emitted
                    // for the rest, which starts at offset 0000.
                    if ((n + Addr3) > 0x10000)
                    {
                        RecordStr = remain.Substring(0, (0x10000 - Addr3) * 2);
                        remain = remain.Substring(RecordStr.Length, remain.Length - RecordStr.Length);
                        n = 2 * ((temp2.Length + 1) / 2);
                        Addr3 = Convert.ToInt32(temp2, 16);
                        Addr3++;
                        temp2 = string.Format("{0:X04}", Addr3);
                    }
                    else
                    {
                        RecordStr = remain;
                        remain = "";
                    }

                    if (RecordStr.Length > 0)
                    {
                        do
                        {
                            txt1 = "";
                            n = RecordStr.Length / 2;
                            Addr3 = Convert.ToInt32(temp1, 16);
                            // len is the next multiple of 16 above the current offset, and a
                            // record stops there. For 20 bytes at 0008 this gives an 8-byte record
                            // at 0008, then a 12-byte record at 0010. A record that ends exactly
                            // on len goes through the else branch.
                            len = (Addr3 / 16 + 1) * 16;
                            if ((Addr3 + n) > len)            // 整16字节
                            {
                                txt1 = string.Format("{0:X02}", (len - Addr3)) + (temp1) + "00" + (RecordStr.Substring(0, (len - Addr3) * 2));
                                temp1 = string.Format("{0:X04}", len);
                                RecordStr = RecordStr.Substring(2 * (len - Addr3), RecordStr.Length - 2 * (len - Addr3));
                            }
                            else
                            {
                                txt1 = string.Format("{0:X02}", (RecordStr.Length / 2)) + temp1 + "00" + (RecordStr);
                                len = Addr3 + n;
                                // The mask turns an end of 0x10000 into '0000', so data after a
                                // boundary cut starts its own 04 section at offset zero.
                                temp1 = string.Format("{0:X04}", len & 0xFFFF);
                                RecordStr = "";
                            }

                            // The checksum covers the count, address, type and data bytes, the
                            // same way AnalyseRecord checks it.
                            Addr3 = 0;
                            for (int i = 0; i < txt1.Length / 2; i++)
                            {
                                n = Convert.ToByte(txt1.Substring(i * 2, 2), 16);
                                Addr3 = Addr3 + n;
                            }

                            Addr3 = (~Addr3) & 0xFF;
                            Addr3++;
                            Addr3 = Addr3 & 0xFF;
                            txt = txt + ":" + txt1 + string.Format("{0:X02}", Addr3) + "\r\n";
                        }
                        while (RecordStr.Length > 0);
                    }

                }
            }

            result = result + txt;

            // The end-of-file record follows only the last block. Empty input returns an empty
            // string without it.
            if (intxt.Length == 0)
            {
                result = result + (":00000001FF");
            }
        }

        return result;
    }
}
