/*
 * Drives the main window as a user would, through menu items, toolbar buttons and docked panels,
 * and checks that the style, the window bounds and the panel layout survive leaving through
 * "Выход" and starting again. Menu, Tool and Panel find controls by their visible texts. Restart
 * disposes one window before TestUi.ShowMain opens a fresh one, so any state seen afterwards has
 * to come from what was saved at exit.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Crownwood.Magic.Docking;
using Xunit;

namespace DalbeLix.Tests
{
    public class MainFormTests : ConfigTest
    {
        /// <summary>The main menu item reached through the given texts.</summary>
        public static ToolStripMenuItem Menu(Form form, params string[] path)
        {
            // Each text in path goes one level deeper: the first is matched among the top-level
            // items, the next among that item's drop-down items, and so on. '&' mnemonic markers
            // are removed before comparing, so "&Проект" matches "Проект". First throws if a level
            // has no such item, and an empty path returns null.
            ToolStripItemCollection items = form.MainMenuStrip.Items;
            ToolStripMenuItem item = null;
            foreach (string text in path)
            {
                item = items.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "") == text);
                items = item.DropDownItems;
            }
            return item;
        }

        static ToolStripButton Tool(Form form, string text)
        {
            // Only buttons of the toolbar found under "Инструменты" are searched, by exact text;
            // First throws when none matches.
            return TestUi.Find<ToolStrip>(form, "Инструменты").Items.OfType<ToolStripButton>().First(b => b.Text == text);
        }

        static Content Panel(mainForm main, string title)
        {
            // Docked contents are matched by title; the returned Content's Visible tells whether
            // that panel is shown.
            return main._manager.Contents.First(c => c.Title == title);
        }

        /// <summary>Leaves through "Выход", as a user ends the program, and starts it again.</summary>
        static mainForm Restart(mainForm main)
        {
            Menu(main, "Проект", "Выход").PerformClick();
            Application.DoEvents();
            Assert.False(main.Visible);
            main.Dispose();
            // The global palette is static, so it is set back to Office2007Blue before the new
            // window opens; any other style seen afterwards can only come from what the program
            // restored.
            new KryptonManager().GlobalPaletteMode = PaletteModeManager.Office2007Blue;
            return TestUi.ShowMain();
        }

        public MainFormTests()
        {
            // xUnit builds a new instance for each test, so every test starts with this project
            // added and made current.
            SetCurrent(AddProject("Первый"), "Первый");
        }

        [Fact]
        public void StyleMenuRestylesAtOnceAndIsRestoredWithItsCheckMark()
        {
            mainForm main = TestUi.ShowMain();
            Color blue = main.BackColor;
            ToolStripMenuItem black = Menu(main, "Вид", "Стиль", "Office 2007 - Черный");
            black.PerformClick();
            Assert.Equal(PaletteModeManager.Office2007Black, new KryptonManager().GlobalPaletteMode);
            Assert.NotEqual(blue, main.BackColor);
            // Exactly one entry of the "Стиль" submenu may be checked, so the old check mark must
            // have been cleared.
            Assert.Equal(new[] { "Office 2007 - Черный" }, Menu(main, "Вид", "Стиль").DropDownItems.OfType<ToolStripMenuItem>().Where(i => i.Checked).Select(i => i.Text));

            main = Restart(main);
            Assert.Equal(PaletteModeManager.Office2007Black, new KryptonManager().GlobalPaletteMode);
            Assert.True(Menu(main, "Вид", "Стиль", "Office 2007 - Черный").Checked);
            Assert.False(Menu(main, "Вид", "Стиль", "Office 2007 - Голубой").Checked);
        }

        [Fact]
        public void WindowBoundsAndStateAreRestoredAfterExit()
        {
            mainForm main = TestUi.ShowMain();
            main.Location = new Point(40, 30);
            main.ClientSize = new Size(700, 500);
            main = Restart(main);
            Assert.Equal(new Point(40, 30), main.Location);
            Assert.Equal(new Size(700, 500), main.ClientSize);

            // Without a window manager Mono cannot maximize a shown window, so the state saved on
            // exit is put in the settings here and read back before the window is shown.
            Properties.Settings.Default.mainFormWindowState = FormWindowState.Maximized;
            Assert.Equal(FormWindowState.Maximized, new mainForm().WindowState);
        }

        [Fact]
        public void PanelsShowAndHideFromMenuAndToolbarAndTheirLayoutIsRestored()
        {
            mainForm main = TestUi.ShowMain();
            ToolStripMenuItem info = Menu(main, "Вид", "Информация");
            Assert.True(Panel(main, "Информация").Visible && info.Checked);
            info.PerformClick();
            // Hiding through the menu must also uncheck the toolbar button, and showing through
            // the button must check the menu item, so both stay in step with the panel.
            Assert.False(Panel(main, "Информация").Visible || info.Checked || Tool(main, "Показать панель с информацией").Checked);
            Tool(main, "Показать панель с информацией").PerformClick();
            Assert.True(Panel(main, "Информация").Visible && info.Checked);

            Tool(main, "Показать панель с фильтром").PerformClick();
            ToolStripMenuItem filter = Menu(main, "Фильтр", "Показать фильтр");
            Assert.False(Panel(main, "Фильтр").Visible || filter.Checked);

            main = Restart(main);
            Assert.False(Panel(main, "Фильтр").Visible || Menu(main, "Фильтр", "Показать фильтр").Checked);
            Assert.True(Panel(main, "Информация").Visible);
            Menu(main, "Фильтр", "Показать фильтр").PerformClick();
            // After the panel is shown, the item is looked up as "Скрыть фильтр", so the test
            // expects the item's text to follow the panel's state.
            Assert.True(Panel(main, "Фильтр").Visible && Menu(main, "Фильтр", "Скрыть фильтр").Checked);
        }

        [Fact]
        public void AboutShowsTheProgramNameAndVersion()
        {
            mainForm main = TestUi.ShowMain();
            string name = null, version = null;
            // The handler is set up before the click that opens the form. Find returns null when
            // no label has the expected text, which leaves name or version null and fails the
            // asserts below.
            TestUi.WhenShown<aboutForm>(f =>
            {
                name = TestUi.Find<Label>(f, "DalbeLix")?.Text;
                version = TestUi.Find<Label>(f, "Версия " + typeof(mainForm).Assembly.GetName().Version)?.Text;
                Click(f, "ОК");
            });
            Menu(main, "Справка", "О программе").PerformClick();
            Assert.NotNull(name);
            Assert.NotNull(version);
        }
    }
}
