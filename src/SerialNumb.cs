/*
 * Builds lists of serial-number strings from one to three segments, each counted in binary, hex,
 * decimal, base 36 or base 62, rising, falling or fixed. SerialNum asks seg for each segment's
 * list and then joins the lists position by position into whole serial numbers, with segment 1
 * always leftmost. seg parses binary and decimal bounds into numbers and formats each step. Hex,
 * base 36 and base 62 are stepped on the strings themselves with the Add and Subtract helpers, and
 * JudgeOver decides when the next value has passed the end. Leading zeros are then put back with
 * the help of zero, and each call builds fresh lists, sharing no state between calls.
 */
namespace TelmeNex
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Has no fields, so one instance can serve any number of calls.
    /// </summary>
    class SerialNumb
    {
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="MySerialData">生序号模块</param>
        /// <returns></returns>
        public List<string> SerialNum(SerialData MySerialData)
        {
            // Each list holds one segment's values in order. The joined serial numbers are written
            // back into the longest list, or into the earliest of two that tie, and that list is
            // returned.
            List<string> OrigainalNumb1 = new List<string>();//第一个字符按规则递增保存的List
            List<string> OrigainalNumb2 = new List<string>();//第二个字符
            List<string> OrigainalNumb3 = new List<string>();//第三个字符
            //只有一个段时
            if (MySerialData.NumofSeg == 1)
            {
                // With one segment its list is returned as it is. An unrecognised DataType reaches
                // this point as an empty list.
                OrigainalNumb1 = seg(MySerialData.DataSeg1.DataStart, MySerialData.DataSeg1.DataEnd, MySerialData.DataSeg1.DataIncre, MySerialData.DataSeg1.DataType, MySerialData.DataSeg1.DataRange);
                return OrigainalNumb1;
            }
            //当有两个段时
            else if (MySerialData.NumofSeg == 2)
            {
                OrigainalNumb1 = seg(MySerialData.DataSeg1.DataStart, MySerialData.DataSeg1.DataEnd, MySerialData.DataSeg1.DataIncre, MySerialData.DataSeg1.DataType, MySerialData.DataSeg1.DataRange);
                OrigainalNumb2 = seg(MySerialData.DataSeg2.DataStart, MySerialData.DataSeg2.DataEnd, MySerialData.DataSeg2.DataIncre, MySerialData.DataSeg2.DataType, MySerialData.DataSeg2.DataRange);
                // Equal lengths pair the values by position: "A","B" with "1","2" gives "A1","B2".
                if (OrigainalNumb1.Count == OrigainalNumb2.Count)
                {
                    for (int iRow = 0; iRow < OrigainalNumb1.Count; iRow++)
                        OrigainalNumb1[iRow] = OrigainalNumb1[iRow] + OrigainalNumb2[iRow];
                    return OrigainalNumb1;
                }
                else if (OrigainalNumb1.Count > OrigainalNumb2.Count)
                {
                    // When the first segment is longer, the second gives only its first value to
                    // every row: "A","B","C" with "1","2" gives "A1","B1","C1".
                    for (int iRow = 0; iRow < OrigainalNumb1.Count; iRow++)
                        OrigainalNumb1[iRow] = OrigainalNumb1[iRow] + OrigainalNumb2[0];
                    return OrigainalNumb1;
                }
                else
                {
                    // Otherwise the second segment is longer, and the first segment's opening
                    // value is put in front of each of its values.
                    for (int iRow = 0; iRow < OrigainalNumb2.Count; iRow++)
                        OrigainalNumb2[iRow] = OrigainalNumb1[0] + OrigainalNumb2[iRow];
                    return OrigainalNumb2;
                }
            }
            //当有三段时
            else if (MySerialData.NumofSeg == 3)
            {
                OrigainalNumb1 = seg(MySerialData.DataSeg1.DataStart, MySerialData.DataSeg1.DataEnd, MySerialData.DataSeg1.DataIncre, MySerialData.DataSeg1.DataType, MySerialData.DataSeg1.DataRange);
                OrigainalNumb2 = seg(MySerialData.DataSeg2.DataStart, MySerialData.DataSeg2.DataEnd, MySerialData.DataSeg2.DataIncre, MySerialData.DataSeg2.DataType, MySerialData.DataSeg2.DataRange);
                OrigainalNumb3 = seg(MySerialData.DataSeg3.DataStart, MySerialData.DataSeg3.DataEnd, MySerialData.DataSeg3.DataIncre, MySerialData.DataSeg3.DataType, MySerialData.DataSeg3.DataRange);
                // The branches are tried in order, so the later ones are reached only when the
                // three lengths are not all equal.
                if (OrigainalNumb1.Count == OrigainalNumb2.Count && OrigainalNumb2.Count == OrigainalNumb3.Count)
                {
                    for (int iRow = 0; iRow < OrigainalNumb1.Count; iRow++)
                        OrigainalNumb1[iRow] = OrigainalNumb1[iRow] + OrigainalNumb2[iRow] + OrigainalNumb3[iRow];
                    return OrigainalNumb1;
                }
                else if (OrigainalNumb1.Count == OrigainalNumb2.Count && OrigainalNumb3.Count >= OrigainalNumb1.Count)
                {
                    // Segments 1 and 2 match and segment 3 is longer, so the matching pair gives
                    // only its first values. With lengths 1, 1 and 5 there are five results, each
                    // seg1[0] + seg2[0] + one value of seg3.
                    for (int iRow = 0; iRow < OrigainalNumb3.Count; iRow++)
                        OrigainalNumb3[iRow] = OrigainalNumb1[0] + OrigainalNumb2[0] + OrigainalNumb3[iRow];
                    return OrigainalNumb3;
                }
                else if (OrigainalNumb1.Count == OrigainalNumb3.Count && OrigainalNumb2.Count >= OrigainalNumb1.Count)
                {
                    // Same rule with segment 2 the longest: segments 1 and 3 each give only their
                    // first value.
                    for (int iRow = 0; iRow < OrigainalNumb2.Count; iRow++)
                        OrigainalNumb2[iRow] = OrigainalNumb1[0] + OrigainalNumb2[iRow] + OrigainalNumb3[0];
                    return OrigainalNumb2;
                }
                else if (OrigainalNumb2.Count == OrigainalNumb3.Count && OrigainalNumb1.Count >= OrigainalNumb2.Count)
                {
                    // Same rule with segment 1 the longest.
                    for (int iRow = 0; iRow < OrigainalNumb1.Count; iRow++)
                        OrigainalNumb1[iRow] = OrigainalNumb1[iRow] + OrigainalNumb2[0] + OrigainalNumb3[0];
                    return OrigainalNumb1;
                }
                else if (OrigainalNumb1.Count == OrigainalNumb2.Count && OrigainalNumb3.Count <= OrigainalNumb1.Count)
                {
                    // Here segment 3 is shorter than the matching pair 1 and 2. The pair is joined
                    // by position and segment 3's first value is appended, so lengths 3, 3 and 1
                    // give three results.
                    for (int iRow = 0; iRow < OrigainalNumb1.Count; iRow++)
                        OrigainalNumb1[iRow] = OrigainalNumb1[iRow] + OrigainalNumb2[iRow] + OrigainalNumb3[0];
                    return OrigainalNumb1;
                }
                else if (OrigainalNumb1.Count == OrigainalNumb3.Count && OrigainalNumb2.Count <= OrigainalNumb1.Count)
                {
                    // Segments 1 and 3 match and segment 2 is shorter, so 1 and 3 pair by position
                    // with segment 2's first value in the middle. The loop bound is segment 3's
                    // count, which equals segment 1's.
                    for (int iRow = 0; iRow < OrigainalNumb3.Count; iRow++)
                        OrigainalNumb1[iRow] = OrigainalNumb1[iRow] + OrigainalNumb2[0] + OrigainalNumb3[iRow];
                    return OrigainalNumb1;
                }
                else if (OrigainalNumb2.Count == OrigainalNumb3.Count && OrigainalNumb1.Count <= OrigainalNumb2.Count)
                {
                    // Segments 2 and 3 pair by position, and segment 1's first value is put in
                    // front.
                    for (int iRow = 0; iRow < OrigainalNumb2.Count; iRow++)
                        OrigainalNumb2[iRow] = OrigainalNumb1[0] + OrigainalNumb2[iRow] + OrigainalNumb3[iRow];
                    return OrigainalNumb2;
                }
            }
            // Reached when NumofSeg is not 1, 2 or 3, or when three segments have lengths that all
            // differ, such as 2, 3 and 4.
            return null;
        }
        /// <summary>
        /// 生成每段数据
        /// </summary>
        /// <param name="DataStart">起始数据</param>
        /// <param name="DataEnd">结束数据</param>
        /// <param name="DataSpace">步长</param>
        /// <param name="DataType">增减类型</param>
        /// <param name="DataRange">数据范围</param>
        /// <returns>一维list</returns>
        public List<string> seg(string DataStart, string DataEnd, string DataSpace, int DataType, int DataRange)
        {
            // Only binary, hex and decimal are parsed into numbers here. For base 36 and base 62,
            // start, end and space stay 0, and those bases are counted on the strings themselves.
            // A fixed segment (DataType 1) uses only the DataStart string, so its step and end,
            // which may be left empty, are not parsed.
            long start = 0, end = 0;//十进制下的起始数据与结束数据
            int space = 0;//十进制下的步长
            //换算成十进制
            if (DataRange == 0 && DataType != 1)
            {
                // Text that is not a number in the given base makes Convert throw here, before any
                // list is built.
                start = Convert.ToInt64(DataStart, 2);
                end = Convert.ToInt64(DataEnd, 2);
                space = Convert.ToInt32(DataSpace, 2);
            }
            if (DataRange == 1 && DataType != 1)
            {
                start = Convert.ToInt64(DataStart, 16);
                end = Convert.ToInt64(DataEnd, 16);
                space = Convert.ToInt32(DataSpace, 16);
            }
            if (DataRange == 2 && DataType != 1)
            {
                start = Convert.ToInt64(DataStart, 10);
                end = Convert.ToInt64(DataEnd, 10);
                space = Convert.ToInt32(DataSpace, 10);
            }
            // orginlNumbFirst collects the raw values in order. orginlNumbSecond receives the same
            // values after zero padding and then replaces the first list.
            List<string> orginlNumbFirst = new List<string>();
            List<string> orginlNumbSecond = new List<string>();
            //当数据类型为不变型
            if (DataType == 1)
            {
                // A fixed segment yields exactly one value, DataStart itself. The padding pass
                // leaves it unchanged because it is already as long as the reference it is padded
                // against.
                orginlNumbFirst.Add(DataStart);
                foreach (string stre in orginlNumbFirst)
                {
                    string s0 = stre;
                    // zero gives the reference's leading zeros. Each one is put in front only
                    // while the value is shorter than the reference, so a value is filled out to
                    // the reference width but gains no more zeros than the reference starts with.
                    // With the reference "007", "7" becomes "007" and "10" becomes "010".
                    foreach (char ch in zero(DataStart).ToCharArray())
                    {
                        if ((stre + ch).Length <= DataStart.Length && s0.Length < DataStart.Length)
                        {

                            s0 = ch + s0;
                        }
                    }
                    orginlNumbSecond.Add(s0);
                }
                // The padded list has one entry per raw entry, so it is empty only when nothing
                // was generated, and then the raw list is kept.
                if (orginlNumbSecond.Count != 0)
                    orginlNumbFirst = orginlNumbSecond;
            }
            //当数据类型为增型时
            else if (DataType == 2)
            {
                //长度固定时需要计算出有多少个数据
                long l = 0;
                // The step count uses truncating integer division, and the loop below gives l + 1
                // values. Start 3, end 10 and step 3 give l = 2 and the values 3, 6, 9. A zero
                // step leaves l at 0, so only the start is produced. An end at least one full step
                // below the start makes l negative and leaves the list empty.
                if (space != 0)
                    l = (end - start) / space;
                if (DataRange == 0)
                {
                    for (int i = 0; i <= l; i++)
                    {
                        // Convert.ToString with base 2 writes no leading zeros, and this branch
                        // adds no padding.
                        orginlNumbFirst.Add(Convert.ToString(start + i * space, 2));
                    }
                }
                else if (DataRange == 1)
                {//该情况与长度不固定是相同的
                    // The value is stepped on the string: the next value is computed and compared
                    // with DataEnd, kept if it is not greater, and the loop ends at the first
                    // value past the end, so DataEnd is included when a step lands on it. "0A"
                    // with step "3" and end "12" gives "0A", "0D", "10", because "13" is past the
                    // end.
                    int judge = -1;
                    orginlNumbFirst.Add(DataStart);
                    while (judge <= 0)
                    {
                        // The sum is computed twice, once for the test and once to keep it.
                        judge = JudgeOver(AddHex(DataStart, DataSpace), DataEnd);
                        if (!(judge > 0))
                        {
                            // DataStart is overwritten with each kept value, so after the loop it
                            // holds the last value, and the padding below measures against that
                            // value rather than the original start.
                            DataStart = AddHex(DataStart, DataSpace);
                            orginlNumbFirst.Add(DataStart);
                        }
                    }
                    //加补位
                    foreach (string stre in orginlNumbFirst)
                    {
                        string s0 = stre;
                        foreach (char ch in zero(DataStart).ToCharArray())
                        {
                            if ((stre + ch).Length <= DataStart.Length && s0.Length < DataStart.Length)
                            {
                                s0 = ch + s0;
                            }
                        }
                        orginlNumbSecond.Add(s0);
                    }
                    if (orginlNumbSecond.Count != 0)
                        orginlNumbFirst = orginlNumbSecond;
                }
                else if (DataRange == 2)
                {
                    // Here DataStart is not changed, so padding restores the start's own width:
                    // "007" to "012" with step "1" gives "007", "008", "009", "010", "011", "012".
                    for (int i = 0; i <= l; i++)
                        orginlNumbFirst.Add(Convert.ToString(start + i * space, 10));
                    //加补位
                    foreach (string stre in orginlNumbFirst)
                    {
                        string s0 = stre;
                        foreach (char ch in zero(DataStart).ToCharArray())
                        {
                            if ((stre + ch).Length <= DataStart.Length && s0.Length < DataStart.Length)
                            {
                                s0 = ch + s0;
                            }
                        }
                        orginlNumbSecond.Add(s0);
                    }
                    if (orginlNumbSecond.Count != 0)
                        orginlNumbFirst = orginlNumbSecond;
                }
                else if (DataRange == 3)
                {
                    // Same walk as the hex branch, with the base-36 adder.
                    int judge = -1;
                    orginlNumbFirst.Add(DataStart);
                    while (judge <= 0)
                    {
                        // Base-36 stepping uses lowercase digits through AddBase36.
                        judge = JudgeOver(AddBase36(DataStart, DataSpace), DataEnd);
                        if (!(judge > 0))
                        {
                            DataStart = AddBase36(DataStart, DataSpace);
                            orginlNumbFirst.Add(DataStart);
                        }
                    }
                    //加补位
                    foreach (string stre in orginlNumbFirst)
                    {
                        string s0 = stre;
                        foreach (char ch in zero(DataStart).ToCharArray())
                        {
                            if ((stre + ch).Length <= DataStart.Length && s0.Length < DataStart.Length)
                            {
                                s0 = ch + s0;
                            }
                        }
                        orginlNumbSecond.Add(s0);
                    }
                    if (orginlNumbSecond.Count != 0)
                        orginlNumbFirst = orginlNumbSecond;
                }
                else
                {
                    // Any DataRange other than 0 to 3 is counted in base 62.
                    int judge = -1;
                    orginlNumbFirst.Add(DataStart);
                    while (judge <= 0)
                    {
                        judge = JudgeOver(AddBase62(DataStart, DataSpace), DataEnd);
                        if (!(judge > 0))
                        {
                            DataStart = AddBase62(DataStart, DataSpace);
                            orginlNumbFirst.Add(DataStart);
                        }
                    }
                    //加补位
                    foreach (string stre in orginlNumbFirst)
                    {
                        string s0 = stre;
                        foreach (char ch in zero(DataStart).ToCharArray())
                        {
                            if ((stre + ch).Length <= DataStart.Length && s0.Length < DataStart.Length)
                            {
                                s0 = ch + s0;
                            }
                        }
                        orginlNumbSecond.Add(s0);
                    }
                    if (orginlNumbSecond.Count != 0)
                        orginlNumbFirst = orginlNumbSecond;
                }
            }
            else if (DataType == 3)
            {
                // A falling segment counts (start − end) / step, so start 20, end 5 and step 5
                // give l = 3 and the values 20, 15, 10, 5.
                long l = 0;
                if (space != 0)
                    l = (start - end) / space;
                if (DataRange == 0)
                {
                    for (int i = 0; i <= l; i++)
                    {
                        orginlNumbFirst.Add(Convert.ToString(start - i * space, 2));
                    }
                    foreach (string stre in orginlNumbFirst)
                    {
                        string s0 = stre;
                        // Falling values are padded against DataEnd: with the end "0011", binary
                        // "100" becomes "0100".
                        foreach (char ch in zero(DataEnd).ToCharArray())
                        {
                            if ((stre + ch).Length <= DataEnd.Length && s0.Length < DataEnd.Length)
                            {
                                s0 = ch + s0;
                            }
                        }
                        orginlNumbSecond.Add(s0);
                    }
                    if (orginlNumbSecond.Count != 0)
                        orginlNumbFirst = orginlNumbSecond;
                }
                else if (DataRange == 1)
                {
                    // judge starts at 1 so that the loop body runs at least once. Each next value
                    // is kept while it is not below DataEnd, so the end is inclusive: "12" down by
                    // "3" to "0A" gives "12", "0F", "0C", and stops at "09".
                    int judge = 1;
                    orginlNumbFirst.Add(DataStart);
                    while (judge >= 0)
                    {
                        // When a subtraction borrows past the top digit, SubtractHex returns an empty
                        // string. JudgeOver treats a shorter string as smaller, so the loop stops.
                        judge = JudgeOver(SubtractHex(DataStart, DataSpace, DataEnd), DataEnd);
                        if (!(judge < 0))
                        {
                            DataStart = SubtractHex(DataStart, DataSpace, DataEnd);
                            orginlNumbFirst.Add(DataStart);
                        }
                    }
                    foreach (string stre in orginlNumbFirst)
                    {
                        string s0 = stre;
                        foreach (char ch in zero(DataEnd).ToCharArray())
                        {
                            if ((stre + ch).Length <= DataEnd.Length && s0.Length < DataEnd.Length)
                            {
                                s0 = ch + s0;
                            }
                        }
                        orginlNumbSecond.Add(s0);
                    }
                    if (orginlNumbSecond.Count != 0)
                        orginlNumbFirst = orginlNumbSecond;
                }
                else if (DataRange == 2)
                {
                    // Decimal falling values are formatted without leading zeros and then padded
                    // against DataEnd, as in the binary branch.
                    for (int i = 0; i <= l; i++)
                        orginlNumbFirst.Add(Convert.ToString(start - i * space, 10));
                    foreach (string stre in orginlNumbFirst)
                    {
                        string s0 = stre;
                        foreach (char ch in zero(DataEnd).ToCharArray())
                        {
                            if ((stre + ch).Length <= DataEnd.Length && s0.Length < DataEnd.Length)
                            {
                                s0 = ch + s0;
                            }
                        }
                        orginlNumbSecond.Add(s0);
                    }
                    if (orginlNumbSecond.Count != 0)
                        orginlNumbFirst = orginlNumbSecond;
                }
                else if (DataRange == 3)
                {
                    int judge = 1;
                    orginlNumbFirst.Add(DataStart);
                    while (judge >= 0)
                    {
                        // Base-36 stepping downward uses SubtractBase36 with lowercase digits.
                        judge = JudgeOver(SubtractBase36(DataStart, DataSpace, DataEnd), DataEnd);
                        if (!(judge < 0))
                        {
                            DataStart = SubtractBase36(DataStart, DataSpace, DataEnd);
                            orginlNumbFirst.Add(DataStart);
                        }
                    }
                    foreach (string stre in orginlNumbFirst)
                    {
                        string s0 = stre;
                        foreach (char ch in zero(DataEnd).ToCharArray())
                        {
                            if ((stre + ch).Length <= DataEnd.Length && s0.Length < DataEnd.Length)
                            {
                                s0 = ch + s0;
                            }
                        }
                        orginlNumbSecond.Add(s0);
                    }
                    if (orginlNumbSecond.Count != 0)
                        orginlNumbFirst = orginlNumbSecond;
                }
                else
                {
                    int judge = 1;
                    orginlNumbFirst.Add(DataStart);
                    while (judge >= 0)
                    {
                        // Any other DataRange steps downward in base 62 through SubtractBase62.
                        judge = JudgeOver(SubtractBase62(DataStart, DataSpace, DataEnd), DataEnd);
                        if (!(judge < 0))
                        {
                            DataStart = SubtractBase62(DataStart, DataSpace, DataEnd);
                            orginlNumbFirst.Add(DataStart);
                        }
                    }
                    foreach (string stre in orginlNumbFirst)
                    {
                        string s0 = stre;
                        foreach (char ch in zero(DataEnd).ToCharArray())
                        {
                            if ((stre + ch).Length <= DataEnd.Length && s0.Length < DataEnd.Length)
                            {
                                s0 = ch + s0;
                            }
                        }
                        orginlNumbSecond.Add(s0);
                    }
                    if (orginlNumbSecond.Count != 0)
                        orginlNumbFirst = orginlNumbSecond;
                }
            }
            // An unrecognised DataType skips every branch and returns an empty list.
            return orginlNumbFirst;
        }
        /// <summary>
        /// 08 36进制加法
        /// </summary>
        /// <param name="Start"></param>
        /// <param name="mid"长度为1></param>
        /// <returns></returns>
        private string AddBase62(string Start, string mid)
        {
            // Only the first character of the step is read, so the step is one base-62 digit added
            // to the last digit of Start.
            char[] e = mid.ToCharArray();
            char[] result = new char[Start.Length];
            for (int i = 0; i < Start.Length; i++) result[i] = '\0';
            // count carries 1 into the next digit to the left.
            int count = 0;
            for (int o = Start.Length - 1; o >= 0; o--)
            {
                int num = 0;
                // Digit values run 0–9, then A–Z as 10–35, then a–z as 36–61, and any other
                // character reads as 0.
                if (Start[o] >= '0' && Start[o] <= '9') num = Start[o] - 48;
                if (Start[o] >= 'A' && Start[o] <= 'Z') num = Start[o] - 55;
                if (Start[o] >= 'a' && Start[o] <= 'z') num = Start[o] - 61;
                // The step is added only at the lowest digit. count is still 0 there, so the count
                // terms in this block add nothing.
                if (o == Start.Length - 1)
                {
                    if (e[0] >= '1' && e[0] <= '9') num = num + e[0] - 48 + count;
                    else if (e[0] >= 'A' && e[0] <= 'Z') num = num + e[0] - 65 + 10 + count;
                    else num = num + e[0] - 97 + 36 + count;
                }
                num += count;
                // A digit sum above 61 wraps by 62 and carries: "z" plus "1" gives 62, which is
                // written as "0" with a carry.
                if (num > 61)
                {
                    num = num - 62;
                    count = 1;
                }
                else
                {
                    count = 0;
                }
                if (num >= 0 && num <= 9)
                    result[o] = (char)(num + 48);
                if (num >= 10 && num <= 35)
                    result[o] = (char)(num + 55);
                if (num >= 36 && num <= 61)
                    result[o] = (char)(num + 61);
            }
            // A carry out of the top digit adds a leading "1", so the result is one character
            // longer than Start. "zz" plus "1" gives "100", which JudgeOver ranks above any end of
            // Start's width.
            if (count == 1)
            {
                char[] result1 = new char[Start.Length + 1];
                result1[0] = '1';
                for (int i = 0; i < Start.Length; i++)
                {
                    result1[i + 1] = result[i];
                }
                return new string(result1);
            }
            else
                return new string(result);
        }
        /// <summary>
        /// 36进制加法
        /// </summary>
        /// <param name="Start"></param>
        /// <param name="mid"长度为1></param>
        /// <returns></returns>
        private string AddBase36(string Start, string mid)
        {
            // Same scheme as AddBase62 over 0–9 and lowercase a–z, wrapping at 36. A step
            // character outside '1'–'9' is read as a lowercase letter.
            char[] e = mid.ToCharArray();
            char[] result = new char[Start.Length];
            for (int i = 0; i < Start.Length; i++) result[i] = '\0';
            int count = 0;
            for (int o = Start.Length - 1; o >= 0; o--)
            {
                int num = 0;
                if (Start[o] >= '0' && Start[o] <= '9') num = Start[o] - 48;
                if (Start[o] >= 'a' && Start[o] <= 'z') num = Start[o] - 87;
                if (o == Start.Length - 1)
                {
                    if (e[0] >= '1' && e[0] <= '9') num = num + e[0] - 48 + count;
                    else num = num + e[0] - 97 + 10 + count;
                }
                num += count;
                // "z" plus "1" gives 36, which wraps to "0" with a carry, so the result is "10".
                if (num > 35)
                {
                    num = num - 36;
                    count = 1;
                }
                else
                {
                    count = 0;
                }
                if (num >= 0 && num <= 9)
                    result[o] = (char)(num + 48);
                if (num >= 10 && num <= 35)
                    result[o] = (char)(num + 87);

            }
            if (count == 1)
            {
                char[] result1 = new char[Start.Length + 1];
                result1[0] = '1';
                for (int i = 0; i < Start.Length; i++)
                {
                    result1[i + 1] = result[i];
                }
                return new string(result1);
            }
            else
                return new string(result);
        }
        /// <summary>
        /// 16进制加法
        /// </summary>
        /// <param name="Start"></param>
        /// <param name="mid"长度为1></param>
        /// <returns></returns>
        private string AddHex(string Start, string mid)
        {
            // Works like AddBase62 with digits 0–9 and uppercase A–F, wrapping at 16: "0F" plus
            // "1" gives "10", and "FF" plus "1" gives "100".
            char[] e = mid.ToCharArray();
            char[] result = new char[Start.Length];
            for (int i = 0; i < Start.Length; i++) result[i] = '\0';
            int count = 0;
            for (int o = Start.Length - 1; o >= 0; o--)
            {
                int num = 0;
                if (Start[o] >= '0' && Start[o] <= '9') num = Start[o] - 48;
                if (Start[o] >= 'A' && Start[o] <= 'F') num = Start[o] - 55;
                if (o == Start.Length - 1)
                {
                    if (e[0] >= '1' && e[0] <= '9') num = num + e[0] - 48 + count;
                    else if (e[0] >= 'A' && e[0] <= 'Z') num = num + e[0] - 65 + 10 + count;
                }
                num += count;
                if (num > 15)
                {
                    num = num - 16;
                    count = 1;
                }
                else
                {
                    count = 0;
                }
                if (num >= 0 && num <= 9)
                    result[o] = (char)(num + 48);
                if (num >= 10 && num <= 15)
                    result[o] = (char)(num + 55);
            }
            if (count == 1)
            {
                char[] result1 = new char[Start.Length + 1];
                result1[0] = '1';
                for (int i = 0; i < Start.Length; i++)
                {
                    result1[i + 1] = result[i];
                }
                return new string(result1);
            }
            else
                return new string(result);
        }
        /// <summary>
        /// 08 36进制减法
        /// </summary>
        /// <param name="Start"></param>
        /// <param name="mid"长度为1></param>
        /// <param name="End">结束数据</param>
        /// <returns></returns>
        private string SubtractBase62(string Start, string mid, string End)
        {
            // Subtracts a single-digit step from the last digit of Start and borrows leftward. End
            // is used only to decide whether a leading zero may be dropped.
            char[] e = mid.ToCharArray();
            char[] result = new char[Start.Length];
            for (int i = 0; i < Start.Length; i++) result[i] = '\0';
            int count = 0;
            for (int o = Start.Length - 1; o >= 0; o--)
            {
                int num = 0;
                if (Start[o] >= '0' && Start[o] <= '9') num = Start[o] - 48;
                if (Start[o] >= 'A' && Start[o] <= 'Z') num = Start[o] - 55;
                if (Start[o] >= 'a' && Start[o] <= 'z') num = Start[o] - 61;
                if (o == Start.Length - 1)
                {
                    if (e[0] >= '1' && e[0] <= '9') num = num - e[0] + 48 + count;
                    else if (e[0] >= 'A' && e[0] <= 'Z') num = num - e[0] + 65 - 10 + count;
                    else num = num - e[0] + 97 - 36 + count;
                }
                num += count;
                // A negative digit wraps by 62 and borrows 1 from the next digit: in "10" minus
                // "1", the last digit first reaches -1 and is written as "z".
                if (num < 0)
                {
                    num = num + 62;
                    count = -1;
                }
                else
                {
                    count = 0;
                }
                if (num >= 0 && num <= 9)
                {
                    // When the top digit becomes 0 and End is shorter than Start, it is dropped and
                    // the shorter remainder is returned. For example, "10" minus "1" gives "z" for
                    // the end "y", but "0z" for the end "0y", which keeps its width. The remaining
                    // digits have already been written because the loop runs from right to left.
                    if (num == 0 && o == 0 && Start.Length > End.Length)
                    {
                        char[] result2 = new char[Start.Length - 1];
                        for (int i = Start.Length - 2; i >= 0; i--)
                        {
                            result2[i] = result[i + 1];
                        }
                        return new string(result2);
                    }
                    result[o] = (char)(num + 48);
                }
                if (num >= 10 && num <= 35)
                {
                    result[o] = (char)(num + 55);
                }
                if (num >= 36 && num <= 61)
                {
                    result[o] = (char)(num + 61);
                }
            }
            // Setting result to null makes the string constructor below return an empty string,
            // which the falling loops stop on.
            if (count == -1)
                result = null;
            return new string(result);
        }
        /// <summary>
        /// 16进制减法
        /// </summary>
        /// <param name="Start"></param>
        /// <param name="mid"长度为1></param>
        /// <param name="End">结束数据</param>
        /// <returns></returns>
        private string SubtractHex(string Start, string mid, string End)
        {
            // Same scheme as SubtractBase62 with digits 0–9 and uppercase A–F, wrapping by 16.
            char[] e = mid.ToCharArray();
            char[] result = new char[Start.Length];
            for (int i = 0; i < Start.Length; i++) result[i] = '\0';
            int count = 0;
            for (int o = Start.Length - 1; o >= 0; o--)
            {
                int num = 0;
                if (Start[o] >= '0' && Start[o] <= '9') num = Start[o] - 48;
                if (Start[o] >= 'A' && Start[o] <= 'F') num = Start[o] - 55;
                if (o == Start.Length - 1)
                {

                    // Step characters '1'–'9' and 'A'–'F' are recognised.
                    if (e[0] >= '1' && e[0] <= '9') num = num - e[0] + 48 + count;
                    else if (e[0] >= 'A' && e[0] <= 'F') num = num - e[0] + 65 - 10 + count;
                }
                num += count;
                if (num < 0)
                {
                    num = num + 16;
                    count = -1;
                }
                else
                {
                    count = 0;
                }
                if (num >= 0 && num <= 9)
                {
                    // Same leading-zero drop as in SubtractBase62: "10" minus "1" returns "F" for
                    // the end "F", but "0F" for the end "0F".
                    if (num == 0 && o == 0 && Start.Length > End.Length)
                    {
                        char[] result2 = new char[Start.Length - 1];
                        for (int i = Start.Length - 2; i >= 0; i--)
                        {
                            result2[i] = result[i + 1];
                        }
                        return new string(result2);
                    }
                    result[o] = (char)(num + 48);
                }
                if (num >= 10 && num <= 15)
                {
                    result[o] = (char)(num + 55);
                }
            }
            if (count == -1)
                result = null;
            return new string(result);
        }
        /// <summary>
        /// 36进制减法
        /// </summary>
        /// <param name="Start"></param>
        /// <param name="mid"长度为1></param>
        /// <param name="End">结束数据</param>
        /// <returns></returns>
        private string SubtractBase36(string Start, string mid, string End)
        {
            // Same scheme as SubtractHex over 0–9 and lowercase a–z. A borrow adds 36, which is 26
            // letters plus 10 digits.
            char[] e = mid.ToCharArray();
            char[] result = new char[Start.Length];
            for (int i = 0; i < Start.Length; i++) result[i] = '\0';
            int count = 0;
            for (int o = Start.Length - 1; o >= 0; o--)
            {
                int num = 0;
                if (Start[o] >= '0' && Start[o] <= '9') num = Start[o] - 48;
                if (Start[o] >= 'a' && Start[o] <= 'z') num = Start[o] - 87;
                if (o == Start.Length - 1)
                {

                    // The borrow is added only to digits left of the lowest. This gives the same
                    // value as the other subtractors, because count is 0 at the lowest digit.
                    if (e[0] >= '1' && e[0] <= '9') num = num - e[0] + 48 + count;
                    else num = num - e[0] + 97 - 10 + count;
                }
                else
                    num += count;
                if (num < 0)
                {
                    // "10" minus "1" first makes the last digit -1, which wraps to 35, written as
                    // "z". The top digit then becomes 0 and is dropped when End is shorter, as
                    // with "y".
                    num = num + 26 + 10;
                    count = -1;
                }
                else
                {
                    count = 0;
                }
                if (num >= 0 && num <= 9)
                {
                    if (num == 0 && o == 0 && Start.Length > End.Length)
                    {
                        char[] result2 = new char[Start.Length - 1];
                        for (int i = Start.Length - 2; i >= 0; i--)
                        {
                            result2[i] = result[i + 1];
                        }
                        return new string(result2);
                    }
                    result[o] = (char)(num + 48);
                }
                if (num >= 10 && num <= 35)
                {
                    result[o] = (char)(num + 87);
                }
            }
            if (count == -1)
                result = null;
            return new string(result);
        }
        /// <summary>
        /// 判断起始数据是否越过结束数据，判断是否应该退出循环
        /// </summary>
        /// <param name="Start"></param>
        /// <param name="End"></param>
        private int  JudgeOver(string Start,string End)
        {
            // Length is compared before any digit, so "100" ranks above "FF" and "010" ranks above
            // "12". Start and end therefore need the same width for digit order to decide.
            if (Start.Length < End.Length)
                return -1;
            else if (Start.Length == End.Length)
            {
                for (int j = 0; j <= Start.Length - 1; j++)
                {
                    int si = 0, sj = 0;
                    //08进制
                    if (Start[j] >= '0' && Start[j] <= '9') si = Start[j] - 48;
                    // Every base shares the base-62 digit map. For base 36 this ranks 'a'–'z' as
                    // 36–61 instead of 10–35, but the order is the same, so comparisons still
                    // hold.
                    if (Start[j] >= 'A' && Start[j] <= 'Z') si = Start[j] - 55;
                    if (Start[j] >= 'a' && Start[j] <= 'z') si = Start[j] - 61;
                    if (End[j] >= '0' && End[j] <= '9') sj = End[j] - 48;
                    if (End[j] >= 'A' && End[j] <= 'Z') sj = End[j] - 55;
                    if (End[j] >= 'a' && End[j] <= 'z') sj = End[j] - 61;
                    // Scanning from the most significant digit, the first differing digit decides
                    // the result.
                    if (si < sj) return -1;
                    // Equal digits all the way to the last one mean the strings are equal.
                    if (j == Start.Length - 1 && si == sj) return 0;
                    if (si > sj) return 1;
                }
            }
            else
                return 1;
            // Reached only when both strings are empty, since any loop pass over a non-empty
            // string returns.
            return 0;
        }
        /// <summary>
        /// 获取输入的部分中连续的0，返回为一个字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string zero(string str)
        {
            // Counts the '0' characters before the first other character and returns that many
            // zeros: "0070" gives "00", while "7" and "" give "".
            char[] chars = str.ToCharArray();
            int number = 0;
            string result = "";
            foreach (char ch in chars)
            {
                if (ch == '0')
                {
                    number++;
                }
                else
                {
                    break;
                }
            }
            for (int i = 0; i < number; i++)
            {
                result = result + "0";
            }
            return result;
        }
    }
}
