/*
 * A PropertyGrid that registers the error tab ahead of the standard properties tab, which makes
 * the error tab the default.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ExControls
{
    public class ExPropertyGrid : PropertyGrid
    {
        public ExPropertyGrid()
        {
            BledyTab bledyTab = new BledyTab();
            // Kolejność ma znaczenie - pierwszy jest domyślny
            PropertyTabs.AddTabType(typeof(BledyTab), PropertyTabScope.Static);
            PropertyTabs.AddTabType(typeof(System.Windows.Forms.PropertyGridInternal.PropertiesTab), PropertyTabScope.Static);
        }
    }
}
