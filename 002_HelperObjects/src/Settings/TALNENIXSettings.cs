using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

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
        public string SharedConfigurationFolder { get; set; }
        public string ClientScanFolder { get; set; }
        public bool ScanClientFolderAtStartup { get; set; }
        public string MruFolder { get; set; }
        public bool LeftMouseOpen { get; set; }
        public int IndentLevel { get; set; }
        public bool CollapsedConfig { get; set; }
        public bool AutoCheckUpdates { get; set; }
        public DateTime LastDateTimeCheckUpdates { get; set; }
        public DateTime NextDateTimeCheckUpdates { get; set; }
        public string EditorFileName { get; set; }
        public string CompareFileName { get; set; }
        public string Arguments { get; set; }
        public string JoinSplitFileName { get; set; }
        public bool DisableCodeSmart { get; set; }
        public bool UseScreenDimensionForZup { get; set; }
        public int MaxRecentItems { get; set; }
        public bool? AutoStartServiceTier { get; set; }
        public bool EulaAccepted { get; set; }

        // Colours of the file compare; written to XML as their names (e.g. "Red" or "#102030")
        [XmlIgnore]
        public Color NewerColor { get; set; }
        [XmlIgnore]
        public Color OlderColor { get; set; }
        [XmlIgnore]
        public Color NotPresentColor { get; set; }
        [XmlIgnore]
        public Color DifferentColor { get; set; }

        [XmlElement("NewerColor")]
        public string NewerColorName { get { return ColorTranslator.ToHtml(NewerColor); } set { NewerColor = ColorTranslator.FromHtml(value); } }
        [XmlElement("OlderColor")]
        public string OlderColorName { get { return ColorTranslator.ToHtml(OlderColor); } set { OlderColor = ColorTranslator.FromHtml(value); } }
        [XmlElement("NotPresentColor")]
        public string NotPresentColorName { get { return ColorTranslator.ToHtml(NotPresentColor); } set { NotPresentColor = ColorTranslator.FromHtml(value); } }
        [XmlElement("DifferentColor")]
        public string DifferentColorName { get { return ColorTranslator.ToHtml(DifferentColor); } set { DifferentColor = ColorTranslator.FromHtml(value); } }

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
