using System.Collections.Generic;

namespace TALNENIX.Management
{
    public class CodeTemplateSettings : BaseSettings
    {
        public List<CodeTemplateSetting> Settings { get; set; }
    }
}
