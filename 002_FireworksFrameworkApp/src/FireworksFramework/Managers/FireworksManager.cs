/*
 * Uses reflection to find every concrete class that implements IFireworksDesigner in the assembly
 * of the manager's runtime type, creates each one and lists them by PluginOrder. The list sits in
 * a window with the branding bitmap across the top. Each designer receives this manager and gets
 * an icon and a list entry. Only designers whose IsValidContext returns true load their data; the
 * rest are shown greyed. Selecting an entry shows its PluginInformation.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FireworksFramework.Interfaces;

namespace FireworksFramework.Managers {
    /// <summary>
    /// Finds the program's designers and shows them in the main window under the branding bitmap.
    /// </summary>
    public class FireworksManager : IDesignerManager {
        private readonly Bitmap branding;

        public FireworksManager(Bitmap branding) {
            this.branding = branding;
        }

        /// <summary>
        /// Shows the main window and returns when it is closed.
        /// </summary>
        public void Start() {
            // The query is lazy, so designers are created inside the loop below.
            // Activator.CreateInstance needs a public parameterless constructor.
            var designers = GetType().Assembly.GetTypes()
                .Where(type => type.IsClass && !type.IsAbstract && typeof(IFireworksDesigner).IsAssignableFrom(type))
                .Select(type => (IFireworksDesigner)Activator.CreateInstance(type))
                .OrderBy(designer => designer.PluginOrder);

            var images = new ImageList();
            var list = new ListView { Dock = DockStyle.Left, Width = 200, View = View.SmallIcon, MultiSelect = false, SmallImageList = images };
            var information = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
            foreach (var designer in designers) {
                designer.DesignerManager = this;
                images.Images.Add(designer.PluginImage);
                // The index of the image just added pairs each entry with its designer's icon.
                var item = list.Items.Add(designer.PluginName, images.Images.Count - 1);
                item.Tag = designer;
                if (designer.IsValidContext())
                    designer.LoadData();
                else
                    item.ForeColor = SystemColors.GrayText;
            }
            list.SelectedIndexChanged += (sender, e) => {
                if (list.SelectedItems.Count > 0)
                    information.Text = ((IFireworksDesigner)list.SelectedItems[0].Tag).PluginInformation;
            };

            var form = new Form { Text = Application.ProductName, Width = 720, Height = 480 };
            // Controls added later dock first, so the picture box takes the top, the list takes
            // the left below it, and the text box fills the rest.
            form.Controls.Add(information);
            form.Controls.Add(list);
            form.Controls.Add(new PictureBox { Image = branding, Dock = DockStyle.Top, SizeMode = PictureBoxSizeMode.AutoSize });
            Application.Run(form);
        }
    }
}
