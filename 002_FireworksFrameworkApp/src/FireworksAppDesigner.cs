using FireworksFramework.Interfaces;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace FireworksFrameworkApp {
    public class FireworksAppDesigner : IFireworksDesigner {

        #region IFireworksDesigner Members

        public void LoadData() {
            
        }

        public FireworksFramework.Interfaces.IDesignerManager DesignerManager {
            set {
                
            }
        }

        public string PluginName {
            get { return "FireworksApp"; }
        }

        public Image PluginImage {
            // Rebuilds the bitmap from the executable's icon on every get.
            get { return Icon.ExtractAssociatedIcon(Application.ExecutablePath).ToBitmap(); }
        }

        public int PluginOrder {
            get { return 1; }
        }

        public string PluginInformation {
            // The resource name must match the embedded file's logical name or the stream is null;
            // the reader is never disposed, so each read leaves a stream open.
            get { return new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("FireworksApp.MS-PL.txt")).ReadToEnd(); }
        }

        /// <summary>
        /// Always false, so the host never treats this plugin as usable in its current context.
        /// </summary>
        public bool IsValidContext() {
            return false;
        }

        #endregion
    }
}
