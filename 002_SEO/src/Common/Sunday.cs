/*
 * Counts how often one string occurs in another and finds the passages two strings share. findChr
 * slides a window along the longer string and counts each exact match. On a mismatch it asks
 * findPos how far to move, based on the window's last character. The four common-substring methods
 * all order the inputs by length and test every substring of the shorter one, longest first,
 * against the longer one with IndexOf. The New, Text and ArrayText variants keep only passages of
 * at least 8 characters that are not inside a passage already kept, and the last two also report
 * where each passage lies.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Newtonsoft.Json;
using System.Management;
using log4net;
namespace Common
{
    /// <summary>
    /// Sunday算法类
    /// </summary>
    public class Sunday
    {
        /// <summary>
        /// 字符串匹配
        /// </summary>
        /// <param name="str"></param>
        /// <param name="Sfind"></param>
        /// <returns></returns>
        public int findChr(string str,string Sfind)
        {
            // Returns how many times the shorter of the two strings occurs in the longer one,
            // without overlaps, because a match moves the window past its whole length. Example:
            // str "abcab", Sfind "ab": a match at 0 gives count 1 and pos 2; window "ca" fails and
            // findPos moves 1 to pos 3; a match at 3 gives count 2 and pos 5; 5+2 exceeds 5, so
            // the result is 2.
            int count=0;//匹配次数
            int pos=0;  //当前比较的位置
            //总次数
            int exNum=0;
            //方便计算，将长度大的放在前面
            if(str.Length<Sfind.Length)
            {
                // The arguments are swapped when the search string is the longer one, so
                // findChr("ab","abcab") also returns 2.
                string temp=str;
                str=Sfind;
                Sfind=temp;
            }
            int findLength=str.Length;
            int subLength=Sfind.Length;

            // The loop runs while a full window of subLength characters still fits in str, and
            // each window is compared by plain string equality. An empty search string never
            // advances pos, so it is found 0 times.
            while(subLength>0 && pos+subLength<=findLength)
            {
                exNum++;
                bool matched=false;//是否已经匹配
                string subStr=str.Substring(pos,subLength);
                if(subStr==Sfind)
                {
                    count++;
                    // Skipping the whole match means "aaaa" searched for "aa" counts 2, not 3.
                    pos=pos+subLength;
                    matched=true;
                }
                if(matched==false)
                {
                    // findPos is only asked for a shift on a mismatch; for a non-empty Sfind it
                    // returns between 1 and subLength, so pos keeps growing and the loop ends.
                    int addPos=findPos(str,Sfind,pos,subLength);
                    pos=pos+addPos;
                }
            }
            return count;
        }
        /// <summary>
        /// 查找当前跳跃的位置
        /// </summary>
        /// <param name="str">父字符</param>
        /// <param name="find">子字符</param>
        /// <param name="pos">子串在父串中位置</param>
        /// <param name="fin_length">子串的长度</param>
        /// <returns>当前跳跃的长度</returns>
        public int findPos(string str,string find,int pos,int fin_length)
        {
            // Computes the shift from the window's last character, str[pos + fin_length - 1]. The
            // pattern is scanned from its second-to-last character backwards, and the first equal
            // character at index i gives a shift of fin_length - 1 - i, which lines that character
            // up under it. If no such character exists, the shift is the full length. Example:
            // with find "abc", a last window character of 'b' gives 1, 'a' gives 2 and 'x' gives
            // 3.
            int addStep=fin_length;//调试位置
            int exStep=1;//测试次数
            // ToCharArray copies both strings on every call, so each shift costs time in
            // proportion to the length of str.
            char[] charAry=str.ToCharArray();
            char[] finAry=find.ToCharArray();

            char nextChar = charAry[pos + fin_length - 1];
            // A one-character pattern has no earlier characters to test, so its shift stays 1.
            if (fin_length > 1)
            {
                for (int i = finAry.GetLength(0) - 2; i >= 0; i--)
                {
                    char patternChar = finAry[i];
                    if (patternChar == nextChar)
                    {
                        return exStep;
                    }
                    else
                    {
                        exStep++;
                    }
                }
            }
            return addStep;
        }

        /// <summary>
        /// 求两个字符串的最大公共子串
        /// </summary>
        /// <param name="A"></param>
        /// <param name="B"></param>
        /// <returns></returns>
        public string GetLargePublicString(string A, string B)
        {
            // When the lengths tie, A is treated as the shorter string and B as the one searched.
            string shorter = A.Length > B.Length ? B : A;
            string longer = A.Length > B.Length ? A : B;
            // Tries lengths from the whole shorter string down to 1, and start positions left to
            // right within each length. It returns the first substring found anywhere in the
            // longer string, so among equally long common substrings the leftmost one in the
            // shorter string wins. Example: "xabcy" and "zzabc" give "abc"; no common character
            // gives "".
            for (int i = shorter.Length; i > 0; i--)
            {
                for (int j = 0; j <= (shorter.Length - i); j++)
                {
                    if (longer.IndexOf(shorter.Substring(j, i)) != -1)
                    {
                        return shorter.Substring(j, i);
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 求两个字符串的最大公共子串
        /// </summary>
        /// <param name="A">字符串1</param>
        /// <param name="B">字符串2</param>
        /// <returns></returns>
        public string[] GetLargePublicStringArray(string A, string B)
        {
            List<string> found = new List<string>();
            string shorter = A.Length > B.Length ? B : A;
            string longer = A.Length > B.Length ? A : B;
            // Collects every common substring of every length, longest first and then by position
            // in the shorter string. A substring that occurs twice in the shorter string is added
            // twice. Example: "ab" and "abc" give ["ab", "a", "b"].
            for (int i = shorter.Length; i > 0; i--)
            {
                for (int j = 0; j <= (shorter.Length - i); j++)
                {
                    if (longer.IndexOf(shorter.Substring(j, i)) != -1 && shorter.Substring(j, i).Length >= 1)
                    {
                        found.Add(shorter.Substring(j, i));
                    }
                }
            }
            return found.ToArray();
        }

        /// <summary>
        /// 求两个字符串的最大公共子串(控制子串的长度，长度必须大于7；)
        /// </summary>
        /// <param name="A">字符串1</param>
        /// <param name="B">字符串2</param>
        /// <returns></returns>
        public string[] GetLargePublicStringArrayNew(string A, string B)
        {
            List<String> found = new List<string>();
            string shorter = A.Length > B.Length ? B : A;
            string longer = A.Length > B.Length ? A : B;
            // Only lengths above 7 are tried, so every kept passage has at least 8 characters, and
            // a shorter input of fewer than 8 characters yields an empty array.
            for (int i = shorter.Length; i > 7; i--)
            {
                for (int j = 0; j <= (shorter.Length - i); j++)
                {
                    if (longer.IndexOf(shorter.Substring(j, i)) != -1 && shorter.Substring(j, i).Length >= 1)
                    {
                        // Because lengths descend, every passage already kept is at least as long
                        // as the candidate, so a candidate is dropped when it lies inside one of
                        // them; this also drops repeats of the same text. Example: with shorter
                        // "abcdefghiZ" and longer "xxabcdefghiyy", "abcdefghi" is kept at length
                        // 9. At length 8, "abcdefgh" and "bcdefghi" are dropped as parts of it,
                        // leaving one passage.
                        if (found.Count > 0)
                        {
                            int count=0;
                            for(count=0;count<found.Count;count++)
                            {
                                if (found[count].IndexOf(shorter.Substring(j, i)) != -1)
                                {
                                    break;
                                }
                            }
                            // The inner loop reaches the end without a break only when no kept
                            // passage contains the candidate.
                            if (count == found.Count)
                            {
                                found.Add(shorter.Substring(j, i));
                            }
                        }
                        else
                        {
                            // The first common passage found is the longest one and is kept
                            // without checking.
                            found.Add(shorter.Substring(j, i));
                        }
                        
                    }
                }
            }
            return found.ToArray();
        }

        /// <summary>
        /// 求两个字符串的最大公共子串(控制子串的长度，长度必须大于7；
        /// </summary>
        /// <param name="A"></param>
        /// <param name="B"></param>
        /// <returns></returns>
        public string[] GetLargePublicStringArrayText(string A, string B,out int[] IndexStr1,out int[] IndexStr2,out int[] lenstr)
        {
            // Runs the same search as GetLargePublicStringArrayNew, but for each kept passage it
            // also records its position in the longer string, its start in the shorter string and
            // its length. These lists grow in step with found, the list of passages, so entry k of every output array
            // describes the k-th returned passage.
            List<int>  indexList1 = new List<int>();
            List<int> indexList2 = new List<int>();
            List<int> lenList = new List<int>();

            List<String> found = new List<string>();
            string shorter = A.Length > B.Length ? B : A;
            string longer = A.Length > B.Length ? A : B;
            for (int i = shorter.Length; i > 7; i--)
            {
                for (int j = 0; j <= (shorter.Length - i); j++)
                {
                    if (longer.IndexOf(shorter.Substring(j, i)) != -1 && shorter.Substring(j, i).Length >= 1)
                    {
                        if (found.Count > 0)
                        {
                            int count = 0;
                            for (count = 0; count < found.Count; count++)
                            {
                                if (found[count].IndexOf(shorter.Substring(j, i)) != -1)
                                {
                                    break;
                                }
                            }
                            if (count == found.Count)
                            {
                                found.Add(shorter.Substring(j, i));
                                // IndexOf gives only the first occurrence, so a passage found
                                // twice in the longer string reports the earlier position.
                                // IndexStr1 refers to the longer input and IndexStr2 to the
                                // shorter one, which need not be A and B. The example above yields
                                // IndexStr1 [2], IndexStr2 [0] and lenstr [9].
                                indexList1.Add(longer.IndexOf(shorter.Substring(j, i)));
                                indexList2.Add(j);
                                lenList.Add(i);
                            }
                        }
                        else
                        {
                            found.Add(shorter.Substring(j, i));
                            indexList1.Add(longer.IndexOf(shorter.Substring(j, i)));
                            indexList2.Add(j);
                            lenList.Add(i);
                        }

                    }
                }
            }
            // The out arrays are filled only after the search ends, so all four arrays have equal
            // length and are all empty when the shorter input has fewer than 8 characters.
            IndexStr1 = indexList1.ToArray();
            IndexStr2 = indexList2.ToArray();
            lenstr = lenList.ToArray();
            return found.ToArray();
        }


        /// <summary>
        /// 求两个字符串的最大公共子串(控制子串的长度，长度必须大于7；
        /// </summary>
        /// <param name="A"></param>
        /// <param name="B"></param>
        /// <returns></returns>
        public string[] GetArrayText(string A, string B, out int[] IndexStr1, out int[] IndexStr2)
        {
            // Runs the same search and reports the same two positions as
            // GetLargePublicStringArrayText, without the length array; each length is the Length
            // of the matching returned string.
            List<int> indexList1 = new List<int>();
            List<int> indexList2 = new List<int>();
            List<string> found = new List<string>();
            string shorter = A.Length > B.Length ? B : A;
            string longer = A.Length > B.Length ? A : B;
            for (int i = shorter.Length; i > 7; i--)
            {
                for (int j = 0; j <= (shorter.Length - i); j++)
                {
                    if (longer.IndexOf(shorter.Substring(j, i)) != -1 && shorter.Substring(j, i).Length >= 1)
                    {
                        if (found.Count > 0)
                        {
                            int count = 0;
                            for (count = 0; count < found.Count; count++)
                            {
                                if (found[count].IndexOf(shorter.Substring(j, i)) != -1)
                                {
                                    break;
                                }
                            }
                            if (count == found.Count)
                            {
                                found.Add(shorter.Substring(j, i));
                                // As above, this is the first occurrence in the longer input,
                                // while the next value is the start in the shorter one.
                                indexList1.Add(longer.IndexOf(shorter.Substring(j, i)));
                                indexList2.Add(j);
                            }
                        }
                        else
                        {
                            found.Add(shorter.Substring(j, i));
                            indexList1.Add(longer.IndexOf(shorter.Substring(j, i)));
                            indexList2.Add(j);
                        }
                    }
                }
            }
            IndexStr1 = indexList1.ToArray();
            IndexStr2 = indexList2.ToArray();

            indexList1 = null;
            indexList2 = null;

            return found.ToArray();
        }
    }
}
