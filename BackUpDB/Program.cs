using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DataProcess;

namespace BackUpDB
{
    /// <summary>
    /// 数据备份: 主程序退出后, 把数据库文件复制为程序目录 backup 下带日期的备份
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            // 主程序启动本程序后随即退出, 稍等它关闭数据库
            Thread.Sleep(1000);
            try
            {
                string file = Backup(BaseProcess.DbFile, DateTime.Now);
                MessageBox.Show("备份完成：" + file);
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show("备份失败：" + ex.Message);
                return 1;
            }
        }

        /// <summary>
        /// 把 dbFile 复制到它所在目录的 backup\名称_yyyyMMddHHmmss.db, 返回备份文件
        /// </summary>
        public static string Backup(string dbFile, DateTime time)
        {
            string dir = Path.Combine(Path.GetDirectoryName(dbFile), "backup");
            Directory.CreateDirectory(dir);
            string target = Path.Combine(dir, Path.GetFileNameWithoutExtension(dbFile) + "_" + time.ToString("yyyyMMddHHmmss") + Path.GetExtension(dbFile));
            File.Copy(dbFile, target, true);
            return target;
        }
    }
}
