/*
 * Two start-up checks: with an empty projects store the start-up dialog appears and Выйти marks
 * the program to close; and a table adapter writes changed, deleted and added rows into a fresh
 * project copy and reads them back.
 */
using System;
using System.Windows.Forms;
using DalbeLix.Data;
using DalbeLix.Data.RADataSetTableAdapters;
using Xunit;

namespace DalbeLix.Tests
{
    public class StartTests : ProgramTest
    {
        [Fact]
        public void EmptyProjectsStoreOpensProjectDialogAndExitClosesTheProgram()
        {
            TestUi.ClearProjects();

            projectMainForm dialog = null;
            TestUi.WhenShown<projectMainForm>(f =>
            {
                dialog = f;
                TestUi.Find<Button>(f, "Выйти").PerformClick();
            });
            mainForm main = TestUi.ShowMain();

            Assert.NotNull(dialog);
            Assert.True(dialog._isCloseApplication);
            main.Dispose();
        }

        [Fact]
        public void TableAdapterRoundTripThroughTheJetStandIn()
        {
            TestUi.NewProject();
            RADataSet data = new RADataSet();
            FrequencyTableAdapter adapter = new FrequencyTableAdapter();
            // Points the adapter at the copy that NewProject made current.
            adapter.Connection.ConnectionString = Properties.Settings.Default.RAConnectionString;
            adapter.Fill(data.Frequency);
            // The template holds 5 frequencies; one deleted and one added keep the count at 5
            // after the round trip.
            Assert.Equal(5, data.Frequency.Rows.Count);

            data.Frequency.Rows[0]["name"] = "Изменено";
            data.Frequency.Rows[1].Delete();
            data.Frequency.Rows.Add(Guid.NewGuid(), "Новая", "описание", 9, 9);
            adapter.Update(data.Frequency);

            RADataSet again = new RADataSet();
            adapter.Fill(again.Frequency);
            Assert.Equal(5, again.Frequency.Rows.Count);
            Assert.Equal("Изменено", again.Frequency.Rows[0]["name"]);
            Assert.Equal(9, again.Frequency.Select("name = 'Новая'")[0]["weight"]);
        }
    }
}
