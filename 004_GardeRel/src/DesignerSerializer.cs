/*
 * Builds one shared type table in the static constructor, registering three classes under names
 * with factories that create empty instances, and returns that table from every serializer
 * instance through the overridden property.
 */
using C1.Win.C1Themes.Serialization;
using C1.Win.C1Themes.Utils;
using GardeRel.Classes;

namespace GardeRel
{
    public class DesignerSerializer : Serializer
    {
        protected static readonly TypeInfoTable s_TypeInfoTable;

        static DesignerSerializer()
        {
            s_TypeInfoTable = new TypeInfoTable();
            // ControlInfo is registered under "Control", not its class name.
            s_TypeInfoTable.Register(typeof(ControlInfo), "Control", delegate() { return new ControlInfo(); });
            s_TypeInfoTable.Register(typeof(PreviewInfo), "PreviewInfo", delegate() { return new PreviewInfo(); });
            s_TypeInfoTable.Register(typeof(ThemeItemDesignerInfo), "ThemeItemDesignerInfo", delegate() { return new ThemeItemDesignerInfo(); });
        }

        public override TypeInfoTable TypeInfoTable
        {
            get { return s_TypeInfoTable; }
        }
    }
}
