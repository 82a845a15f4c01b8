/*
 * Holds the updater's settings as static fields and starts the Windows Forms app. Main records the
 * folder it was launched from. It then copies one product's name, fixed install folder and
 * executable name into the public fields, chosen by programNameSelect. Only after that does it
 * open the frmDown window, so code that reads these fields should run after Main's selection step.
 */
using System;
using System.Windows.Forms;

namespace clfNavigatorUpdate_new
{
    static class Program
    {

        public static string programPathTeacher;
        public static string programPathTeacherFIX;
        public static string programVersion = "버전 1.2";
        public static string programName = "AI 스마트클래스";
        public static string programUpdatorName = "clfNavigatorUpdate.exe";
        public static string programExeNameTeacher = "clfNavigator.exe";
        public static string programUpdateUrl = "http://127.0.0.1:8000/";

        //스마트 클래스
        static string programNameisClf = "AI 스마트클래스";
        static string programUpdatorNameClf = "clfNavigatorUpdate.exe";
        static string programPathTeacherFIXClf = @"C:\Program Files (x86)\cloud_school_teacher";
        static string programExeNameTeacherClf = "clfNavigator.exe";



        //스마트
        static string programNameisSmart = "AI 스마트클래스";
        static string programUpdatorNameSmart = "AISmartclassUpdate.exe";
        static string programPathTeacherFIXSmart = @"C:\Program Files (x86)\AISmartclass";
        static string programExeNameTeacherSmart = "AISmartclass.exe"; //실행파일명




        /// <summary>
        /// Only 1 and 2 are handled; any other value leaves programPathTeacherFIX null and keeps
        /// the default name and executable.
        /// </summary>
        public static int programNameSelect = 2;//1 = clf, 2=스마트



        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // ExecutablePath is this updater's own file (under Mono too), so this is the
            // folder this updater was started from.
            programPathTeacher = System.IO.Path.GetDirectoryName(Application.ExecutablePath);

            if (programNameSelect == 1)
            {
                programName = programNameisClf;
                programPathTeacherFIX = programPathTeacherFIXClf;
                programExeNameTeacher = programExeNameTeacherClf;
            }
            else if(programNameSelect == 2)
            {
                programName = programNameisSmart;
                // With the current value 2, the fixed path becomes the AISmartclass folder and the
                // executable becomes AISmartclass.exe.
                programPathTeacherFIX = programPathTeacherFIXSmart;
                programExeNameTeacher = programExeNameTeacherSmart;
            }



            // Visual styles and text rendering must be set before the first window is created,
            // which Application.Run does next.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmDown());
        }
    }
}
