using DalnoTec.Tools;

namespace DalnoTec.General
{
    /// <summary>
    /// The installation settings (MyInformation.SettingsGeneral, MyGeneral.xml): server and
    /// database, paths, multi-year and start-up flags. The registration key is not edited here.
    /// </summary>
    public partial class FrmGeneral : FrmXmlSettings<MyXml.MyGeneral>
    {
        public FrmGeneral() : base("General", MyInformation.SettingsGeneral, null, nameof(MyXml.MyGeneral.Key))
        {
        }
    }
}
