using System;
using System.Windows.Forms;

namespace NZSDK_CSharpSample
{
    static class Program
    {
        /// <summary>
        /// 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
