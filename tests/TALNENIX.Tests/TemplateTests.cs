using System;
using System.Collections;
using System.Collections.Generic;
using TALNENIX.Management;
using Xunit;

namespace TALNENIX.Tests
{
    public class TemplateTests
    {
        public TemplateTests()
        {
            SettingsManager.Instance.App = new TALNENIXSettings { Author = "Jane Doe", Initials = "JD", Company = "Contoso" };
            SettingsManager.Instance.App.TALNENIXTags.Add(new Tag("Project", "P-100"));
            SettingsManager.Instance.App.UserTags.Add(new Tag("Ticket", "T-7"));
        }

        [Fact]
        public void TemplateTagsAreTheUserTagsWithTheirKnownValues()
        {
            ArrayList tags = TALNENIXFunctions.getTemplateTags("// <:]Author>:) <:]Project>:) <:]Ticket>:) <:]Reason>:) <:]Ticket>:)");

            Assert.Equal(2, tags.Count);
            Assert.Equal("Ticket", ((Tag)tags[0]).Name);
            Assert.Equal("T-7", ((Tag)tags[0]).Value);
            Assert.Equal("Reason", ((Tag)tags[1]).Name);
            Assert.Equal("", ((Tag)tags[1]).Value);
        }

        [Fact]
        public void TagsAreReplacedAndSplitIntoKeyLines()
        {
            ArrayList tags = new ArrayList { new Tag("Reason", "Fix") };

            string[] lines = TALNENIXFunctions.toKeySequence(
                "// <:]Initials>:) <:]Date[[yyyy]]>:)\r\n// <:]Reason>:) for <:]Default Company>:), <:]Project>:) <:]Unknown>:)", tags);

            Assert.Equal(new[] { "// JD " + DateTime.Today.Year, "// Fix for Contoso, P-100 " }, lines);
        }

        [Fact]
        public void UpdatedTagIsKeptOnce()
        {
            SettingsManager.Instance.App.updateTag(new Tag("ticket", "T-8"));
            SettingsManager.Instance.App.updateTag(new Tag("Reason", "New"));

            Assert.Equal(2, SettingsManager.Instance.App.UserTags.Count);
            Assert.Equal("T-8", SettingsManager.Instance.App.UserTags[0].Value);
            Assert.Equal("New", SettingsManager.Instance.App.UserTags[1].Value);
        }
    }
}
