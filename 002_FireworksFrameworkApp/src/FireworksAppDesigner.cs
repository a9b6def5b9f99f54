/*
 * Supplies the designer plugin description: a fixed name, order 1, the running executable's icon
 * as its image, and license text read from an embedded resource. Loading data and receiving a
 * designer manager do nothing, and IsValidContext always returns false.
 */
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
            get {
                // ToBitmap returns a separate bitmap, so the icon can be disposed before the
                // caller uses the image.
                using (var icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath))
                    return icon.ToBitmap();
            }
        }

        public int PluginOrder {
            get { return 1; }
        }

        public string PluginInformation {
            // The resource name must match the embedded file's logical name or the stream is null.
            get {
                using (var reader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("FireworksApp.MS-PL.txt")))
                    return reader.ReadToEnd();
            }
        }

        public bool IsValidContext() {
            return false;
        }

        #endregion
    }
}
