/*
 * Starts the Windows Forms application. It turns on visual styles, registers the DevExpress bonus
 * skins and enables form skinning, sets the default "DevExpress Style" skin before any form
 * exists, and then runs frmTraining as the main form.
 */
using System;
using System.Windows.Forms;

namespace ZenneRa
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DevExpress.UserSkins.BonusSkins.Register();
            DevExpress.Skins.SkinManager.EnableFormSkins();
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("DevExpress Style");
            Application.Run(new frmTraining());
        }
    }
}
