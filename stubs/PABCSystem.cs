// Stand-in for PascalABC.NET's system unit PABCSystem, which no package registry serves. It holds
// only what this game calls, with the Pascal meanings its callers rely on: rounding, 1-based
// strings, Random with both ends included, and text files read and written value by value.
using System;
using System.IO;
using System.Text;

namespace PABCSystem
{
    public struct TPoint
    {
        public int x;
        public int y;
    }

    /// <summary>
    /// A text file variable: the name given by AssignFile, and the reader or writer that Reset,
    /// Rewrite or Append opened.
    /// </summary>
    public class Text
    {
        public string name;
        public StreamReader reader;
        public StreamWriter writer;
    }

    public class PABCSystem
    {
        static System.Random random = new System.Random();

        public static int Trunc(double x)
        {
            return (int)Math.Truncate(x);
        }

        /// <summary>
        /// Halves are rounded away from zero, as in Pascal: 2.5 gives 3 and -2.5 gives -3.
        /// </summary>
        public static int Round(double x)
        {
            return (int)Math.Round(x, MidpointRounding.AwayFromZero);
        }

        public static int Ceil(double x)
        {
            return (int)Math.Ceiling(x);
        }

        /// <summary>
        /// A whole number from a to b, both ends included.
        /// </summary>
        public static int Random(int a, int b)
        {
            return random.Next(a, b + 1);
        }

        public static int Min(int a, int b)
        {
            return Math.Min(a, b);
        }

        public static int Length(string s)
        {
            return s.Length;
        }

        /// <summary>
        /// Removes count characters from the 1-based position index; a position outside the string,
        /// 0 included, removes nothing.
        /// </summary>
        public static void Delete(ref string s, int index, int count)
        {
            if (index < 1 || index > s.Length || count < 1) return;
            s = s.Remove(index - 1, Math.Min(count, s.Length - index + 1));
        }

        public static string Concat(string a, string b)
        {
            return a + b;
        }

        public static void Str(int x, ref string s)
        {
            s = x.ToString();
        }

        /// <summary>
        /// Reads a whole number from s into x. code is 0 when all of s was read, otherwise the
        /// 1-based position of the first character that is not part of the number; x is then left
        /// as it was.
        /// </summary>
        public static void Val(string s, ref int x, ref int code)
        {
            int i = (s.Length > 0 && (s[0] == '-' || s[0] == '+')) ? 1 : 0;
            while (i < s.Length && s[i] >= '0' && s[i] <= '9') i++;
            int value;
            if (i == s.Length && int.TryParse(s, out value))
            {
                x = value;
                code = 0;
            }
            else code = i + 1;
        }

        public static string IntToStr(int x)
        {
            return x.ToString();
        }

        /// <summary>
        /// The last index of a, or -1 for an empty or unassigned array.
        /// </summary>
        public static int High<T>(T[] a)
        {
            return a == null ? -1 : a.Length - 1;
        }

        public static void Halt()
        {
            Environment.Exit(0);
        }

        public static string GetCurrentDir()
        {
            return Directory.GetCurrentDirectory();
        }

        public static bool FileExists(string name)
        {
            return File.Exists(name);
        }

        public static void TextFileInit(ref Text f)
        {
            f = new Text();
        }

        public static void AssignFile(Text f, string name)
        {
            f.name = name;
        }

        public static void Reset(Text f)
        {
            f.reader = new StreamReader(f.name, Encoding.UTF8);
        }

        /// <summary>
        /// Text is written as UTF-8 without a byte-order mark, so that a name written on one line
        /// reads back exactly.
        /// </summary>
        public static void Rewrite(Text f)
        {
            f.writer = new StreamWriter(f.name, false, new UTF8Encoding(false));
        }

        public static void Append(Text f)
        {
            f.writer = new StreamWriter(f.name, true, new UTF8Encoding(false));
        }

        /// <summary>
        /// Reads the next whole number, skipping spaces and line breaks before it.
        /// </summary>
        public static void Read(Text f, ref int x)
        {
            while (f.reader.Peek() >= 0 && char.IsWhiteSpace((char)f.reader.Peek())) f.reader.Read();
            var number = new StringBuilder();
            if (f.reader.Peek() == '-' || f.reader.Peek() == '+') number.Append((char)f.reader.Read());
            while (f.reader.Peek() >= '0' && f.reader.Peek() <= '9') number.Append((char)f.reader.Read());
            x = int.Parse(number.ToString());
        }

        /// <summary>
        /// Skips the rest of the current line.
        /// </summary>
        public static void Readln(Text f)
        {
            f.reader.ReadLine();
        }

        /// <summary>
        /// Reads the rest of the current line into s.
        /// </summary>
        public static void Readln(Text f, ref string s)
        {
            s = f.reader.ReadLine() ?? "";
        }

        public static void Write(Text f, params object[] values)
        {
            foreach (var value in values) f.writer.Write(value);
        }

        public static void Writeln(Text f, params object[] values)
        {
            Write(f, values);
            f.writer.WriteLine();
        }

        public static bool Eof(Text f)
        {
            return f.reader.Peek() < 0;
        }

        public static void CloseFile(Text f)
        {
            if (f.reader != null) f.reader.Dispose();
            if (f.writer != null) f.writer.Dispose();
            f.reader = null;
            f.writer = null;
        }
    }
}
