using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using XMLSerializerExample;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Part 007: Main writes account a to test.xml and reads it back, then writes both accounts
    /// to array.xml.
    /// </summary>
    public class AccountTests
    {
        [Fact]
        public void MainPrintsTheSameAccountItReadsBackFromTestXml()
        {
            // Outside UTC, a time read back in the wrong kind prints shifted by the zone's offset.
            Environment.SetEnvironmentVariable("TZ", "Europe/Warsaw");
            TimeZoneInfo.ClearCachedData();

            string[] accounts = Programs.Start(typeof(Account), Programs.NewFolder())
                .Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            Assert.Equal(2, accounts.Length);
            Assert.StartsWith("[Account: Holder=[Person: FirstName=John, LastName=Smith, Year=1980], TimeCreated=", accounts[0]);
            Assert.Equal(accounts[0], accounts[1]);
        }

        [Fact]
        public void MainWritesBothAccountsToArrayXml()
        {
            string folder = Programs.NewFolder();
            File.WriteAllText(Path.Combine(folder, "array.xml"), new string(' ', 4096) + "<old/>");

            Programs.Start(typeof(Account), folder);

            XElement list = XDocument.Load(Path.Combine(folder, "array.xml")).Root;
            Assert.Equal(new[] { "John Smith 1980", "Joe Smith 1967" }, list.Elements("Account").Select(a => a.Element("Person"))
                .Select(p => p.Element("FirstName").Value + " " + p.Element("LastName").Value + " " + p.Element("Year").Value));
        }
    }
}
