/*
 * Stores two strings as the first two lines of a text file in the application's Config folder,
 * through one lazily created shared instance: Write replaces the file's contents and Read returns
 * its first two lines.
 */
using System;
using System.IO;

namespace WellSectionUI.PrintviewForm
{
    class PrintViewFormSettingRecord
    {
        private PrintViewFormSettingRecord() { }

        public static PrintViewFormSettingRecord Instance
        {
            get
            {
                if(_instance == null)
                {
                    // The first null check skips the lock once the instance exists. This second
                    // check stops two threads that both passed the first one from each creating an
                    // instance.
                    lock(_lockObject)
                    {
                        if(_instance == null)
                        {
                            _instance = new PrintViewFormSettingRecord();
                        }
                    }
                }

                return _instance;
            }
        }

        public void Write(string top, string bot)
        {
            FileStream fileStream = null;
            // Truncate needs an existing file, so a missing file is created instead. An existing
            // file is emptied so shorter new text leaves no old tail.
            if (File.Exists(默认记录文件路径) == false)
            {
                fileStream = File.Open(默认记录文件路径, FileMode.OpenOrCreate);
            }
            else
            {
                fileStream = File.Open(默认记录文件路径, FileMode.Truncate);
            }

            StreamWriter streamWriter = new StreamWriter(fileStream);
            streamWriter.WriteLine(top);
            streamWriter.WriteLine(bot);

            // Closing the writer flushes its buffered lines and closes the underlying stream.
            streamWriter.Close();
        }

        public void Read(ref string top, ref string bot)
        {
            // OpenOrCreate creates a missing file, so both values come back null; a one-line file
            // leaves bot null.
            StreamReader streamReader = new StreamReader(File.Open(默认记录文件路径, FileMode.OpenOrCreate));
            top = streamReader.ReadLine();
            bot = streamReader.ReadLine();

            streamReader.Close();
        }

        private string 默认记录文件路径 = AppDomain.CurrentDomain.BaseDirectory + "Config\\PrintViewRecord.txt";
        private static object _lockObject = new object();
        private static PrintViewFormSettingRecord _instance = null;
    }
}
