/*
 * Starts the application by building a FireworksManager from an embedded bitmap and calling Start.
 */
using System;
using System.Windows.Forms;
using FireworksFramework.Managers;
using System.Reflection;
using System.Drawing;

namespace FireworksFrameworkApp {
    static class Program {
        /// <summary>
        /// Windows Forms needs the main thread in a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            FireworksManager fireworksManager = new FireworksManager(new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("FireworksApp.FireworksApp.bmp")));
            fireworksManager.Start();
        }
    }

}
