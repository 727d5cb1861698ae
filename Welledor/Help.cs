/*
 * Lists the main menu's keyboard shortcuts in a two-column table, one row per key with its action,
 * filled once when the form is built.
 */
using System.Windows.Forms;

namespace Welledor
{
    /// <summary>
    /// How the register is worked: each function key of the main menu and what it does.
    /// </summary>
    public partial class Help : Form
    {
        public Help()
        {
            InitializeComponent();
            // Each inner array becomes one ListViewItem: element 0 fills the key column and
            // element 1 fills the action column, in the order written.
            foreach (var k in new[]
            {
                new[] { "Insert", "Сонгосон барааны тоо ширхэг, үнийг засах" },
                new[] { "F5", "Төлбөр авах: бэлэн мөнгө, хариулт, баримт хэвлэх" },
                new[] { "F9", "Монгол гар (дэлгэцийн товчлуур)" },
                new[] { "F10", "Одоогийн борлуулалтын баримт хэвлэх" },
                new[] { "F11", "Тохиргоо: дэлгүүр, компани, бараа оруулах, гаргах" },
                new[] { "F12", "Өдрийн тооцоо: баримтууд, дахин хэвлэх, Е-Баримт гаргах" },
                new[] { "F1", "Програмын тухай" },
                new[] { "Ctrl+E", "Е-Баримтуудыг илгээх" },
                new[] { "Ctrl+Shift+E", "PosAPI-ийн мэдээлэл" },
                new[] { "Ctrl+B", "Компанийн банкны данс" },
                new[] { "Ctrl+U", "Шинэ хувилбар шалгах" },
                new[] { "Delete", "Борлуулалтаас сонгосон барааг хасах" },
            })
                listKeys.Items.Add(new ListViewItem(k));
        }
    }
}
