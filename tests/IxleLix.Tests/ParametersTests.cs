/*
 * Checks that a Parameters store saved to an XML file and loaded into a new instance keeps group
 * values, item values and numbers, but not an entry deleted before the save.
 */
using System.IO;
using IxleLix;
using Xunit;

namespace IxleLix.Tests
{
    public class ParametersTests
    {
        [Fact]
        public void SaveAndLoadKeepGroupsNamesAndItemsButNotDeleted()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".XML");
            try
            {
                Parameters saved = new Parameters { FileName = file };
                saved.SetValue("Application", "StartDateTime", "13/12/2026 10:00:00");
                saved.SetItemValue("Mailsort", "0000001", "job_reference", "Test job");
                saved.SetItemValue("Mailsort", "0000001", "item_weight", "90");
                saved.SetValue("Mailsort", "0000002", "gone");
                // Deleting 0000002 before the save leaves two entries on load: Application and job
                // 0000001.
                saved.Delete("Mailsort", "0000002");
                Assert.True(saved.Save(true));

                Parameters loaded = new Parameters { FileName = file };
                loaded.Load();
                Assert.Equal("13/12/2026 10:00:00", loaded.GetValue("Application", "StartDateTime"));
                Assert.Equal("Test job", loaded.GetItemValue("Mailsort", "0000001", "job_reference"));
                Assert.Equal(90, loaded.GetItemValueLong("Mailsort", "0000001", "item_weight"));
                Assert.False(loaded.Exists("Mailsort", "0000002"));
                Assert.Equal(2, loaded.Count);
            }
            finally
            {
                // The random file name keeps runs apart, and the finally block removes the file
                // even when an assertion fails.
                File.Delete(file);
            }
        }
    }
}
