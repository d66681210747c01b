/*
 * Hashes a string with MD5 and keeps 16 lowercase hex characters, then inserts a two-character
 * random tag at index 10, giving 18 characters. Judge compares two such results while ignoring the
 * tag, so equal inputs still match.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace JALBELIO
{
    public class Md5DAL
    {
        public static string GetMd516(string ConvertString)
        {
            System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            // The 8 bytes from offset 4 come out as 23 dash-separated characters, which become 16
            // hex digits once the dashes are removed.
            string t2 = BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.Default.GetBytes(ConvertString)), 4, 8);
            t2 = t2.Replace("-", "");
            t2 = t2.ToLower();
            // For example, "0123456789abcdef" with tag "3k" becomes "01234567893kabcdef".
            t2 = t2.Insert(10, suiji());
            return t2;
        }

        public static bool Judge(string s1, string s2)
        {
            bool b = false;
            // Removing two characters at index 10 strips the tag. Strings shorter than 12
            // characters throw ArgumentOutOfRangeException.
            string s11 = s1.Remove(10, 2);
            string s22 = s2.Remove(10, 2);
            if (s11 == s22)
            {
                b = true;
            }
            else
            {
                b = false;
 
            }

            return b;
        }


        public static string suiji()
        {
          Random ran = new Random();
          int RandKey = ran.Next(0, 9);
          List<string> ss = new List<string>();
          ss.Add("a");
          ss.Add("b");
          ss.Add("c");
          ss.Add("d");
          ss.Add("e");
          ss.Add("f"); 
          ss.Add("g");
          ss.Add("h");
          ss.Add("i");
          ss.Add("j");
          ss.Add("k");
          ss.Add("l");
          ss.Add("m");
          ss.Add("n");
          ss.Add("o");

          ss.Add("p");
          ss.Add("q");
          ss.Add("r");
          ss.Add("s");
          ss.Add("t");
          ss.Add("u");
          ss.Add("v");
          ss.Add("w");
          ss.Add("x");
          ss.Add("y");
          ss.Add("z");
         

          Random ran2 = new Random();
          int qwer = ran2.Next(0, ss.Count - 1); 

          string RandKey2=ss[qwer];

          // The tag is always one digit and one letter, which matches the two characters Judge
          // removes.
          string r1 = RandKey.ToString() + RandKey2;
            return r1;

        }
    }
}
