/*
 * These xUnit tests cover DirectoryObject.Read, FileSizeFormatter and ListViewColumnSorter. Each
 * test builds its inputs in place, and the sorter tests compare strings through a shared helper.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using AlleRia.Designers.FilesAndFolders;
using Xunit;

namespace Tests
{
    public class FilesAndFoldersTests
    {
        public FilesAndFoldersTests()
        {
            // xUnit creates a new instance for each test, so every test parses and formats texts
            // such as "1,023 bytes" and "9 Jan 2020" under invariant rules, whatever the machine's
            // culture.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void ReadTakesTheLastDirectChildDirectory()
        {
            var directory = new DirectoryObject();
            // Only direct Directory children count: Id 3 sits inside Sub and is ignored, and of
            // Ids 1 and 2 the later one wins.
            directory.Read(XElement.Parse("<Root><Directory Id='1' Name='First'/><Directory Id='2' Name='Second'/><Sub><Directory Id='3' Name='Nested'/></Sub></Root>"));
            Assert.Equal("2", directory.Id);
            Assert.Equal("Second", directory.Name);
        }

        [Fact]
        public void ReadGivesNullForAMissingAttributeAndKeepsValuesWithoutDirectory()
        {
            var directory = new DirectoryObject();
            directory.Read(XElement.Parse("<Root><Directory Id='1'/></Root>"));
            Assert.Null(directory.Name);
            // A root with no Directory leaves the earlier Id in place, so Read does not reset the
            // object.
            directory.Read(XElement.Parse("<Root/>"));
            Assert.Equal("1", directory.Id);
        }

        [Fact]
        public void FormatGivesBytesUnder1024AndWholeKilobytesAbove()
        {
            Assert.Equal("1,023 bytes", string.Format(new FileSizeFormatter(), "{0}", 1023L));
            // 1536 bytes is 1.5 KB yet shows as "1 KB", so the fraction is dropped rather than
            // rounded.
            Assert.Equal("1 KB", string.Format(new FileSizeFormatter(), "{0}", 1536L));
        }

        [Fact]
        public void FormatterDeclinesOtherTypesAndProviders()
        {
            var formatter = new FileSizeFormatter();
            Assert.Null(formatter.GetFormat(typeof(NumberFormatInfo)));
            Assert.Null(formatter.Format("", 5L, CultureInfo.InvariantCulture));
        }

        static int Compare(ListViewColumnSorter sorter, string x, string y)
        {
            // The first column is empty, so only column 1 tells the items apart.
            return sorter.Compare(new ListViewItem(new[] { "", x }), new ListViewItem(new[] { "", y }));
        }

        [Fact]
        public void SorterOrdersMixedSizesByValue()
        {
            var sorter = new ListViewColumnSorter { SortColumn = 1 };
            // As text, "9" sorts after "1", so this order shows that sizes are compared by their
            // value.
            Assert.True(Compare(sorter, "999 bytes", "1 KB") < 0);
            Assert.True(Compare(sorter, "2 KB", "1,023 bytes") > 0);
        }

        [Fact]
        public void SorterOrdersDatesByDateOtherTextByStringAndDescendingReverses()
        {
            var sorter = new ListViewColumnSorter { SortColumn = 1 };
            // As text, "10" sorts before "9", so this order shows that dates are compared as
            // dates.
            Assert.True(Compare(sorter, "9 Jan 2020", "10 Jan 2020") < 0);
            Assert.True(Compare(sorter, "apple", "banana") < 0);
            sorter.Order = SortOrder.Descending;
            Assert.True(Compare(sorter, "9 Jan 2020", "10 Jan 2020") > 0);
        }
    }
}
