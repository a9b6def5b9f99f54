/*
 * Loads the XML file given first into a DirectoryObject and prints its Id and Name. It then turns
 * each file in the folder given second into a list view row of name, formatted size and last write
 * time. The rows are sorted with ListViewColumnSorter, using the optional column and order
 * arguments, and printed tab-separated.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace AlleRia.Designers.FilesAndFolders.Example
{
    static class Program
    {
        // Example <xml file> <folder> [column] [Ascending|Descending]
        static void Main(string[] args)
        {
            var directory = new DirectoryObject();
            directory.Read(XElement.Load(args[0]));
            Console.WriteLine("Directory Id={0} Name={1}", directory.Id, directory.Name);

            var sorter = new ListViewColumnSorter();
            if (args.Length > 2)
                sorter.SortColumn = int.Parse(args[2]);
            if (args.Length > 3)
                sorter.Order = (SortOrder)Enum.Parse(typeof(SortOrder), args[3]);

            var items = new DirectoryInfo(args[1]).GetFiles()
                .Select(file => new ListViewItem(new[] { file.Name, string.Format(new FileSizeFormatter(), "{0}", file.Length), file.LastWriteTime.ToString() }))
                .ToList();
            // The sorter's Compare is passed as a delegate, so rows sort without a ListView
            // control.
            items.Sort(sorter.Compare);
            foreach (var item in items)
                Console.WriteLine(string.Join("\t", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(subItem => subItem.Text)));
        }
    }
}
