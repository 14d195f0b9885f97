/*
 * Appends timestamped messages to a log file named by day of month in the backup/restore log
 * folder, each with the seconds since the previous write. An empty message only restarts that
 * clock. Every failure is caught here, so logging does not throw to the caller.
 */
using System;
using System.IO;

namespace DorreRex
{
    public class FenvinixLog
    {
        static DateTime m_dt = DateTime.MinValue;


        public static void Write(String msg, Exception ex = null)
        {
            try
            {
                // The first call starts the clock, so its elapsed time is close to zero.
                if (m_dt == DateTime.MinValue)
                {
                    m_dt = DateTime.Now;
                }

                if (msg.Length == 0)
                {
                    m_dt = DateTime.Now;
                }

                else
                {
                    DateTime dt1 = DateTime.Now;

                    string strFldr = Settings.GetBackupRestoreLogFormat("", "");
                    System.IO.Directory.CreateDirectory(strFldr);
                    string strFileLogToday = strFldr + "\\day" + dt1.ToString("dd") + ".log";
                    // The day01 to day31 files are reused every month. Deleting tomorrow's file
                    // first keeps it from holding last month's lines when that day begins.
                    string strFileLogTomorrow = strFldr + "\\day" + dt1.AddDays(1).ToString("dd") + ".log";
                    System.IO.File.Delete(strFileLogTomorrow);

                    // Elapsed seconds are right-aligned in 12 characters with three decimals; for
                    // example, 1234.5 seconds prints as 1,234.500.
                    string strLog = String.Format("{0:yyyy/MM/dd HH:mm:ss.fff}\t({1,12:#,##0.000}s)\t{2}",
                        dt1, (dt1 - m_dt).TotalSeconds, msg);
                    if (ex != null)
                    {
                        strLog = strLog + "\n" + ex.ToString();
                    }

                    StreamWriter sw = null;
                    try
                    {
                        sw = new StreamWriter(strFileLogToday, true, Ebcdic.EncShiftJis);
                        sw.WriteLine(strLog);
                    }
                    catch
                    {
                    }
                    finally
                    {
                        if (sw != null) sw.Close();
                        // The clock restarts even when the write failed.
                        m_dt = dt1;
                    }
                }
            }
            catch
            {
            }
        }
    }

}
