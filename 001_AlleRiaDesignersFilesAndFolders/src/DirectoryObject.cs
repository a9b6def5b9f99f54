/*
 * Fills an Id and Name, shown under a Directory category, from the Directory children of an XML
 * element.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace AlleRia.Designers.FilesAndFolders
{
	

    class DirectoryObject
    {
        [Category("Directory")]
        public string Id { get; set; }

        [Category("Directory")]
        public string Name { get; set; }

        public void Read(XElement document)
        {
            var directories = from dir in document.Elements("Directory")
                        select dir;

            // Each pass overwrites both properties, so the last Directory child wins; with no such
            // child, Id and Name keep their earlier values.
            foreach (var xmlDir in directories)
            {
                // A missing attribute sets the property to null instead of throwing.
                Id = xmlDir.Attribute("Id") != null ? xmlDir.Attribute("Id").Value : null;
                Name = xmlDir.Attribute("Name") != null ? xmlDir.Attribute("Name").Value : null;
            }

       }
    }
}
