/*
 * Writes timestamped UTF-8 lines to a log named after the running assembly's path plus ".txt", and
 * overwrites kamuolys.txt beside the assembly with a given text. The log path is worked out on the
 * first write and cached in FileName.
 */
using System.IO;
using System;

namespace AlbeLia
{
    public class Logger
    {
        static string FileName = "";

        /// <summary>
        /// Пишем лог
        /// </summary>
        public static void WriteLine(string text, bool bCleanFile = false)
        {
            // GetFileName must run first, since it fills FileName for the writes below.
            if (String.IsNullOrEmpty(GetFileName()))
                return;

            if (bCleanFile)
            {
                File.WriteAllText(FileName, DateTime.Now.ToString() + "\t" + text + System.Environment.NewLine, System.Text.Encoding.UTF8);
            }
            else
            {
                File.AppendAllText(FileName, DateTime.Now.ToString() + "\t" + text + System.Environment.NewLine, System.Text.Encoding.UTF8);
            }
        }

        public static void WriteKamuolys(string text)
        {
            string path = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // Keeps everything up to and including the last backslash, e.g. C:\app\a.exe gives
            // C:\app\.
            path = path.Remove(path.LastIndexOf('\\') + 1);
            path += "kamuolys.txt";
            File.WriteAllText(path, text);
        }

        /// <summary>
        /// Проверяем имя файла
        /// </summary>
        static string GetFileName()
        {
            if (!String.IsNullOrEmpty(FileName))
                return FileName;

            FileName = System.Reflection.Assembly.GetExecutingAssembly().Location + ".txt";
            return FileName;
        }
    }
}
