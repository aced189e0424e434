using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalnoTec.Tools;
using Syncfusion.Windows.Forms;

namespace DalnoTec.General
{
    /// <summary>
    /// The look of the forms (MyInformation.SettingsStyling, MyStyling.xml) that
    /// MyStyles.Office2010FormStyle applies: colours, fonts, theme, caption alignment, direction.
    /// </summary>
    public partial class FrmStyling : FrmXmlSettings<MyXml.MyStyling>
    {
        public FrmStyling() : base("Styling", MyInformation.SettingsStyling, new Dictionary<string, Type>
        {
            { nameof(MyXml.MyStyling.CaptionAlign), typeof(HorizontalAlignment) },
            { nameof(MyXml.MyStyling.FormColor), typeof(Office2010Theme) }
        })
        {
        }
    }
}
