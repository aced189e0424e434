using System.Linq;
using DalnoTec.Data;
using DalnoTec.Tools;
using static DalnoTec.Tools.MyPrivileges;

namespace DalnoTec.List
{
    /// <summary>
    /// The column captions by key (a grid column's property name) in English and the other
    /// language; the list read at start-up (MyInformation.Translations) follows every change.
    /// </summary>
    public partial class FrmTranslations : FrmList<translation>
    {
        public FrmTranslations() : base("Translations", P7Other.Translations)
        {
            AddField("Key", "Key", true);
            AddField("English", "English");
            AddField("Other", "Other");
        }

        protected override void Changed(translation row, bool added)
        {
            MyInformation.Translations = Ctx.translations.AsNoTracking().ToList();
        }
    }
}
