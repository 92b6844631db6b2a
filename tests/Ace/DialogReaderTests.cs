using System;
using System.Data;
using System.Linq;
using Bis.Configuration.ACE.Client;
using Bis.Configuration.ACE.Shared;
using Xunit;

namespace Tests.Ace
{
    [Collection("WinForms")]
    public class DialogReaderTests : IClassFixture<AceFixture>
    {
        public DialogReaderTests()
        {
            ACEInterfaces.OperatorName = "admin";
        }

        [Fact]
        public void ReaderConfiguredOnThePageIsSaved()
        {
            UserControlMultipleDialogReaders page = new UserControlMultipleDialogReaders(new UserAuthorizations(UserControlMultipleDialogReaders.APPITEM_NAME));
            Assert.True(page.Initialize());
            page.CardTypeId = 2;
            Assert.False(page.HasChanges());
            DataRow reader = page.AddReader();
            Assert.Equal(2, reader["CardTypeId"]);
            Assert.Equal(2, reader["ReaderTypeId"]);
            Assert.Equal(1, reader["Parameter"]);
            reader["ReaderTypeId"] = 3;
            reader["Parameter"] = 0;
            Assert.True(page.HasChanges());
            Assert.True(page.ValidateChanges());
            Assert.True(page.Save());
            Assert.False(page.HasChanges());

            UserControlMultipleDialogReaders again = new UserControlMultipleDialogReaders();
            Assert.True(again.Initialize());
            DataRow saved = again.Readers.Rows.Cast<DataRow>().Single(x => (string)x["Id"] == (string)reader["Id"]);
            Assert.Equal(3, saved["ReaderTypeId"]);
            saved.Delete();
            Assert.True(again.Save());
        }
    }
}
