using System.Collections.Generic;

namespace TALNENIX.Management
{
    public class CodeSmartSettings : BaseSettings
    {
        public bool ActivateDot { get; set; }
        public bool ActivateCtrlSpace { get; set; }
        public List<CodeSmartSetting> Settings { get; set; }
    }
}
