using System;
using System.Collections.Generic;

namespace TALNENIX.Management
{
    public class TALNENIXSettings : BaseSettings
    {
        public TALNENIXSettings()
        {
            TALNENIXTags = new List<Tag>();
            UserTags = new List<Tag>();
        }

        public string Author { get; set; }
        public string Initials { get; set; }
        public string Company { get; set; }
        public string ZupFolder { get; set; }
        public List<Tag> TALNENIXTags { get; set; }
        public List<Tag> UserTags { get; set; }

        // Settings of version 0, moved to CodeSmartSettings and CodeTemplateSettings on upgrade
        public bool ActivateDot { get; set; }
        public bool ActivateCtrlSpace { get; set; }
        public List<CodeSmartSetting> CodeSmartSettings { get; set; }
        public List<CodeTemplateSetting> CodeTemplateSettings { get; set; }

        /// <summary>
        /// Keeps the value of a user tag for the next template
        /// </summary>
        public void updateTag(Tag tag)
        {
            if (UserTags == null) UserTags = new List<Tag>();
            foreach (Tag userTag in UserTags)
            {
                if (userTag.Name.Equals(tag.Name, StringComparison.CurrentCultureIgnoreCase))
                {
                    userTag.Value = tag.Value;
                    return;
                }
            }
            UserTags.Add(new Tag(tag.Name, tag.Value));
        }
    }
}
