using System;
using System.Data;
using System.Linq;
using Bis.Configuration.ACE.Client;
using Bis.Configuration.ACE.Shared;
using DatabaseInstallDll;
using Microsoft.Data.SqlClient;
using Tests.Database;
using Xunit;

namespace Tests.Ace
{
    /// <summary>
    /// The ACE database of these tests, created once per run through the catalogue up to version 5
    /// (the operator of the settings with every right, the tables and seed rows of both pages),
    /// pointed at by each test and dropped at the end.
    /// </summary>
    internal static class CustomFieldDatabase
    {
        private const string Name = "i9_customfields_test";
        private static bool made;

        public static void Use()
        {
            if (!made)
            {
                Drop();
                int errorId;
                Assert.True(new DatabaseCreator(DatabaseSettings.Server, Name, @"C:\tmp\", Name, 10, 5, DatabaseSettings.Login, DatabaseSettings.Password,
                    "utf8mb4_general_ci", "ACE", 5).createDatabase(out errorId), "error " + errorId);
                AppDomain.CurrentDomain.DomainUnload += (s, e) => Drop();
                made = true;
            }
            DBConnect.ConnectionString = new SqlConnectionStringBuilder
            {
                DataSource = DatabaseSettings.Server, InitialCatalog = Name, UserID = DatabaseSettings.Login, Password = DatabaseSettings.Password
            }.ConnectionString;
            ACEInterfaces.OperatorName = "admin";
        }

        private static void Drop()
        {
            using (SqlConnection connection = DatabaseSettings.Open("master"))
            {
                new SqlCommand("DROP DATABASE IF EXISTS [" + Name + "]", connection).ExecuteNonQuery();
            }
        }
    }

    [Collection("WinForms")]
    public class DialogReaderTests
    {
        public DialogReaderTests()
        {
            CustomFieldDatabase.Use();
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
