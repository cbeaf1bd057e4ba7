/*
 * Supplies a property-grid tab that shows only those properties of a component whose
 * PropertyTabAttribute names this tab type.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms.Design;
using ExControlsLib.Properties;

using System;
using System.ComponentModel.Design;

namespace ExControls
{
    public class BledyTab : PropertyTab
    {
        public override string TabName
        {
            get { return "Błędy"; }
        }

        public override Bitmap Bitmap
        {
            get { return Resources.errors.ToBitmap(); }
        }

        public override PropertyDescriptorCollection GetProperties(object component, System.Attribute[] attributes)
        {
            PropertyDescriptorCollection propertyDescriptorCollection = TypeDescriptor.GetProperties(component);
            PropertyDescriptorCollection newCollection = new PropertyDescriptorCollection(new PropertyDescriptor[0]);
            foreach (PropertyDescriptor p in propertyDescriptorCollection)
            {
                // Properties without a PropertyTabAttribute are skipped.
                PropertyTabAttribute propertyTabAttribute = (PropertyTabAttribute)p.Attributes[typeof(PropertyTabAttribute)];
                if (propertyTabAttribute != null)
                {
                    // Only the first entry of TabClasses is compared, so a property tagged for
                    // several tabs appears here only when this tab is listed first.
                    if (propertyTabAttribute.TabClasses[0] == typeof(BledyTab))
                    {
                      newCollection.Add(p);
                    }
                }
            }
            return newCollection;
        }
    }
}
