using System.Drawing;

namespace FireworksFramework.Interfaces {
    /// <summary>
    /// A designer that the host finds in the program's assembly and lists in its window.
    /// </summary>
    public interface IFireworksDesigner {
        void LoadData();

        IDesignerManager DesignerManager { set; }

        string PluginName { get; }

        Image PluginImage { get; }

        int PluginOrder { get; }

        string PluginInformation { get; }

        bool IsValidContext();
    }
}
